/*
 * Saves the rows of the DGCommon grid into one of three tables, chosen by the exact caption of
 * groupBox1: tblSalesWithinInvoice, tblPurchaseRegister or tblTaxableInterstateSale. In Append
 * mode, if the current return already has stored rows, the grid amounts are added onto the stored
 * row with the same rate; if it has none, the grid rows are inserted. Overwrite deletes every row
 * of the current return and then inserts the grid rows. Every row lookup, update and delete is
 * filtered by clsCommon.vCodeNo, nFyear, nPeriodID and nReturnId, so these must describe the
 * current return before OK is clicked. Excel opens the chosen file first; the sales path passes
 * the open workbook to Import231, and Excel is shut down either by the closing steps of the last
 * branch or by the finally block.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace ValraNex.Forms
{
    public partial class FrmImportFrom231 : Form
    {
        private void CmdOk_Click(Object sender, EventArgs e)
        {
            // recordcount is a double that becomes the nID of each inserted row. Go and St hold
            // running sums of grid columns 2 and 3 in the sales path.
            double Go = 0, St = 0, recordcount = 0;
            // Flag starts false and nothing in this method sets it, so both `if (!Flag)` blocks
            // below are entered.
            bool Flag = false;

            // Each Execute call replaces these tables. In the sales path dttemp holds the
            // whole-return check and dt holds the per-rate row; the purchase path uses them the
            // other way round.
            DataTable dttemp = new DataTable();
            DataTable dt = new DataTable();

            double tnGrossTurnover;
            double tnTaxGrossSales;
            // This constant 0 goes into nTaxIncluded for every sales row written. Inserts quote it
            // as '0' and updates write it bare.
            const double dblTaxIncluded = 0;
            // One helper serves the whole click. Execute returns a DataTable, ExecuteResult
            // returns a single value that is converted to a double, and exeSQLQuery runs the
            // insert, update and delete statements.
            clsDBConnection objclsDBConnection = new clsDBConnection();

            // The Excel instance is created before the try so the finally block can reach it. If
            // this constructor throws, the try is never entered and there is nothing to close.
            var excel = new Excel.ApplicationClass();
            try
            {
            // Workbooks.Add with a file name makes a new workbook from that file, so the file
            // itself is never written to. Doubled backslashes after a leading network prefix are collapsed first.
            Excel.Workbook CurrentWorkbook = excel.Workbooks.Add((TxtPath.Text.StartsWith(@"\\") ? @"\" : "") + TxtPath.Text.Replace(@"\\", @"\"));
            // Excel collections count from 1, so this takes the second sheet of the workbook. A
            // workbook with only one sheet makes this line throw, and the finally block then
            // closes Excel.
            Excel.Worksheet ws =
                (Excel.Worksheet) CurrentWorkbook.Worksheets[2];

            // Status label of the MDI parent. The purchase and interstate paths put BStatus back
            // into it when they finish.
            ToolStripStatusLabel tsStatus = Program.MdiObj.tsClientName;

            double ngoodsreturned, ntaxsalesreturn, nnetturnover, nVatPayable, ntaxamt;

            // The branch is chosen by comparing the whole caption text, so any change to the
            // captions given to groupBox1 must be matched here. When the purchase or interstate
            // import finishes, the caption is reset to its short form. Another click then matches
            // no caption, writes nothing and only closes Excel.
            if (groupBox1.Text == "Bifurcation of Amount ( Computation of tax Payable under the MVAT Act )")
            {
                // In the sales and purchase paths, loops stop at Rows.Count - 2, so the last two
                // grid rows are never read. For example, with 6 rows, i runs from 0 to 3.
                for (int i = 0; i < DGCommon.Rows.Count - 2; i++)
                {
                    Go = Go +
                         Program.val(Convert.ToString(DGCommon[2, i].Value)); //Gross Turnover
                }
                for (int i = 0; i < DGCommon.Rows.Count - 2; i++)
                {
                    St = St + Program.val(Convert.ToString(DGCommon[3, i].Value)); //Gross Sales
                }

                if (!Flag)
                {
                    #region Append

                    // If neither OptAppend nor OptOverWrite is checked, no sales row is written,
                    // but Import231 below still runs.
                    if (OptAppend.Checked)
                    {
                        // This lookup only asks whether the current return has any stored sales
                        // rows. The answer decides between merging by rate and plain inserts.
                        dttemp =
                            objclsDBConnection.Execute(
                                "Select * from tblSalesWithinInvoice Where nCodeNo = " + clsCommon.vCodeNo +
                                " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID +
                                " and nReturnID = " + clsCommon.nReturnId + " ", "DATA", 1);
                        if (dttemp.Rows.Count > 0)
                        {
                            // Merge path. Each grid row with text in column 1 is matched to a
                            // stored row of the same rate, and its amounts are added onto that
                            // row. A grid row whose rate has no stored row is not written in this
                            // path.
                            for (int i = 0; i < DGCommon.Rows.Count - 2; i++)
                            {
                                if (Convert.ToString(DGCommon[1, i].Value) != "")
                                {
                                    dt = objclsDBConnection.Execute(
                                        "Select * from  tblSalesWithinInvoice Where nCodeNo = " + clsCommon.vCodeNo +
                                        " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID +
                                        " and nReturnID = " + clsCommon.nReturnId + " and nRate = " +
                                        Program.val(Convert.ToString(DGCommon[1, i].Value)) + "  ", "DATA", 1);
                                    // Only dt.Rows[0] is used, and the update also filters on its
                                    // nID. If several stored rows share a rate, only that first
                                    // one receives the sums.
                                    if (dt.Rows.Count > 0)
                                    {
                                        // Each new value is the stored value plus the grid cell.
                                        // For example, stored nGoodReturned 100 and column 2 value
                                        // 20 give 120, and the update sets the column to 120
                                        // instead of adding again.
                                        ngoodsreturned = Program.val(dt.Rows[0]["nGoodReturned"].ToString()) +
                                                         Program.val(Convert.ToString(DGCommon[2, i].Value)); //Good Returned
                                        ntaxsalesreturn = Program.val(dt.Rows[0]["nTaxSalesReturn"].ToString()) +
                                                          Program.val(Convert.ToString(DGCommon[4, i].Value)); //Sales Return
                                        nnetturnover = Program.val(dt.Rows[0]["nNetTurnOver"].ToString()) +
                                                       Program.val(Convert.ToString(DGCommon[5, i].Value)); //Net Turn Over
                                        nVatPayable = Program.val(dt.Rows[0]["nVatPayable"].ToString()) +
                                                      Program.val(Convert.ToString(DGCommon[6, i].Value)); //VatPayable
                                        ntaxamt = Program.val(dt.Rows[0]["nVATCollected"].ToString()) +
                                                  Program.val(Convert.ToString(DGCommon[3, i].Value)); //ntax amount
                                        // Gross turnover is rebuilt from the two new totals, not
                                        // added onto the stored nGrossTurnover. For example, goods
                                        // returned 120 plus net turnover 550 gives 670.
                                        tnGrossTurnover = ngoodsreturned + nnetturnover; //ntotal turnover
                                        // The tax total is VAT payable plus the tax on sales
                                        // returns. For example, 90 + 10 = 100. It is written to
                                        // nTaxGrossSales, while nTaxIncluded is always set to dblTaxIncluded,
                                        // which is 0.
                                        tnTaxGrossSales = nVatPayable + ntaxsalesreturn; //ntotal tax
                                        // Numbers are joined into the SQL text by default
                                        // double-to-string conversion, which follows the current
                                        // culture's number format. The same holds for every
                                        // statement in this method.
                                        objclsDBConnection.exeSQLQuery(
                                            "Update tblSalesWithinInvoice Set nTaxIncluded= " + dblTaxIncluded + ",nGrossTurnover= " +
                                            tnGrossTurnover + ",nTaxGrossSales= " + tnTaxGrossSales + ",nGoodReturned= " +
                                            ngoodsreturned + ",nTaxSalesReturn= " + ntaxsalesreturn + ",nNetTurnOver = " +
                                            nnetturnover + ",nVatPayable= " + nVatPayable + ",nVATCollected= " + ntaxamt +
                                            "  Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear  = " +
                                            clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID +
                                            " and nReturnID = " + clsCommon.nReturnId + " and nID =  " + dt.Rows[0]["nID"] +
                                            " and nRate= " + Program.val(Convert.ToString(DGCommon[1, i].Value)));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Insert path for a return with no stored sales rows. A grid row is
                            // written only when column 5 has text, and the rate column is not
                            // tested.
                            for (int i = 0; i < DGCommon.Rows.Count - 2; i++)
                            {
                                if (Convert.ToString(DGCommon[5, i].Value) != "")
                                {
                                    // Here nID is the grid row index plus one, not a value read
                                    // from the table. For example, if only rows 0 and 2 qualify,
                                    // their nIDs are 1 and 3.
                                    recordcount = i + 1;

                                    // Example: column 2 = 20 and column 5 = 80 give a gross
                                    // turnover of 100. Column 6 = 90 and column 4 = 10 give a tax
                                    // total of 100.
                                    tnGrossTurnover = Program.val(Convert.ToString(DGCommon[2, i].Value)) +
                                                      Program.val(Convert.ToString(DGCommon[5, i].Value));
                                    tnTaxGrossSales = Program.val(Convert.ToString(DGCommon[6, i].Value)) +
                                                    Program.val(Convert.ToString(DGCommon[4, i].Value));

                                    // The tax total and dblTaxIncluded are written as quoted text, so the
                                    // database must accept a quoted number in these columns.
                                    objclsDBConnection.exeSQLQuery(
                                        "Insert Into tblSalesWithinInvoice (nCodeNo,nFinYear,nPeriod,nReturnID, nID,nRate,nGrossTurnover,nTaxIncluded,nTaxGrossSales,nGoodReturned,nTaxSalesReturn,nNetTurnOver,nVatPayable,nVATCollected) Values (" +
                                        clsCommon.vCodeNo + "," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," +
                                        clsCommon.nReturnId + ", " + recordcount + ", " +
                                        Program.val(Convert.ToString(DGCommon[1, i].Value)) + ", " + tnGrossTurnover + ", '" +
                                        dblTaxIncluded + "','" + tnTaxGrossSales + "', " +
                                        Program.val(Convert.ToString(DGCommon[2, i].Value)) + ", " +
                                        Program.val(Convert.ToString(DGCommon[4, i].Value)) + " , " +
                                        Program.val(Convert.ToString(DGCommon[5, i].Value)) + ", " +
                                        Program.val(Convert.ToString(DGCommon[6, i].Value)) + ", " +
                                        Program.val(Convert.ToString(DGCommon[3, i].Value)) + " )");
                                }
                            }
                        }
                    }

                    #endregion

                    #region Overwrite

                    else if (OptOverWrite.Checked)
                    {
                        // Overwrite first removes every sales row of the current return using the
                        // `Delete * From` form, which the target database must accept. It then
                        // inserts each grid row whose column 5 has text.
                        objclsDBConnection.exeSQLQuery("Delete * From  tblSalesWithinInvoice Where nCodeNo = " +
                                                       clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                                                       " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " +
                                                       clsCommon.nReturnId);
                        for (int i = 0; i < DGCommon.Rows.Count - 2; i++)
                        {
                            if (Convert.ToString(DGCommon[5, i].Value) != "")
                            {
                                // As in the Append inserts, nID is the grid row index plus one,
                                // and the totals are built the same way.
                                recordcount = recordcount = i + 1;

                                tnGrossTurnover = Program.val(Convert.ToString(DGCommon[2, i].Value)) +
                                                  Program.val(Convert.ToString(DGCommon[5, i].Value));
                                tnTaxGrossSales = Program.val(Convert.ToString(DGCommon[6, i].Value)) +
                                                Program.val(Convert.ToString(DGCommon[4, i].Value));

                                // This is the same insert text as in the Append path, with the tax
                                // total and nTaxIncluded quoted and the other numbers bare.
                                objclsDBConnection.exeSQLQuery(
                                    "Insert Into tblSalesWithinInvoice (nCodeNo,nFinYear,nPeriod,nReturnID, nID,nRate,nGrossTurnover,nTaxIncluded,nTaxGrossSales,nGoodReturned,nTaxSalesReturn,nNetTurnOver,nVatPayable,nVATCollected) Values (" +
                                    clsCommon.vCodeNo + "," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," +
                                    clsCommon.nReturnId + ", " + recordcount + ", " +
                                    Program.val(Convert.ToString(DGCommon[1, i].Value)) + ", " + tnGrossTurnover + ", '" + dblTaxIncluded +
                                    "','" + tnTaxGrossSales + "', " + Program.val(Convert.ToString(DGCommon[2, i].Value)) + ", " +
                                    Program.val(Convert.ToString(DGCommon[4, i].Value)) + " , " +
                                    Program.val(Convert.ToString(DGCommon[5, i].Value)) + ", " +
                                    Program.val(Convert.ToString(DGCommon[6, i].Value)) + ", " +
                                    Program.val(Convert.ToString(DGCommon[3, i].Value)) + " )");
                            }
                        }
                    }

                    #endregion
                }

                // Import231 receives the workbook while it is still open, so this call must come
                // before Excel is closed. It runs after either mode, and this branch leaves
                // closing Excel to the finally block.
                Import231(8, objclsDBConnection, CurrentWorkbook);
            }
            else if (groupBox1.Text == "Bifurcation of Amount ( Computation of Purchase Tax )")
            {
                if (!Flag)
                {
                    double ngoodsreturns, ntaps, ntaxamount, nnetpurchases, nnetax;
                    // The chained assignment sets all five sums to zero. ngoodsreturned, declared
                    // earlier for the sales path, is reused here for goods returned.
                    ngoodsreturns = ntaps = ntaxamount = nnetpurchases = nnetax = 0;
                    ngoodsreturned = 0;
                    #region Append

                    if (OptAppend.Checked)
                    {
                        // Whole-return check for purchases. It plays the same role as in the sales
                        // path, with dt and dttemp swapped.
                        dt =
                            objclsDBConnection.Execute(
                                "Select * from tblPurchaseRegister Where nCodeNo = " + clsCommon.vCodeNo +
                                " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID +
                                " and nReturnID = " + clsCommon.nReturnId + " ", "DATA", 1);
                        if (dt.Rows.Count > 0)
                        {
                            for (int i = 0; i < DGCommon.Rows.Count - 2; i++)
                            {
                                // A purchase row is used only when it has a rate in column 1 and a
                                // non-zero value in column 6. The insert and overwrite loops below
                                // apply the same test.
                                if (Convert.ToString(DGCommon[1, i].Value) != "" && Program.val(Convert.ToString(DGCommon[6, i].Value)) != 0)
                                {
                                    // As with sales, only the first stored row for the rate is
                                    // read, and the update below targets its nID.
                                    dttemp = objclsDBConnection.Execute(
                                        "Select * from  tblPurchaseRegister Where nCodeNo = " + clsCommon.vCodeNo +
                                        " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID +
                                        " and nReturnID = " + clsCommon.nReturnId + " and nRate = " +
                                        Program.val(Convert.ToString(DGCommon[1, i].Value)) + "  ", "DATA", 1);
                                    if (dttemp.Rows.Count > 0)
                                    {
                                        // Grid columns 2 to 7 are added, in that order, onto
                                        // nTaxGrossPurchases, nTax, nGoodReturned, nTaxAmount,
                                        // nNetPurchases and nNetTax. For example, stored nTax 40
                                        // plus column 3 value 6 gives 46.
                                        ngoodsreturns = Program.val(dttemp.Rows[0]["nTaxGrossPurchases"].ToString()) +
                                                        Program.val(Convert.ToString(DGCommon[2, i].Value)); //Gross Purchase
                                        ntaps = Program.val(dttemp.Rows[0]["nTax"].ToString()) +
                                                Program.val(Convert.ToString(DGCommon[3, i].Value)); // TAX
                                        ngoodsreturned = Program.val(dttemp.Rows[0]["nGoodReturned"].ToString()) +
                                                         Program.val(Convert.ToString(DGCommon[4, i].Value)); //Good Returnes
                                        ntaxamount = Program.val(dttemp.Rows[0]["nTaxAmount"].ToString()) +
                                                     Program.val(Convert.ToString(DGCommon[5, i].Value)); // TAX AMOUNT
                                        nnetpurchases = Program.val(dttemp.Rows[0]["nNetPurchases"].ToString()) +
                                                        Program.val(Convert.ToString(DGCommon[6, i].Value));
                                        nnetax = Program.val(dttemp.Rows[0]["nNetTax"].ToString()) +
                                                 Program.val(Convert.ToString(DGCommon[7, i].Value));
                                        // nTaxIncluded is set to 1 on every merged purchase row,
                                        // whatever it held before.
                                        objclsDBConnection.exeSQLQuery(
                                            "Update tblPurchaseRegister Set nTaxIncluded= " + "1" + ",nTaxGrossPurchases= " +
                                            ngoodsreturns + ",nTax= " + ntaps + ",nGoodReturned= " + ngoodsreturned +
                                            ",nTaxAmount= " + ntaxamount + ",nNetPurchases = " + nnetpurchases +
                                            ",nNetTax= " + nnetax + "  Where  nCodeNo = " + clsCommon.vCodeNo +
                                            " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " +
                                            clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId +
                                            " and nID =  " + dttemp.Rows[0]["nID"] + " and nRate= " +
                                            Program.val(Convert.ToString(DGCommon[1, i].Value)));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Insert path for a return with no stored purchase rows. Every grid
                            // row that passes the rate and column 6 test is inserted.
                            for (int i = 0; i < DGCommon.Rows.Count - 2; i++)
                            {
                                if (Convert.ToString(DGCommon[1, i].Value) != "" && Program.val(Convert.ToString(DGCommon[6, i].Value)) != 0)
                                {
                                    // The next nID is the largest nID in the whole table plus one,
                                    // or 1 when the table is empty. It is read again before each
                                    // insert, so the rows of this loop get consecutive values:
                                    // with a current maximum of 41, the next two rows get 42 and
                                    // 43.
                                    recordcount = Convert.ToDouble(objclsDBConnection.ExecuteResult(
                                        " Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblPurchaseRegister "));
                                    // nCodeNo is quoted as text in this insert. nTaxIncluded is 1,
                                    // nRedRate, nRedPurchase and nReduction are 0, and
                                    // cTypePurchase is an empty string. Grid columns 2 to 7 fill
                                    // the six amount columns in order.
                                    objclsDBConnection.exeSQLQuery(
                                        "insert into tblPurchaseRegister(nCodeNo,nFinYear,nPeriod,nReturnID,nID, nRate ,nTaxIncluded ,nTaxGrossPurchases ,nTax ,nGoodReturned ,nTaxAmount ,nNetPurchases ,nNetTax ,nRedRate ,nRedPurchase ,nReduction,cTypePurchase)values('" +
                                        clsCommon.vCodeNo + "'," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," +
                                        clsCommon.nReturnId + "," + recordcount + "," +
                                        Program.val(Convert.ToString(DGCommon[1, i].Value)) + ",1," +
                                        Program.val(Convert.ToString(DGCommon[2, i].Value)) + "," +
                                        Program.val(Convert.ToString(DGCommon[3, i].Value)) + "," +
                                        Program.val(Convert.ToString(DGCommon[4, i].Value)) + "," +
                                        Program.val(Convert.ToString(DGCommon[5, i].Value)) + "," +
                                        Program.val(Convert.ToString(DGCommon[6, i].Value)) + "," +
                                        Program.val(Convert.ToString(DGCommon[7, i].Value)) + "," + 0 + "," + 0 + "," + 0 +
                                        ",'')");
                                }
                            }
                        }
                    }

                    #endregion

                    #region Overwrite

                    else if (OptOverWrite.Checked)
                    {
                        // Overwrite deletes every purchase row of the current return. It then
                        // inserts the qualifying grid rows, taking each nID from the table-wide
                        // maximum as in Append.
                        objclsDBConnection.exeSQLQuery("Delete * From  tblPurchaseRegister Where nCodeNo = " +
                                                       clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                                                       " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " +
                                                       clsCommon.nReturnId);
                        // The same rate and non-zero column 6 test decides which grid rows are
                        // inserted.
                        for (int i = 0; i < DGCommon.Rows.Count - 2; i++)
                        {
                            if (Convert.ToString(DGCommon[1, i].Value) != "" && Program.val(Convert.ToString(DGCommon[6, i].Value)) != 0)
                            {
                                // The nID is fetched again for each row after the delete, so the
                                // new ids continue from the largest nID left in the table.
                                recordcount = Convert.ToDouble(objclsDBConnection.ExecuteResult(
                                    " Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblPurchaseRegister "));
                                objclsDBConnection.exeSQLQuery(
                                    "insert into tblPurchaseRegister(nCodeNo,nFinYear,nPeriod,nReturnID,nID, nRate ,nTaxIncluded ,nTaxGrossPurchases ,nTax ,nGoodReturned ,nTaxAmount ,nNetPurchases ,nNetTax ,nRedRate ,nRedPurchase ,nReduction,cTypePurchase)values('" +
                                    clsCommon.vCodeNo + "'," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," +
                                    clsCommon.nReturnId + "," + recordcount + "," +
                                    Program.val(Convert.ToString(DGCommon[1, i].Value)) + ",1," +
                                    Program.val(Convert.ToString(DGCommon[2, i].Value)) + "," +
                                    Program.val(Convert.ToString(DGCommon[3, i].Value)) + "," +
                                    Program.val(Convert.ToString(DGCommon[4, i].Value)) + "," +
                                    Program.val(Convert.ToString(DGCommon[5, i].Value)) + "," +
                                    Program.val(Convert.ToString(DGCommon[6, i].Value)) + "," +
                                    Program.val(Convert.ToString(DGCommon[7, i].Value)) + "," + 0 + "," + 0 + "," + 0 + ",'')");
                            }
                        }
                    }
                }

                #endregion

                // This message is shown after either mode, and also when neither option is
                // checked.
                MessageBox.Show("Import From 231 Is Complete ", "Bravetix e MVAT", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                // After the caption is reset, the caption tests above no longer match until the
                // caption is set again. The group box is also hidden.
                groupBox1.Text = "Bifurcation of Amount";
                groupBox1.Visible = false;
                tsStatus.Text = BStatus;
                Program.MdiObj.Refresh();
            }
            else

                #region 3E

            {
                // Interstate path. Any other caption skips all writing and only reaches the Excel
                // shutdown below.
                if (groupBox1.Text == "Bifurcation of Amount ( InterStateSale Taxable )")
                {
                    // Grid columns here are: 1 rate, 2 section, 3 gross turnover, 4 freight, 5
                    // goods returned, 6 CST collected, 7 nTaxGrossSales, 8 nTaxSalesReturn, 9 net
                    // turnover and 10 VAT payable.
                    double ngoodsreturne = 0, ntaps, nfrieght, nnetpurchases, nnetax, h, h1, ugoodreteruned;

                    ntaps = nfrieght = nnetpurchases = nnetax = h = h1 = ugoodreteruned = 0;
                    // The modes work as in the other paths: merge by key or insert all when
                    // appending, and delete then insert when overwriting.
                    if (OptAppend.Checked)
                    {
                        // This only tests whether the current return already has any interstate
                        // rows.
                        DataTable dt0 =
                            objclsDBConnection.Execute(
                                "Select * from tblTaxableInterstateSale Where nCodeNo = " + clsCommon.vCodeNo +
                                " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID +
                                " and nReturnID = " + clsCommon.nReturnId + " ", "DATA", 1);
                        if (dt0.Rows.Count > 0)
                        {
                            // These loops stop at Rows.Count - 1, one row later than in the other
                            // paths. For example, with 6 rows, i runs from 0 to 4.
                            for (int i = 0; i < DGCommon.Rows.Count - 1; i++)
                            {
                                // The merge matches on rate and section together, so the same rate
                                // under two sections is kept as two separate rows.
                                if (Convert.ToString(DGCommon[1, i].Value) != "")
                                {
                                    // Single quotes in the section text are doubled so that the
                                    // value stays inside its SQL string literal.
                                    dt =
                                        objclsDBConnection.Execute(
                                            "Select * from  tblTaxableInterstateSale Where nCodeNo = " +
                                            clsCommon.vCodeNo + " and nFinYear  = " + clsCommon.nFyear +
                                            " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " +
                                            clsCommon.nReturnId + " and nRate = " +
                                            Program.val(Convert.ToString(DGCommon[1, i].Value)) + " and cSection = '" +
                                            Convert.ToString(DGCommon[2, i].Value).Replace("'", "''") + "'  ", "DATA", 1);
                                    // Only the first stored row for this rate and section is read. The update
                                    // also requires cSection to equal the grid section, so a row
                                    // with another section is left unchanged.
                                    if (dt.Rows.Count > 0)
                                    {
                                        // Each total is the stored value plus the grid cell. For
                                        // example, stored nGrossTurnover 500 plus column 3 value
                                        // 50 gives 550, and stored freight 15 plus column 4 value
                                        // 5 gives 20.
                                        ntaps = Program.val(dt.Rows[0]["nGrossTurnover"].ToString()) +
                                                Program.val(Convert.ToString(DGCommon[3, i].Value));
                                        nfrieght = Program.val(dt.Rows[0]["nFreight"].ToString()) +
                                                   Program.val(Convert.ToString(DGCommon[4, i].Value));
                                        nnetpurchases = Program.val(dt.Rows[0]["nTaxGrossSales"].ToString()) +
                                                        Program.val(Convert.ToString(DGCommon[7, i].Value));
                                        ngoodsreturne = Program.val(dt.Rows[0]["nGoodReturned"].ToString()) +
                                                        Program.val(Convert.ToString(DGCommon[5, i].Value));
                                        nnetax = Program.val(dt.Rows[0]["nTaxSalesReturn"].ToString()) +
                                                 Program.val(Convert.ToString(DGCommon[8, i].Value));
                                        h = Program.val(dt.Rows[0]["nNetTurnOver"].ToString()) +
                                            Program.val(Convert.ToString(DGCommon[9, i].Value));
                                        h1 = Program.val(dt.Rows[0]["nVatPayable"].ToString()) +
                                             Program.val(Convert.ToString(DGCommon[10, i].Value));
                                        ugoodreteruned = Program.val(dt.Rows[0]["nCSTCollected"].ToString()) +
                                                         Program.val(Convert.ToString(DGCommon[6, i].Value));
                                        // nTaxIncluded is written as the quoted text '0' on every
                                        // merged interstate row.
                                        objclsDBConnection.exeSQLQuery(
                                            "Update tblTaxableInterstateSale Set nGrossTurnover = " + ntaps +
                                            ",nFreight = " + nfrieght + ",nTaxIncluded = '0',nTaxGrossSales=" + nnetpurchases +
                                            ",nGoodReturned = " + ngoodsreturne + ",nTaxSalesReturn = " + nnetax +
                                            ",nNetTurnOver = " + h + ",nVatPayable = " + h1 + " ,nCSTCollected = " +
                                            ugoodreteruned + "  Where  nCodeNo = " + clsCommon.vCodeNo +
                                            " and nFinYear  = " + clsCommon.nFyear + " and nPeriod = " +
                                            clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId +
                                            " and nID =  " + dt.Rows[0]["nID"] + " and nRate= " +
                                            Program.val(Convert.ToString(DGCommon[1, i].Value)) + " and cSection= '" +
                                            Convert.ToString(DGCommon[2, i].Value).Replace("'", "''") + "'");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no stored rows, a grid row is inserted only if it has a rate in
                            // column 1 and a non-zero value in column 9. The merge loop above
                            // tests only the rate.
                            for (int i = 0; i < DGCommon.Rows.Count - 1; i++)
                            {
                                if (Convert.ToString(DGCommon[1, i].Value) != "" && Program.val(Convert.ToString(DGCommon[9, i].Value)) != 0)
                                {
                                    // The next nID is the table-wide maximum plus one, or 1 for an
                                    // empty table, read again for each inserted row.
                                    recordcount =
                                        Convert.ToDouble(
                                            objclsDBConnection.ExecuteResult(
                                                " Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblTaxableInterstateSale "));

                                    // In this insert, freight and nTaxIncluded are the only
                                    // numbers written as quoted text. The section is also quoted,
                                    // with its single quotes doubled.
                                    objclsDBConnection.exeSQLQuery(
                                        "Insert Into tblTaxableInterstateSale (nCodeNo,nFinYear,nPeriod,nReturnID,nID,cSection,nRate,nGrossTurnover,nFreight,nTaxIncluded,nTaxGrossSales,nGoodReturned,nTaxSalesReturn,nNetTurnOver,nVatPayable,nCSTCollected) Values (" +
                                        clsCommon.vCodeNo + "," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," +
                                        clsCommon.nReturnId + ", " + recordcount + ", '" +
                                        Convert.ToString(DGCommon[2, i].Value).Replace("'", "''") + "', " +
                                        Program.val(Convert.ToString(DGCommon[1, i].Value)) + ", " +
                                        Program.val(Convert.ToString(DGCommon[3, i].Value)) + ",'" +
                                        Program.val(Convert.ToString(DGCommon[4, i].Value)) + "','" + 0 + "' ," +
                                        Program.val(Convert.ToString(DGCommon[7, i].Value)) + "," +
                                        Program.val(Convert.ToString(DGCommon[5, i].Value)) + " ," +
                                        Program.val(Convert.ToString(DGCommon[8, i].Value)) + " , " +
                                        Program.val(Convert.ToString(DGCommon[9, i].Value)) + ", " +
                                        Program.val(Convert.ToString(DGCommon[10, i].Value)) + ", " +
                                        Program.val(Convert.ToString(DGCommon[6, i].Value)) + ")");
                                }
                            }
                        }
                    }

                    else if (OptOverWrite.Checked)
                    {
                        // Overwrite removes every interstate row of the current return. It then
                        // inserts each grid row that has a rate and a non-zero column 9.
                        objclsDBConnection.exeSQLQuery("Delete * From  tblTaxableInterstateSale Where nCodeNo = " +
                                                       clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear +
                                                       " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " +
                                                       clsCommon.nReturnId);
                        // This loop uses the same Rows.Count - 1 bound as the Append loops.
                        for (int i = 0; i < DGCommon.Rows.Count - 1; i++)
                        {
                            if (Convert.ToString(DGCommon[1, i].Value) != "" && Program.val(Convert.ToString(DGCommon[9, i].Value)) != 0)
                            {
                                recordcount =
                                    Convert.ToDouble(
                                        objclsDBConnection.ExecuteResult(
                                            " Select  iif(isnull(Max(nId)),1,Max(nID)+ 1) as `Maxid` from tblTaxableInterstateSale "));

                                // This is the same column mapping as the Append insert, with nID
                                // again taken from the table-wide maximum.
                                objclsDBConnection.exeSQLQuery(
                                    "Insert Into tblTaxableInterstateSale (nCodeNo,nFinYear,nPeriod,nReturnID,nID,cSection,nRate,nGrossTurnover,nFreight,nTaxIncluded,nTaxGrossSales,nGoodReturned,nTaxSalesReturn,nNetTurnOver,nVatPayable,nCSTCollected) Values (" +
                                    clsCommon.vCodeNo + "," + clsCommon.nFyear + "," + clsCommon.nPeriodID + "," +
                                    clsCommon.nReturnId + ", " + recordcount + ", '" +
                                    Convert.ToString(DGCommon[2, i].Value).Replace("'", "''") + "', " +
                                    Program.val(Convert.ToString(DGCommon[1, i].Value)) + ", " +
                                    Program.val(Convert.ToString(DGCommon[3, i].Value)) + ",'" +
                                    Program.val(Convert.ToString(DGCommon[4, i].Value)) + "','" + 0 + "' ," +
                                    Program.val(Convert.ToString(DGCommon[7, i].Value)) + "," +
                                    Program.val(Convert.ToString(DGCommon[5, i].Value)) + " ," +
                                    Program.val(Convert.ToString(DGCommon[8, i].Value)) + " , " +
                                    Program.val(Convert.ToString(DGCommon[9, i].Value)) + ", " +
                                    Program.val(Convert.ToString(DGCommon[10, i].Value)) + ", " +
                                    Program.val(Convert.ToString(DGCommon[6, i].Value)) + " )");
                            }
                        }
                    }

                    // This message is shown after either mode, and also when neither option is
                    // checked.
                    MessageBox.Show("Import From III rd E Is Complete ", "Bravetix e MVAT", MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    groupBox1.Text = "Bifurcation of Amount";
                    groupBox1.Visible = false;
                    tsStatus.Text = BStatus;
                    Program.MdiObj.Refresh();
                }


                // Only this branch closes Excel itself and then sets excel to null, so the finally
                // block skips its own close on this route.
                CurrentWorkbook = null;

                // Closing the workbooks before Quit means Excel has no open workbook when it is
                // asked to exit.
                excel.Workbooks.Close();
                ws = null;

                excel.Quit();
                excel = null;
            }

            #endregion
            }
            finally
            {
                // This block does the Excel cleanup after the sales and purchase paths, and after
                // any exception while excel is still set. It closes every open workbook and quits
                // Excel.
                if (excel != null)
                {
                    excel.Workbooks.Close();
                    excel.Quit();
                }
            }
        }
    }
}
