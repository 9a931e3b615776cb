/*
 * Fills a report template with figures from the database and shows it. PrintSch6 opens the
 * template into the shared kd document and then runs the table fillers in a fixed order. First
 * come the turnover table 101 and the balance row in table 107, then the rate-wise sales tables
 * 104, 105 and 106. Last is the tax computation in tables 109 and 111, which reads cells written
 * earlier. Values go from queries through od into cells with kd.TableText, and derived cells are
 * worked out by reading cells back with GetTxt. In the 704 mode the filled pages are appended to
 * RTF collected in clsCommon, and the whole collection is shown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using KDKWord;

using System.Data.SqlClient;


namespace ValraNex
{ 
	/// <summary>
	/// Every private Print method writes into the one kd document, so they depend on PrintSch6
	/// having opened the template first.
	/// </summary>
	class ClsPrintSch6
	{

        /// <summary>
        /// Connection helper for every query here: setDataSet for row sets, and ExecuteResult for
        /// the two single sums read from tblAuditSpecify.
        /// </summary>
        clsDBConnection od = new clsDBConnection();
        /// <summary>
        /// The document that all tables are written into and read back from; cell text serves as
        /// the working state passed between the filling steps.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Letterhead form instance, used only to put headers on kd.
        /// </summary>
        FrmLetterHeadMaster FRMLHM = new FrmLetterHeadMaster();
        /// <summary>
        /// Returns "0" when the leading number parsed by val is negative, otherwise the input
        /// string unchanged; for example "-12" gives "0" and "15abc" comes back as "15abc".
        /// </summary>
        private string ChkNegative(string vstr)
        {
            if (val(vstr) < 0)
                return "0";
            else 
            return vstr;
        }

    /// <summary>
    /// bReportFor704 selects the combined mode, in which this schedule is appended to the RTF held
    /// in clsCommon.bd1Kd instead of being shown alone.
    /// </summary>
    public void PrintSch6(bool bReportFor704)
    {

        if (bReportFor704)
        {
            // Lets pending window messages run between slow steps while a combined report is being
            // built.
            Application.DoEvents();
        }
        kd.SetReg(clsCommon.IsRegister.ToString());
		// The template comes from the Reports folder under the application's start path; its
		// numbered tables (101 to 111) are the targets of every TableText call below.
		kd.FileOpen(Application.StartupPath + "\\Reports\\RevSch6.BRAVETIX");
        if (bReportFor704)
        {
            Application.DoEvents();
        }
		
		kd.SetCaption("MVAT", Program.MdiObj.Icon);

		// Order matters: table 107 is filled here and read by
		// PrintComputationOfTaxPayableSchedule6, so the turnover step must run before the
		// computation.
		PrintNetTurnoverofSalesLiableSchedule6("NetTurnoverofSalesLiableSchedule6");
        PrintSalesTaxable81("SalesTaxable81");
        PrintSalesTaxable82("SalesTaxable82");
        PrintSalesTaxable85("SalesTaxable81");
        PrintComputationOfTaxPayableSchedule6("ComputationOfTaxPayableSchedule6");
        // The dynamic header with "6" is applied in both modes; only the normal branch also calls
        // SetHeader.
        FRMLHM.DynamicSetHeader(this.kd, "6");
        ClsPrintSchCommon ObjcommonSchedule = new ClsPrintSchCommon();

        if (bReportFor704)
        {
            // An empty document adds nothing to the collection; otherwise a page break is added
            // before saving, so the next schedule appended to bd1Kd starts on a new page.
            if (kd.ctl.Text != "")
            {
                kd.AddPageBreak();
                // The RTF is saved into bdKd, appended to bd1Kd and then bdKd is cleared, so bdKd
                // only ever carries one schedule at a time.
                kd.ctl.Save(out clsCommon.bdKd, TXTextControl.StringStreamType.RTFFormat);
                clsCommon.bd1Kd += clsCommon.bdKd;
                clsCommon.bdKd = "";
                Application.DoEvents();
            }

            // The control is cleared and reloaded with the whole accumulation, so the shown
            // document holds every schedule collected so far, not just this one.
            kd.ctl.Text = "";
            kd.ctl.Load(clsCommon.bd1Kd, TXTextControl.StringStreamType.RTFFormat);
            clsCommon.SetPageNumber(kd);
          kd.SetPageNo(TXTextControl.HeaderFooterType.AllPages, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Center);
            kd.ShowWord();
        }
        else
        {
            // Standalone mode: footer text, letterhead header, then display of this schedule
            // alone.
            kd.SetPageNo(TXTextControl.HeaderFooterType.AllPages, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Center);
            FRMLHM.SetHeader(this.kd);
            kd.ShowWord();
        }

    }
    /// <summary>
    /// Lists rows of tblTableForm for GrdType in table vTableID from row 3 on, with a running
    /// serial number in column 1, and puts the sum of cAmt in column 4 of the last row.
    /// </summary>
    public void PrintSalesSupported(string GrdType, int vTableID)
    {
        DataTable dtable = new DataTable();
        string vSql = "";
        vSql = "select * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
        dtable = od.setDataSet(vSql, "tblTableForm");
        for (int i = 0; i < dtable.Rows.Count; i++)
        {
            // The template holds five data rows (3 to 7); from the sixth record on, a row is
            // inserted above row i+3 so that the new row takes that index. For example i=5 inserts
            // above row 8, and the new row 8 is written.
            if (i >= 5)
            {
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(vTableID).Cells.GetItem(i + 3, 7).Start;
                kd.ctl.Tables.GetItem(vTableID).Rows.Add(TXTextControl.TableAddPosition.AboveEqualFormat, 1);
            }
            kd.TableText(vTableID, (i + 3), 1, (i + 1).ToString());
            kd.TableText(vTableID, (i + 3), 2, dtable.Rows[i]["cNo"].ToString());
            kd.TableText(vTableID, (i + 3), 3, dtable.Rows[i]["cDate"].ToString());
            kd.TableText(vTableID, (i + 3), 4, dtable.Rows[i]["cAmt"].ToString());
            kd.TableText(vTableID, (i + 3), 5, dtable.Rows[i]["cDesc1"].ToString());
            kd.TableText(vTableID, (i + 3), 6, dtable.Rows[i]["cDesc2"].ToString());
            kd.TableText(vTableID, (i + 3), 7, dtable.Rows[i]["cAct"].ToString());
        }
        // An aggregate query returns one row even when nothing matches, so this branch runs then
        // too, and a NULL sum is written as empty text.
        vSql = "select sum(cAmt) from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
        dtable = od.setDataSet(vSql, "tblTableRateData");
        if (dtable.Rows.Count > 0)
        {
            kd.TableText(vTableID, kd.ctl.Tables.GetItem(vTableID).Rows.Count, 4, Convert.ToString(dtable.Rows[0][0]));
        }
    }
    /// <summary>
    /// Builds tables 109 and 111 from the sales totals, table 107, stored rows and audit amounts.
    /// Each row has two amounts in columns 3 and 4, and column 5 holds column 4 minus column 3.
    /// </summary>
    private void PrintComputationOfTaxPayableSchedule6(string GrdType)
    {
        
        ClsPrintSchCommon ObjcommonSchedule = new ClsPrintSchCommon();
        double P1value = 0;
        double P2value = 0;
        double PLvalue = 0;
        double PLvalue1 = 0;
        double P2P1Diff = 0;
        double P2P1DiffA = 0;

        // P1value and P2value are reused for each call, so the first result is copied into PLvalue
        // and PLvalue1 before the next call overwrites them.
        ObjcommonSchedule.PointP1value("SalesTaxable81", ref P1value, ref P2value);
        PLvalue = P1value;
        PLvalue1 = P2value;
        ObjcommonSchedule.PointP1value("SalesTaxable82", ref P1value, ref P2value);
        PLvalue = PLvalue + P1value;
        PLvalue1 = PLvalue1 + P2value;
        ObjcommonSchedule.ValueFromTblTableData("14", "NetTurnoverofSalesLiableSchedule6", ref P1value, ref P2value);

        P2P1Diff = P1value - PLvalue;
        P2P1DiffA = P2value - PLvalue1;
        // Row 2 adds the summed taxable values to the balance in table 107 row 2. For example 700
        // plus 300 gives 1000 in column 3.
        kd.TableText(109, 2, 3, Convert.ToString(Program.val("" + PLvalue) + Program.val("" + GetTxt(107, 2, 3))));
        kd.TableText(109, 2, 4, Convert.ToString(Program.val("" + PLvalue1) + Program.val("" + GetTxt(107, 2, 4))));
        kd.TableText(109, 2, 5, Convert.ToString(GetTxt(109, 2, 4) - GetTxt(109, 2, 3)));

        // Row 3 comes from stored row 2, and row 4 is row 2 minus row 3.
        printtbldatasub(2, 109, 3, GrdType);
        kd.TableText(109, 4, 3, Convert.ToString(GetTxt(109, 2, 3) - GetTxt(109, 3, 3)));
        kd.TableText(109, 4, 4, Convert.ToString(GetTxt(109, 2, 4) - GetTxt(109, 3, 4)));
        kd.TableText(109, 4, 5, Convert.ToString(GetTxt(109, 4, 4) - GetTxt(109, 4, 3)));

        // Stored row 12 is written into row 6 first, but lines below overwrite all three of its
        // columns with row 4 plus row 5.
        printtbldatasub(4, 109, 5, GrdType);
        printtbldatasub(12, 109, 6, GrdType);
        kd.TableText(109, 6, 3, Convert.ToString(GetTxt(109, 4, 3) + GetTxt(109, 5, 3)));
        kd.TableText(109, 6, 4, Convert.ToString(GetTxt(109, 4, 4) + GetTxt(109, 5, 4)));
        kd.TableText(109, 6, 5, Convert.ToString(GetTxt(109, 6, 4) - GetTxt(109, 6, 3)));


        printtbldatasub(7, 111, 1, GrdType);
        printtbldatasub(8, 111, 2, GrdType);
        printtbldatasub(9, 111, 3, GrdType);

        Double apaid,apaid2;
        // The IIF/ISNULL wrapper turns a sum over no rows into 0, so val always gets a number
        // back.
        apaid = Program.val(od.ExecuteResult("select IIF(ISNULL(Sum(nAmount)),0,Sum(nAmount)) from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6'") + "");
        apaid2 = Program.val(od.ExecuteResult("select IIF(ISNULL(Sum(nAmount2)),0,Sum(nAmount2)) from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6'") + "");
        
        // Row 4 first receives stored row 10, and the audit sums are then added on top of what
        // GetSum reads from that row; doing this in the other order would lose the audit amounts.
        printtbldatasub(10, 111, 4, GrdType);

        kd.TableText(111, 4, 3, Convert.ToString(Program.val("" + kd.GetSum(111, 3, 4, 4)) + Program.val("" +apaid)));
        kd.TableText(111, 4, 4, Convert.ToString(Program.val("" + kd.GetSum(111, 4, 4, 4)) + Program.val("" + apaid2)));
        kd.TableText(111, 4, 5, Convert.ToString(GetTxt(111, 4, 4) - GetTxt(111, 4, 3)));

        // The sum includes row 5's own current text, which counts as 0 while the template cell is
        // blank.
        kd.TableText(111, 5, 3, Convert.ToString(GetTxt(111, 1, 3) + GetTxt(111, 2, 3) + GetTxt(111, 3, 3) + GetTxt(111, 4, 3) + GetTxt(111, 5, 3)));
        kd.TableText(111, 5, 4, Convert.ToString(GetTxt(111, 1, 4) + GetTxt(111, 2, 4) + GetTxt(111, 3, 4) + GetTxt(111, 4, 4) + GetTxt(111, 5, 4)));
        kd.TableText(111, 5, 5, Convert.ToString(GetTxt(111, 5, 4) - GetTxt(111, 5, 3)));

        // Row 6 takes table 109 row 6 minus table 111 row 5, and row 7 takes the negated
        // difference, each through CheckNegative. For 500 and 350, row 6 gets 150 and row 7 gets
        // -150 before the check.
        kd.TableText(111, 6, 3, Convert.ToString(clsCommon.CheckNegative(GetTxt(109, 6, 3) - GetTxt(111, 5, 3))));
        kd.TableText(111, 6, 4, Convert.ToString(clsCommon.CheckNegative(GetTxt(109, 6, 4) - GetTxt(111, 5, 4))));
        kd.TableText(111, 6, 5, Convert.ToString(clsCommon.CheckNegative(GetTxt(111, 6, 4) - GetTxt(111, 6, 3))));

        kd.TableText(111, 7, 3, Convert.ToString(clsCommon.CheckNegative(GetTxt(111, 5, 3) - GetTxt(109, 6, 3))));
        kd.TableText(111, 7, 4, Convert.ToString(clsCommon.CheckNegative(GetTxt(111, 5, 4) - GetTxt(109, 6, 4))));
        kd.TableText(111, 7, 5, Convert.ToString(clsCommon.CheckNegative(GetTxt(111, 7, 4) - GetTxt(111, 7, 3))));
    }
    /// <summary>
    /// Fills table 105 from tblTableRateData: the 12.5 rate in the fixed row 3, other rates in
    /// inserted rows, and a total row at the end.
    /// </summary>
    private void PrintSalesTaxable82(string GrdType)
    {
        DataTable dtable = new DataTable();
        string vSql = "";

        // Only the first row with rate 12.5 is used; any further matching rows are ignored.
        vSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=12.5";
        dtable = od.setDataSet(vSql, "tblTableData");
        if (dtable.Rows.Count > 0)
        {
            kd.TableText(105, 3, 3, Convert.ToString(dtable.Rows[0]["camt1"]));
            kd.TableText(105, 3, 4, Convert.ToString(dtable.Rows[0]["camt2"]));
            kd.TableText(105, 3, 5, Convert.ToString(dtable.Rows[0]["camt3"]));
            kd.TableText(105, 3, 6, Convert.ToString(dtable.Rows[0]["camt4"]));
            kd.TableText(105, 3, 7, Convert.ToString(Convert.ToDouble(dtable.Rows[0]["camt4"]) - Convert.ToDouble(dtable.Rows[0]["camt2"])));
        }

        vSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>12.5";
        dtable = od.setDataSet(vSql, "tblTableRateData");
        for (int i = 0; i < dtable.Rows.Count; i++)
        {
            // The selection is placed in column 7 of row i+4, and a row is added above it, so each
            // new rate takes row i+4 and pushes the rows below down. Serial numbers continue from
            // 2 after the fixed row.
            kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(105).Cells.GetItem(i + 4, 7).Start;
            kd.ctl.Tables.GetItem(105).Rows.Add(TXTextControl.TableAddPosition.AboveEqualFormat, 1);
            kd.TableText(105, (i + 4), 1, (i + 2).ToString());
            // The rate is printed with two decimals and a percent sign. For example 5 becomes
            // "5.00%".
            kd.TableText(105, (i + 4), 2, val("" + dtable.Rows[i]["cRate"]).ToString("0.00")+"%");
            kd.TableText(105, (i + 4), 3, Convert.ToString(dtable.Rows[i]["camt1"]));
            kd.TableText(105, (i + 4), 4, Convert.ToString(dtable.Rows[i]["camt2"]));
            kd.TableText(105, (i + 4), 5, Convert.ToString(dtable.Rows[i]["camt3"]));
            kd.TableText(105, (i + 4), 6, Convert.ToString(dtable.Rows[i]["camt4"]));
            kd.TableText(105, (i + 4), 7, Convert.ToString(Convert.ToDouble(dtable.Rows[i]["camt4"]) - Convert.ToDouble(dtable.Rows[i]["camt2"])));
        }

        // The totals cover every rate for GrdType, including the 12.5 row, and the database works
        // out camt4 minus camt2 as diff.
        vSql = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
        dtable = od.setDataSet(vSql, "tblTableRateData");
        if (dtable.Rows.Count > 0)
        {
            // Rows.Count is read after all insertions, so the totals land in whatever row is last
            // at that point.
            kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 2, "Total");
            kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 3, Convert.ToString(dtable.Rows[0][0]));
            kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 4, Convert.ToString(dtable.Rows[0][1]));
            kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 5, Convert.ToString(dtable.Rows[0][2]));
            kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 6, Convert.ToString(dtable.Rows[0][3]));

            kd.TableText(105, kd.ctl.Tables.GetItem(105).Rows.Count, 7, Convert.ToString(dtable.Rows[0]["diff"]));

        }
    }
    /// <summary>
    /// Fills table 104 for section 8(1): rates 2, 3 and 4 in fixed rows 3 to 5, where column 2
    /// keeps the template text, then other rates in inserted rows and a section total.
    /// </summary>
    private void PrintSalesTaxable81(string GrdType)
    {
        DataTable dtable = new DataTable();
        string vSql = "";

        vSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=2 and cSection='8(1)'";
        dtable = od.setDataSet(vSql, "tblTableData");
        if (dtable.Rows.Count > 0)
        {
            kd.TableText(104, 3, 3, Convert.ToString(dtable.Rows[0]["camt1"]));
            kd.TableText(104, 3, 4, Convert.ToString(dtable.Rows[0]["camt2"]));
            kd.TableText(104, 3, 5, Convert.ToString(dtable.Rows[0]["camt3"]));
            kd.TableText(104, 3, 6, Convert.ToString(dtable.Rows[0]["camt4"]));
            kd.TableText(104, 3, 7, Convert.ToString(Convert.ToDouble(dtable.Rows[0]["camt4"]) - Convert.ToDouble(dtable.Rows[0]["camt2"])));
        }
        vSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=3 and cSection='8(1)'";
        dtable = od.setDataSet(vSql, "tblTableData");
        if (dtable.Rows.Count > 0)
        {
            kd.TableText(104, 4, 3, Convert.ToString(dtable.Rows[0]["camt1"]));
            kd.TableText(104, 4, 4, Convert.ToString(dtable.Rows[0]["camt2"]));
            kd.TableText(104, 4, 5, Convert.ToString(dtable.Rows[0]["camt3"]));
            kd.TableText(104, 4, 6, Convert.ToString(dtable.Rows[0]["camt4"]));
            kd.TableText(104, 4, 7, Convert.ToString(Convert.ToDouble(dtable.Rows[0]["camt4"]) - Convert.ToDouble(dtable.Rows[0]["camt2"])));
        }
        vSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4 and cSection='8(1)'";
        dtable = od.setDataSet(vSql, "tblTableData");
        if (dtable.Rows.Count > 0)
        {
            kd.TableText(104, 5, 3, Convert.ToString(dtable.Rows[0]["camt1"]));
            kd.TableText(104, 5, 4, Convert.ToString(dtable.Rows[0]["camt2"]));
            kd.TableText(104, 5, 5, Convert.ToString(dtable.Rows[0]["camt3"]));
            kd.TableText(104, 5, 6, Convert.ToString(dtable.Rows[0]["camt4"]));
            kd.TableText(104, 5, 7, Convert.ToString(Convert.ToDouble(dtable.Rows[0]["camt4"]) - Convert.ToDouble(dtable.Rows[0]["camt2"])));
        }


        // Inserted rates start at row 6 with serial number 4, following the three fixed rows. For
        // example the second extra rate goes to row 7 with serial 5.
        vSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>2 and cRate<>3 and cRate<>4 and cSection='8(1)'";
        dtable = od.setDataSet(vSql, "tblTableRateData");
        for (int i = 0; i < dtable.Rows.Count; i++)
        {
            kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(104).Cells.GetItem(i + 6, 7).Start;
            kd.ctl.Tables.GetItem(104).Rows.Add(TXTextControl.TableAddPosition.AboveEqualFormat, 1);
            kd.TableText(104, (i + 6), 1, (i + 4).ToString());
            kd.TableText(104, (i + 6), 2, val("" + dtable.Rows[i]["cRate"]).ToString("0.00")+"%");
            kd.TableText(104, (i + 6), 3, Convert.ToString(dtable.Rows[i]["camt1"]));
            kd.TableText(104, (i + 6), 4, Convert.ToString(dtable.Rows[i]["camt2"]));
            kd.TableText(104, (i + 6), 5, Convert.ToString(dtable.Rows[i]["camt3"]));
            kd.TableText(104, (i + 6), 6, Convert.ToString(dtable.Rows[i]["camt4"]));
            kd.TableText(104, (i + 6), 7, Convert.ToString(Convert.ToDouble(dtable.Rows[i]["camt4"]) - Convert.ToDouble(dtable.Rows[i]["camt2"])));
        }
        // The total is limited to section 8(1), so rows of other sections under the same GrdType
        // stay out of this table.
        vSql = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cSection='8(1)'";
        dtable = od.setDataSet(vSql, "tblTableRateData");
        if (dtable.Rows.Count > 0)
        {
            kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 2, "Total");
            kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 3, Convert.ToString(dtable.Rows[0][0]));
            kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 4, Convert.ToString(dtable.Rows[0][1]));
            kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 5, Convert.ToString(dtable.Rows[0][2]));
            kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 6, Convert.ToString(dtable.Rows[0][3]));

            kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 7, Convert.ToString(dtable.Rows[0]["diff"]));

        }
    }
    /// <summary>
    /// Same layout as PrintSalesTaxable81 but for section 8(5) in table 106, and here the fixed
    /// rows also get their rate label written in column 2.
    /// </summary>
    private void PrintSalesTaxable85(string GrdType)
    {
    
        DataTable dtable = new DataTable();
        string vSql = "";

        vSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=2 and cSection='8(5)'";
        dtable = od.setDataSet(vSql, "tblTableData");
        if (dtable.Rows.Count > 0)
        {
            kd.TableText(106, 3, 2, val("" + dtable.Rows[0]["cRate"]).ToString("0.00")+"%");
            kd.TableText(106, 3, 3, Convert.ToString(dtable.Rows[0]["camt1"]));
            kd.TableText(106, 3, 4, Convert.ToString(dtable.Rows[0]["camt2"]));
            kd.TableText(106, 3, 5, Convert.ToString(dtable.Rows[0]["camt3"]));
            kd.TableText(106, 3, 6, Convert.ToString(dtable.Rows[0]["camt4"]));
            kd.TableText(106, 3, 7, Convert.ToString(Convert.ToDouble(dtable.Rows[0]["camt4"]) - Convert.ToDouble(dtable.Rows[0]["camt2"])));
        }
        vSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=3 and cSection='8(5)'";
        dtable = od.setDataSet(vSql, "tblTableData");
        if (dtable.Rows.Count > 0)
        {
            kd.TableText(106, 4, 2, val("" + dtable.Rows[0]["cRate"]).ToString("0.00")+"%");
            kd.TableText(106, 4, 3, Convert.ToString(dtable.Rows[0]["camt1"]));
            kd.TableText(106, 4, 4, Convert.ToString(dtable.Rows[0]["camt2"]));
            kd.TableText(106, 4, 5, Convert.ToString(dtable.Rows[0]["camt3"]));
            kd.TableText(106, 4, 6, Convert.ToString(dtable.Rows[0]["camt4"]));
            kd.TableText(106, 4, 7, Convert.ToString(Convert.ToDouble(dtable.Rows[0]["camt4"]) - Convert.ToDouble(dtable.Rows[0]["camt2"])));
        }
        vSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4 and cSection='8(5)'";
        dtable = od.setDataSet(vSql, "tblTableData");
        if (dtable.Rows.Count > 0)
        {
            kd.TableText(106, 5, 2, val("" + dtable.Rows[0]["cRate"]).ToString("0.00")+"%");
            kd.TableText(106, 5, 3, Convert.ToString(dtable.Rows[0]["camt1"]));
            kd.TableText(106, 5, 4, Convert.ToString(dtable.Rows[0]["camt2"]));
            kd.TableText(106, 5, 5, Convert.ToString(dtable.Rows[0]["camt3"]));
            kd.TableText(106, 5, 6, Convert.ToString(dtable.Rows[0]["camt4"]));
            kd.TableText(106, 5, 7, Convert.ToString(Convert.ToDouble(dtable.Rows[0]["camt4"]) - Convert.ToDouble(dtable.Rows[0]["camt2"])));
        }


        // Every rate other than 2, 3 and 4 in section 8(5) gets its own inserted row, in the order
        // the query returns them.
        vSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>2 and cRate<>3 and cRate<>4 and cSection='8(5)'";
        dtable = od.setDataSet(vSql, "tblTableRateData");
        for (int i = 0; i < dtable.Rows.Count; i++)
        {
            kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(106).Cells.GetItem(i + 6, 7).Start;
            kd.ctl.Tables.GetItem(106).Rows.Add(TXTextControl.TableAddPosition.AboveEqualFormat, 1);
            kd.TableText(106, (i + 6), 1, (i + 4).ToString());
            kd.TableText(106, (i + 6), 2, val("" + dtable.Rows[i]["cRate"]).ToString("0.00")+"%");
            kd.TableText(106, (i + 6), 3, Convert.ToString(dtable.Rows[i]["camt1"]));
            kd.TableText(106, (i + 6), 4, Convert.ToString(dtable.Rows[i]["camt2"]));
            kd.TableText(106, (i + 6), 5, Convert.ToString(dtable.Rows[i]["camt3"]));
            kd.TableText(106, (i + 6), 6, Convert.ToString(dtable.Rows[i]["camt4"]));
            kd.TableText(106, (i + 6), 7, Convert.ToString(Convert.ToDouble(dtable.Rows[i]["camt4"]) - Convert.ToDouble(dtable.Rows[i]["camt2"])));
        }
        vSql = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cSection='8(5)'";
        dtable = od.setDataSet(vSql, "tblTableRateData");
        if (dtable.Rows.Count > 0)
        {
            kd.TableText(106, kd.ctl.Tables.GetItem(106).Rows.Count, 2, "Total");
            kd.TableText(106, kd.ctl.Tables.GetItem(106).Rows.Count, 3, Convert.ToString(dtable.Rows[0][0]));
            kd.TableText(106, kd.ctl.Tables.GetItem(106).Rows.Count, 4, Convert.ToString(dtable.Rows[0][1]));
            kd.TableText(106, kd.ctl.Tables.GetItem(106).Rows.Count, 5, Convert.ToString(dtable.Rows[0][2]));
            kd.TableText(106, kd.ctl.Tables.GetItem(106).Rows.Count, 6, Convert.ToString(dtable.Rows[0][3]));

            kd.TableText(106, kd.ctl.Tables.GetItem(106).Rows.Count, 7, Convert.ToString(dtable.Rows[0]["diff"]));

        }
    }
	/// <summary>
	/// Copies stored rows of GrdType into table 101 and derives its subtotal rows, then writes the
	/// balance row of table 107.
	/// </summary>
	private void PrintNetTurnoverofSalesLiableSchedule6(string GrdType)
	{
		printtbldatasub(1,101,3,GrdType);
		printtbldatasub(2,101,4,GrdType);
		printtbldatasub(3,101,5,GrdType);
		printtbldatasub(4,101,6,GrdType);
		printtbldatasub(5,101,7,GrdType);
		printtbldatasub(6,101,8,GrdType);
		printtbldatasub(7,101,9,GrdType);
		printtbldatasub(8,101,10,GrdType);
		printtbldatasub(9,101,11,GrdType);
		// Row 12 is row 3 minus the sum of rows 4 to 11, for each amount column. For example 1000
		// minus deductions totalling 250 gives 750.
		kd.TableText(101,12,3,Convert.ToString(GetTxt(101,3,3) - (GetTxt(101,4,3)+GetTxt(101,5,3)+GetTxt(101,6,3)+GetTxt(101,7,3)+GetTxt(101,8,3)+GetTxt(101,9,3)+GetTxt(101,10,3)+GetTxt(101,11,3))));
		kd.TableText(101,12,4,Convert.ToString(GetTxt(101,3,4) - (GetTxt(101,4,4)+GetTxt(101,5,4)+GetTxt(101,6,4)+GetTxt(101,7,4)+GetTxt(101,8,4)+GetTxt(101,9,4)+GetTxt(101,10,4)+GetTxt(101,11,4))));
		kd.TableText(101,12,5,Convert.ToString(GetTxt(101,12,4) - GetTxt(101,12,3)));
		printtbldatasub(10,101,13,GrdType);
		printtbldatasub(11,101,14,GrdType);
		printtbldatasub(12,101,15,GrdType);
		// Row 17 is row 12 less rows 13 to 15. Row 16 is not written here, and column 5 of row 17
		// keeps whatever the template holds.
		kd.TableText(101,17,3,Convert.ToString(GetTxt(101,12,3) - (GetTxt(101,13,3)+GetTxt(101,14,3)+GetTxt(101,15,3))));
		kd.TableText(101,17,4,Convert.ToString(GetTxt(101,12,4) - (GetTxt(101,13,4)+GetTxt(101,14,4)+GetTxt(101,15,4))));
		printtbldatasub(14,101,18,GrdType);
		// Row 19 is row 17 minus row 18, which comes from stored row 14.
		kd.TableText(101,19,3,Convert.ToString(GetTxt(101,17,3) - GetTxt(101,18,3)));
		kd.TableText(101,19,4,Convert.ToString(GetTxt(101,17,4) - GetTxt(101,18,4)));
		kd.TableText(101,19,5,Convert.ToString(GetTxt(101,19,4) - GetTxt(101,19,3)));

        ClsPrintSchCommon ObjcommonSchedule = new ClsPrintSchCommon();
        double P1value = 0;
        double P2value = 0;
        double PLvalue = 0;
        double PLvalue1 = 0;
        double P2P1Diff = 0;
        double P2P1DiffA = 0;

        // Same accumulation as in the tax computation: the two section totals are summed into
        // PLvalue and PLvalue1, and then stored row 14 fills P1value and P2value. For example
        // 500+200=700 against 1000 leaves 300.
        ObjcommonSchedule.PointP1value("SalesTaxable81", ref P1value, ref P2value);
        PLvalue = P1value;
        PLvalue1 = P2value;
        ObjcommonSchedule.PointP1value("SalesTaxable82", ref P1value, ref P2value);
        PLvalue = PLvalue + P1value;
        PLvalue1 = PLvalue1 + P2value;
        ObjcommonSchedule.ValueFromTblTableData("14", "NetTurnoverofSalesLiableSchedule6", ref P1value, ref P2value);

        P2P1Diff = P1value - PLvalue;
        P2P1DiffA = P2value - PLvalue1;
        // Table 107 holds the turnover left over after the taxable sections. Columns 3 and 4
        // pass through clsCommon.CheckNegative, and the tax computation later reads them.
        kd.TableText(107, 2, 3, Convert.ToString(clsCommon.CheckNegative(P1value - PLvalue)));
        kd.TableText(107, 2, 4, Convert.ToString(clsCommon.CheckNegative(P2value - PLvalue1)));

		// Column 5 is read back from the cells just written, so it reflects the values after
		// CheckNegative.
		kd.TableText(107,2,5,Convert.ToString(GetTxt(107,2,4) - GetTxt(107,2,3)));
	}
	/// <summary>
	/// Copies cAmt1 and cAmt2 of stored row vTblRowid into columns 3 and 4 of row vRowID in
	/// document table vTblid, and puts their difference in column 5. When no stored row exists, the
	/// cells keep their template text.
	/// </summary>
	private void printtbldatasub(int vTblRowid, int vTblid,int vRowID, string GrdType)
	{
		DataTable dtable = new DataTable();
		string vSql ="";
		vSql = "select cAmt1,cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'";
		dtable = od.setDataSet(vSql,"tblTableData");
		if(dtable.Rows.Count != 0)
		{
			kd.TableText(vTblid,vRowID,3,dtable.Rows[0]["cAmt1"].ToString());
			kd.TableText(vTblid,vRowID,4,dtable.Rows[0]["cAmt2"].ToString());
            // vSql is reused to hold the difference text. For example cAmt1 1000 and cAmt2 1200
            // give "200".
            vSql = (Convert.ToDouble(dtable.Rows[0]["cAmt2"]) - Convert.ToDouble(dtable.Rows[0]["cAmt1"])).ToString();
			kd.TableText(vTblid,vRowID,5,vSql);
		}
	}
	/// <summary>
	/// Reads one cell as a number: the row is passed as both ends of the GetSum range, and the
	/// result is converted to text and parsed by val, so blank or non-numeric text becomes 0.
	/// </summary>
	private double GetTxt(int Tblid, int vRow, int vCol)
	{
		return val(Convert.ToString(kd.GetSum(Tblid,vCol,vRow,vRow)));
	}
	/// <summary>
	/// Parses the leading run of digits, minus signs and dots, stopping at the first other
	/// character. For example "12.5%" gives 12.5, "1,234" gives 1 and "abc" gives 0.
	/// </summary>
	private double val(string vstr)
	{
        // Prefixing "0" turns the empty string into "0", so empty input returns 0.
        if (vstr == "")
        {
            return Convert.ToDouble("0" + vstr);
        }
		string vResult = "";
		char [] cOne = vstr.ToCharArray();

		for( int i =0;i<=vstr.Length-1;i++)
		{
			if((cOne[i] < '0' || cOne[i] >'9') && (cOne[i]!='-'  && cOne[i] !='.'))
			{
                // When the first character already stops the scan, the collected text is empty and
                // 0 is returned.
                if (vResult == "")
                    return  Convert.ToDouble("0" + vResult);

				return Convert.ToDouble(vResult);
			}
			else
				vResult	+= vstr.Substring(i,1);
		}
		return Convert.ToDouble(vResult);
	}

    }
}
