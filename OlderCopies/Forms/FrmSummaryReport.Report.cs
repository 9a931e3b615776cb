/*
 * Builds a summary report for the current client in a TX Text Control document held by a KDKWord
 * object. It writes a title and the client's name, address and TIN, then has a ClsSummaryRpt
 * object fill sales, purchase and tax sections from six grids. In period-wise mode the click
 * handler first splits each grid's columns, from index 2 on, into runs whose row-0 headers share a
 * four-character key near their end. It passes each run to the matching Fill method, while
 * year-wise mode passes whole grids. The integer returned by each Fill call is passed into the
 * next one, so the sections are filled in a fixed order. GTVal walks the checked financial years
 * and a fixed list of period codes, computing a balance from several return tables until it
 * reaches the requested period.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using KDKWord;
using System.Data;
using TXTextControl;

namespace ValraNex.Forms
{
    public partial class FrmSummaryReport : Form
    {
    




 #region " Control Events "
    /// <summary>
    /// Builds the whole report in one pass, from document setup to ShowWord; every object it uses
    /// is created fresh on each click.
    /// </summary>
    private void CmdReport_Click(object sender, EventArgs e)
    {

        ClsSummaryRpt obRpt = new ClsSummaryRpt();
        // Seed for the value passed through every Fill call: each call's result becomes the next
        // call's argument.
        int nStartnoredline = 100;

        KDKWord.KDKWord objword = new KDKWord.KDKWord();

        // The document is set up before any text is written: registration flag from clsCommon,
        // orientation style, and a caption with the main MDI form's icon.
        objword.SetReg(clsCommon.IsRegister.ToString());
        objword.SetOrient_Style(true);
        objword.SetCaption("MVAT", Program.MdiObj.Icon);

        // Only the first of the 14 tab stops is set, a left tab at 10000; the other positions keep
        // the array default of zero.
        int[] arrTabPos = new int[14];
        TXTextControl.TabType[] arrTabTypes = new TXTextControl.TabType[14];

        arrTabTypes[0] = TXTextControl.TabType.LeftTab;
        arrTabPos[0] = 10000;

        objword.ctl.Selection.ParagraphFormat.TabPositions = arrTabPos;
        objword.ctl.Selection.ParagraphFormat.TabTypes = arrTabTypes;

        // Text is added by assigning Selection.Text, so the format set just before each assignment
        // applies to the inserted text; the font drops from 250 to 190 right after the title for
        // the text that follows.
        objword.ctl.Selection.Bold = true;
        objword.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
        objword.ctl.Selection.FontSize = 250;
        objword.ctl.Selection.Text = "Summary Report";
        objword.ctl.Selection.FontSize = 190;


        DataSet dsInfo = new DataSet();
        // Loads the client row for the current code number, which is built into the query text. If
        // no row matches, the client block is skipped and the sections follow the title directly.
        dsInfo.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
        if (dsInfo.Tables["tblClientMaster"].Rows.Count > 0)
        {
            // Three newlines separate the client block from the title; the address comes from
            // obCommon, not from this row.
            objword.ctl.Selection.Text = "\n\n\n" + dsInfo.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString();
            objword.ctl.Selection.Text = "\n" + obCommon.FetchAddress(true);
            objword.ctl.Selection.Text = "\n" + dsInfo.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString();
        }

      
        // Period-wise mode: each of the six grids is split into column groups, and each group is
        // printed as its own section.
        if (OptPeriodWise.Checked)
        {


            string[] strRows=new string [1];
            int nCount = 0;
            string str = "^";
            // Counts runs of adjacent columns with the same key into str. For example, keys A, A,
            // B, B, B in columns 2 to 6 give counts 1, 2, then a change at column 4 that appends
            // "2^", then 1, 2, 3, and a final "^2^3".
            for (int i = 2; i < GrdSales.Columns.Count; i++)
            {
                // For column 2, whose left neighbour is column 1, both keys are taken from column
                // 2 itself, so the first data column never starts a new group and only raises the
                // count; later columns compare column i-1 with column i.
                int n1 = i - 1 == 1 ? GrdSales[i, 0].Value.ToString().Length : GrdSales[i - 1, 0].Value.ToString().Length - 5;
                // The key is the four characters that end one before the last character: a header
                // of length 12 gives n2 = 7 and characters 7 to 10. Each header needs at least
                // five characters, or Substring gets a negative start.
                int n2 = GrdSales[i, 0].Value.ToString().Length - 5;

                string strVal1 = (i - 1 == 1 ? GrdSales[i, 0].Value.ToString().Substring(n2, 4) : GrdSales[i - 1, 0].Value.ToString().Substring(n1, 4)) ?? "";
                string strVal2 = GrdSales[i, 0].Value.ToString().Substring(n2, 4) ?? "";

                if (strVal1 != strVal2)
                {
                    // The count of the group just ended is appended to str, so every group keeps
                    // its own entry.
                    str = str + Convert.ToString(nCount) + "^";
                    strRows = str.Split('^');
                    nCount = 0;
                    // Resetting to 0 and then adding 1 counts the current column as the first one
                    // of the new group.
                    nCount++;
                }
                else
                {
                    nCount++;
                }
            }

            // The first entry is always empty, for example "^6" gives "" and "6" and "^4^6" gives
            // "", "4" and "6"; the output loops skip empty entries.
            str = str + Convert.ToString(nCount);
            // A grid with two or fewer columns skips the loop and yields "^0"; that "0" entry is
            // not empty, so the output loop still prints a section for it with a count of zero.
            strRows = str.Split('^');

            // The same grouping is repeated for the sales detail grid, then for the purchase and
            // tax pairs; each detail result is paired by index with its summary grid's result
            // below.
            string[] strRows1 = new string[1];
            str = "^";
            nCount = 0;
            for (int i = 2; i < GrdDetail.Columns.Count; i++)
            {
                int n1 = i - 1 == 1 ? GrdDetail[i, 0].Value.ToString().Length : GrdDetail[i - 1, 0].Value.ToString().Length - 5;
                int n2 = GrdDetail[i, 0].Value.ToString().Length - 5;

                string strVal1 = (i - 1 == 1 ? GrdDetail[i, 0].Value.ToString().Substring(n2, 4) : GrdDetail[i - 1, 0].Value.ToString().Substring(n1, 4)) ?? "";
                string strVal2 = GrdDetail[i, 0].Value.ToString().Substring(n2, 4) ?? "";

                if (strVal1 != strVal2)
                {
                    str = str + Convert.ToString(nCount) + "^";
                    strRows1 = str.Split('^');
                    nCount = 0;
                    nCount++;
                }
                else
                {
                    nCount++;
                }
            }

            str = str + Convert.ToString(nCount);
            strRows1 = str.Split('^');


            // Purchase summary grid grouping.
            string[] strRowsP = new string[1];
            str = "^";
            nCount = 0;
            for (int i = 2; i < GrdPurchase.Columns.Count; i++)
            {
                int n1 = i - 1 == 1 ? GrdPurchase[i, 0].Value.ToString().Length : GrdPurchase[i - 1, 0].Value.ToString().Length - 5;
                int n2 = GrdPurchase[i, 0].Value.ToString().Length - 5;

                string strVal1 = (i - 1 == 1 ? GrdPurchase[i, 0].Value.ToString().Substring(n2, 4) : GrdPurchase[i - 1, 0].Value.ToString().Substring(n1, 4)) ?? "";
                string strVal2 = GrdPurchase[i, 0].Value.ToString().Substring(n2, 4) ?? "";

                if (strVal1 != strVal2)
                {
                    str = str + Convert.ToString(nCount) + "^";
                    strRowsP = str.Split('^');
                    nCount = 0;
                    nCount++;
                }
                else
                {
                    nCount++;
                }
            }

            str = str + Convert.ToString(nCount);
            strRowsP = str.Split('^');
          

            // Purchase detail grid grouping.
            string[] strRows1P = new string[1];
            str = "^";
            nCount = 0;
            for (int i = 2; i < GrdDetailPurch.Columns.Count; i++)
            {
                int n1 = i - 1 == 1 ? GrdDetailPurch[i, 0].Value.ToString().Length : GrdDetailPurch[i - 1, 0].Value.ToString().Length - 5;
                int n2 = GrdDetailPurch[i, 0].Value.ToString().Length - 5;

                string strVal1 = (i - 1 == 1 ? GrdDetailPurch[i, 0].Value.ToString().Substring(n2, 4) : GrdDetailPurch[i - 1, 0].Value.ToString().Substring(n1, 4)) ?? "";
                string strVal2 = GrdDetailPurch[i, 0].Value.ToString().Substring(n2, 4) ?? "";

                if (strVal1 != strVal2)
                {
                    str = str + Convert.ToString(nCount) + "^";
                    strRows1P = str.Split('^');
                    nCount = 0;
                    nCount++;
                }
                else
                {
                    nCount++;
                }
            }

            str = str + Convert.ToString(nCount);
            strRows1P = str.Split('^');



            // Tax summary grid grouping.
            string[] strRowsT = new string[1];
            str = "^";
            nCount = 0;
            for (int i = 2; i < GrdTax.Columns.Count; i++)
            {
                int n1 = i - 1 == 1 ? GrdTax[i, 0].Value.ToString().Length : GrdTax[i - 1, 0].Value.ToString().Length - 5;
                int n2 = GrdTax[i, 0].Value.ToString().Length - 5;

                string strVal1 = (i - 1 == 1 ? GrdTax[i, 0].Value.ToString().Substring(n2, 4) : GrdTax[i - 1, 0].Value.ToString().Substring(n1, 4)) ?? "";
                string strVal2 = GrdTax[i, 0].Value.ToString().Substring(n2, 4) ?? "";

                if (strVal1 != strVal2)
                {
                    str = str + Convert.ToString(nCount) + "^";
                    strRowsT = str.Split('^');
                    nCount = 0;
                    nCount++;
                }
                else
                {
                    nCount++;
                }
            }

            str = str + Convert.ToString(nCount);
            strRowsT = str.Split('^');



            string[] strRows1T = new string[1];
            str = "^";
            // Column 1, the first challan column, where the print reads them from, is not
            // compared, so it starts the first group here.
            nCount = 1;
            for (int i = 2; i < GrdDetailTax.Columns.Count; i++)
            {
                int n1 = i - 1 == 1 ? GrdDetailTax[i, 0].Value.ToString().Length : GrdDetailTax[i - 1, 0].Value.ToString().Length - 5;
                int n2 = GrdDetailTax[i, 0].Value.ToString().Length - 5;

                string strVal1 = (i - 1 == 1 ? GrdDetailTax[i, 0].Value.ToString().Substring(n2, 4) : GrdDetailTax[i - 1, 0].Value.ToString().Substring(n1, 4)) ?? "";
                string strVal2 = GrdDetailTax[i, 0].Value.ToString().Substring(n2, 4) ?? "";

                if (strVal1 != strVal2)
                {
                    str = str + Convert.ToString(nCount) + "^";
                    strRows1T = str.Split('^');
                    nCount = 0;
                    nCount++;
                }
                else
                {
                    nCount++;
                }
            }

            str = str + Convert.ToString(nCount);
            strRows1T = str.Split('^');



            // Data columns start at index 2. Each group starts where the one before it ended: its
            // start plus its count. For example, counts 4 and 3 give columns 2..5, then 6..8.
            int nRecSales = 2;
            int nRecSalesD = 2;
            // Entry i of the detail split is read with the same index as entry i of the summary
            // split, so the detail grid has to yield at least as many entries as its summary grid.
            for (int i = 0; i < strRows.Length; i++)
            {
                if (strRows[i] != "")
                {
                    // Setting the selection start past the end moves the caret after everything
                    // written so far, so each heading is appended to the end of the document.
                    objword.ctl.Selection.Start = objword.ctl.Text.Length + 1;
                    objword.ctl.Selection.Bold = true;
                    objword.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
                    objword.ctl.Selection.FontSize = 190;
                    objword.ctl.Selection.Text = "\n\n Sales Details";
                    objword.ctl.Selection.FontSize = 190;
                    // Passes the summary grid's start column and group size, then the detail
                    // grid's start column and group size, along with the document to write into.
                    nStartnoredline = obRpt.FillDataSales(nStartnoredline, GrdSales, GrdDetail, nRecSales, Convert.ToInt32(strRows[i]), nRecSalesD, Convert.ToInt32(strRows1[i]), objword);
                    // Advances both start columns by the group sizes just printed, so the next
                    // group begins right after this one.
                    nRecSales = nRecSales + Convert.ToInt32(strRows[i]);
                    nRecSalesD = nRecSalesD + Convert.ToInt32(strRows1[i]);
                }
            }


            // Both start columns go back to 2 because the purchase grids are counted from their
            // own first data column.
            nRecSales = 2;
            nRecSalesD = 2;
            for (int i = 0; i < strRowsP.Length; i++)
            {
                if (strRowsP[i] != "")
                {
                    objword.ctl.Selection.Start = objword.ctl.Text.Length + 1;
                    objword.ctl.Selection.Bold = true;
                    objword.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
                    objword.ctl.Selection.FontSize = 190;
                    objword.ctl.Selection.Text = "\n\n Purchase Details";
                    objword.ctl.Selection.FontSize = 190;
                    // Purchase and tax calls pass one more than the previous result, while the
                    // sales call passes it unchanged.
                    nStartnoredline = obRpt.FillDataPurchase(nStartnoredline + 1, GrdPurchase, GrdDetailPurch, nRecSales, Convert.ToInt32(strRowsP[i]), nRecSalesD, Convert.ToInt32(strRows1P[i]), objword);
                    nRecSales = nRecSales + Convert.ToInt32(strRowsP[i]);
                    nRecSalesD = nRecSalesD + Convert.ToInt32(strRows1P[i]);
                    // Each purchase group, the last one included, is followed by a page break, so
                    // the tax section starts on a new page; sales groups get none.
                    objword.AddPageBreak();
                }
            }

            nRecSales = 2;
            // The tax detail columns are counted from column 1, matching the count of 1 its
            // grouping started with.
            nRecSalesD = 1;
            for (int i = 0; i < strRowsT.Length; i++)
            {
                if (strRowsT[i] != "")
                {
                    objword.ctl.Selection.Start = objword.ctl.Text.Length + 1;
                    objword.ctl.Selection.Bold = true;
                    objword.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
                    objword.ctl.Selection.FontSize = 190;
                    objword.ctl.Selection.Text = "\n\n Tax Details";
                    objword.ctl.Selection.FontSize = 190;
                    // As with purchases, the tax summary and detail start columns and group sizes
                    // go to the tax Fill call together.
                    nStartnoredline = obRpt.FillDataTaxDetail(nStartnoredline + 1, GrdTax, GrdDetailTax, nRecSales, Convert.ToInt32(strRowsT[i]), nRecSalesD, Convert.ToInt32(strRows1T[i]), objword);
                    objword.ctl.Selection.Bold = true;
                    nRecSales = nRecSales + Convert.ToInt32(strRowsT[i]);
                    nRecSalesD = nRecSalesD + Convert.ToInt32(strRows1T[i]);
                    objword.AddPageBreak();
                }
            }

      


        }
        else if (OptYearWise.Checked)
        {
            // Year-wise mode prints each section once: the summary grid's column count less its
            // first two columns, and the detail grid's full column count.
            nStartnoredline = obRpt.FillDataSales(nStartnoredline, GrdSales, GrdDetail, GrdSales.Columns.Count - 2, GrdDetail.Columns.Count, objword);
            nStartnoredline = obRpt.FillDataPurchase(nStartnoredline + 1, GrdPurchase, GrdDetailPurch, GrdPurchase.Columns.Count - 2, GrdDetailPurch.Columns.Count, objword);
            nStartnoredline = obRpt.FillDataTaxDetail(nStartnoredline + 1, GrdTax, GrdDetailTax, GrdTax.Columns.Count - 2, GrdDetailTax.Columns.Count, objword);
        }

        // The document is shown only after every section has been written.
        objword.ShowWord();
    }

    #endregion

    #region " Functions "

    /// <summary>
    /// Returns the balance for period code nPeriod as a string, or "0" if no period was computed;
    /// each period's value is recomputed from the database on every call.
    /// </summary>
    private string GTVal(int nPeriod)
    {
        DataTable dtPeriO = new DataTable();
        int nCN = 0;
        string[] strCN = new string[1];
        string[] str = new string[1];
        string strSelection = "";
        int nYear = 0;
        double dGrossTO = 0;
        double dSalesO = 0;
        string strValue = "0";

        // With all three years checked they are joined with "^"; otherwise only the first checked
        // box in this order is used, so two checked boxes give only the earlier year.
        if (Chk200809.Checked && Chk200910.Checked && Chk201011.Checked)
        {
            strSelection = Chk200809.Text.Substring(0, 4) + "^" + Chk200910.Text.Substring(0, 4) + "^" + Chk201011.Text.Substring(0, 4);
        }
        else if (Chk200809.Checked)
            strSelection = Chk200809.Text.Substring(0, 4);
        else if (Chk200910.Checked)
            strSelection = Chk200910.Text.Substring(0, 4);
        else if (Chk201011.Checked)
            strSelection = Chk201011.Text.Substring(0, 4);
            

        // At least one box has to be checked: with none, the empty selection splits into one empty
        // entry, which Convert.ToInt32 cannot parse.
        str = strSelection.Split('^');

        for (int i = 0; i < str.Length; i++)
        {
            nYear = Convert.ToInt32(str[i]);
            
            // The period codes are visited in this fixed order. A matching code returns at once;
            // if nPeriod is never matched, the value of the last period found is returned.
            string strTemp = "4^5^6^13^7^8^9^14^17^10^11^12^15^1^2^3^16^18";
            strCN = strTemp.Split('^');
            nCN = 0;
            for (int j = 0; j < strCN.Length; j++)
            {
                // Because nPeriod is fixed in the query, the distinct result holds at most one
                // row, so the inner loop runs once or not at all.
                dtPeriO = obcon.Execute("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + nYear + " and nPeriod =" + strCN[j] + " ", "tblReturnTaxPeriod");

                if (dtPeriO.Rows.Count > 0)
                {
                    for (int k = 0; k < dtPeriO.Rows.Count; k++)
                    {
                        nCN = Convert.ToInt32(dtPeriO.Rows[k]["nPeriod"]);

                        // Each query for this period is filtered by client, year, period and the
                        // return ID that obCommon.FetchMaxReturnID gives for nCN, fetched again
                        // for every query.
                        double dnet = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nGrossTurnover),0,nGrossTurnover) - IIF(ISNULL(nGoodsReturn),0,nGoodsReturn)  as  `vDetail` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nCN + " and nReturnID = " + obCommon.FetchMaxReturnID(nCN) + "") + "");
                        // dGrossTO is reset for each period. Dealer type "0" reads VAT payable
                        // from tblSaleswithIninvoice, "1" reads tax from tblSaleoutputDetails, and
                        // "2" adds vatPay to the tblSaleswithIninvoice figure; any other type
                        // leaves it 0.
                        dGrossTO = 0;
                        string strDl1 = Convert.ToString(obcon.ExecuteResult("SELECT nTypeDealer from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + nYear + " and nPeriod= " + nCN + " and nReturnID = " + obCommon.FetchMaxReturnID(nCN) + ""));
                        if (strDl1 == "0")
                        {
                            dGrossTO = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nCN + " and nReturnID = " + obCommon.FetchMaxReturnID(nCN) + "") + "");
                        }
                        else if (strDl1 == "1")
                        {
                            dGrossTO = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nCN + " and nReturnID = " + obCommon.FetchMaxReturnID(nCN) + "") + "");
                        }
                        else if (strDl1 == "2")
                        {
                            dSalesO = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATPayable)),0,SUM(nVATPayable))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nCN + " and nReturnID = " + obCommon.FetchMaxReturnID(nCN) + "") + "");
                            dGrossTO = Program.val(dSalesO + "") + Program.val(vatPay(obCommon.FetchMaxReturnID(nCN), nCN, nYear) + "");
                        }


                        // These five amounts, along with dGrossTO, make up dnSelf below.
                        double dnAdjMVAT = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nAdjMVAT),0,nAdjMVAT)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nCN + " and nReturnID = " + obCommon.FetchMaxReturnID(nCN) + "") + "");
                        double dnIETPayable = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nETPayable),0,nETPayable)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nCN + " and nReturnID = " + obCommon.FetchMaxReturnID(nCN) + "") + "");
                        double dnInterestAmt = Program.val(obcon.ExecuteResult("SELECT  IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nCN + " and nReturnID = " + obCommon.FetchMaxReturnID(nCN) + " And  cNature='VAT' ") + "");
                        double dnAmtSalesTax = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nAmtSalesTax),0,nAmtSalesTax)  from tblInputTaxCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nCN + " and nReturnID = " + obCommon.FetchMaxReturnID(nCN) + "") + "");

                        double dnNetTax = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nCN + " and nReturnID = " + obCommon.FetchMaxReturnID(nCN) + "") + "");
                        double dRss17IR = Program.val(obcon.ExecuteResult("SELECT (IIF(ISNULL(nTaxLess531),0,(nTaxLess531)) +IIF(ISNULL(nTaxLess532),0,(nTaxLess532)) +IIF(ISNULL(nTaxLess53),0,(nTaxLess53))+IIF(ISNULL(nTaxLessAdj),0,(nTaxLessAdj))+ IIF(ISNULL(nLessAmtRefund),0,(nLessAmtRefund)) - IIF(ISNULL(nTaxAddAdj),0,(nTaxAddAdj))) from tblReductionCredit  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nPeriod = " + nCN + " and nReturnID = " + obCommon.FetchMaxReturnID(nCN) + " ") + "");

                        double dnet1;
                        // Net purchase tax less reductions, floored at zero: 500 against 700 gives
                        // 0, and 900 against 700 gives 200.
                        if ((dnNetTax - dRss17IR) < 0)
                        { dnet1 = 0; }
                        else
                        {
                            dnet1 = (dnNetTax - dRss17IR);
                        }

                        // Credit brought forward is read as a string and converted through
                        // Program.val when it is added into dnRet.
                        string dCDF = Convert.ToString(obcon.ExecuteResult("SELECT IIF(ISNULL(nCreditBF),0,nCreditBF) as `nCreditBF`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nCN) + " and nPeriod=" + nCN + " "));
                        // Tax paid is the deposited amount plus interest over the period's VAT
                        // challans.
                        double dRss6Taxpaid = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nCN) + " and nPeriod=" + nCN + " And  cNature='VAT' ") + "");
                        double RssTaxPaid = Program.val(dRss6Taxpaid + "");

                        double RssAddL = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nCN) + " and nPeriod=" + nCN + " And  cNature='VAT'") + "");
                        double RssAdj = Program.val(RssAddL + "");
                        double  dnTDS = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nTaxDeducted),0,nTaxDeducted) as `nTDS`  from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nCN) + " and nPeriod=" + nCN + " ") + "");
                        double dnBalWOR = Program.val(obcon.ExecuteResult("SELECT IIF(ISNULL(nExcessCredit),0,nExcessCredit) + IIF(ISNULL(nEntryTax),0,nEntryTax)   from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and nReturnID=" + obCommon.FetchMaxReturnID(nCN) + " and nPeriod=" + nCN + " ") + "");
                      
                        // dnRet adds credit brought forward, dnet1, tax paid, RAO adjustments, and
                        // excess credit plus entry tax.
                        double dnRet = (Program.val(dCDF + "") + Program.val(dnet1 + "") + Program.val(RssTaxPaid + "") + Program.val(RssAdj + "") + Program.val(dnBalWOR + ""));
                        double dnSelf = (Program.val(dnAmtSalesTax + "") + Program.val(dGrossTO + "") + Program.val(dnAdjMVAT + "") + Program.val(dnIETPayable + "") + Program.val(dnInterestAmt + ""));

                        // For example, dnRet 650 and dnSelf 800 give -150, which goes through
                        // clsCommon.CheckNegative before it is stored as strValue.
                        double dnBalDue = dnRet - dnSelf;
                        strValue = Convert.ToString(clsCommon.CheckNegative(dnBalDue  ));
                        // Compared as strings; each code appears once in the list, so at most one
                        // iteration can match.
                        if (Convert.ToString(nPeriod) == Convert.ToString(strCN[j]))
                        {
                            return Convert.ToString(strValue);
                        }
                    }

                }
            }
        }
        // Reached when nPeriod never matched: returns the last computed balance, or "0" when no
        // period row was found.
        return Convert.ToString(strValue);
    }
         #endregion
    }
}
