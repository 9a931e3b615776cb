/*
 * Fills the tables of a report template loaded from the Reports folder with figures from queries
 * filtered on clsCommon.vCodeNo and clsCommon.nFyear, then either shows the document or appends
 * its HTML to clsCommon.bd1Kd. PrintSch4 is the only public entry point. It opens the template,
 * calls the table fillers in a fixed order, sets the headers and hands the document off. Each
 * filler writes stored amounts into cells by table id, row and column through kd.TableText, then
 * reads cells back with GetTxt or GetKDValues to build derived rows. A derived row is therefore
 * right only after its source rows have been written, and fillers that read other tables fix the
 * call order in PrintSch4.
 */
namespace ValraNex
{

using System;
using System.Data;
     using System.Linq;



using System.Windows.Forms;


	/// <summary>
	/// The class keeps no report figures in fields. Every amount lives in the cells of the document
	/// held by kd, and every query filter comes from the static clsCommon.vCodeNo and
	/// clsCommon.nFyear.
	/// </summary>
	internal class ClsRptSch4
	{
		/// <summary>
		/// Every query in this class goes through od.setDataSet with a SQL string and a table name.
		/// The returned DataTable's rows are then read by column name or by position.
		/// </summary>
		clsDBConnection od = new clsDBConnection();
		/// <summary>
		/// All fillers, and both readers GetTxt and GetKDValues, act on this one instance, so
		/// PrintSch4's FileOpen must run before any table is touched. kd.ctl is used as a TX Text
		/// Control, and its Tables.GetItem(id) addresses tables by the numeric ids used throughout.
		/// </summary>
		KDKWord.KDKWord kd = new KDKWord.KDKWord();
		/// <summary>
		/// Used only at the end of PrintSch4: DynamicSetHeader runs in both modes, and SetHeader
		/// runs only when the document is shown.
		/// </summary>
		FrmLetterHeadMaster FRMLHM=new FrmLetterHeadMaster ();

		

		/// <summary>
		/// Floors a number string at zero without reformatting it. "-350" becomes "0", while
		/// "120.5" and "0" come back unchanged. The test goes through val, so only the leading
		/// numeric part of vstr is judged.
		/// </summary>
		private string ChkNegative(string vstr) 
		{
			if (val(vstr) < 0)
				return "0";
			else
				return vstr; 
		}
		/// <summary>
		/// bReportFor704 chooses between showing the finished document and saving it as HTML into
		/// the shared clsCommon strings. The fillers run in sequence on one document. PrintCQB's
		/// grand totals for tables 118, 125 and 133 read tables 116, 123 and 131, so each 'a' table
		/// must be filled before its 'b' table.
		/// </summary>
		public void  PrintSch4(bool bReportFor704)
		{
		    string cVersion = "NewSchedule4.BRAVETIX";
            if (bReportFor704)
            Application.DoEvents();
            kd.SetReg(clsCommon.IsRegister.ToString());
			// The template path is the application's startup folder, then Reports, then the
			// cVersion file name. kd.SetReg receives clsCommon.IsRegister as text just before the
			// file is opened.
			kd.FileOpen(Application.StartupPath + "\\Reports\\"+ cVersion);
		    if (bReportFor704)
		        Application.DoEvents();
				
		    kd.SetCaption("MVAT", Program.MdiObj.Icon);
            // Table 102 comes first. Its row 12 is written by Sum81 inside this call, and its row
            // 15 reads rows 5 to 14 back from the document.
            PrintNetTurnoverofSalesLiableSchedule4("NetTurnoverofSalesLiableSchedule4");
		    // Tables 103, 104 and 107 share one filler. The grid id picks the stored records and
		    // the table id picks where they go. Annex4Sch4 gets letter labels and at most three
		    // extra rates.
		    PrintTaxPayableEligibleSale("TaxPayableEligibleSale", 103);
		    PrintTaxPayableEligibleSale("TaxPayableOthers", 104);
		    PrintTaxPayableEligibleSale("Annex4Sch4", 107);

		    PrintComputationOfTurnoverofPurchaseSch4("ComputationOfTurnoverofPurchaseSch4");
		    // Fills tables 111, 112 and 113 together. Table 113 is built only from totals of 111
		    // and 112 written earlier in the same call.
		    PrintCompTaxPayableSchedule4("CompTaxPayableSchedule4");
            PrintSetoffClaimedSch4("cReductionSch4");
		    // Tables 114, 122 and 129 take only header fields from the first stored record of each
		    // grid.
		    PrintECDetail("ECDetail6", 114);
		    PrintECDetail("ECDetail7", 122);
		    PrintECDetail("ECDetail8", 129);
		    Sum81("NetTurnoverofSalesLiableSchedule4");


		    // Within each group the 'a' table is filled before the 'b' table, because PrintCQB's
		    // grand total for the 'b' table reads the finished rows of the 'a' table. BenefitUR81
		    // and CQBUR7881 read only their own tables.
		    PrintCQB("CQBa6", 116);
		    PrintCQB("CQBb6", 118);
		    PrintBenefitUR81("BenefitUR816", 120);
		    PrintCQBUR7881("CQBUR78816", 121);

		    PrintCQB("CQBa7", 123);
		    PrintCQB("CQBb7", 125);
		    PrintBenefitUR81("BenefitUR817", 127);
		    PrintCQBUR7881("CQBUR78817", 128);
            
		    PrintCQB("CQBa8", 131);
	        PrintBenefitUR81("BenefitUR818", 135);
	        PrintCQB("CQBb8", 133);
            PrintCQBUR7881("CQBUR78818", 136);

            // The schedule number is passed as the text "4". This runs in both modes, before the
            // branch below.
            FRMLHM.DynamicSetHeader(kd, "4");

            // In this path nothing is shown. A non-empty document is saved as HTML and appended to
            // clsCommon.bd1Kd, and then the control is cleared.
            if (bReportFor704)
            {
                if (kd.ctl.Text != "")
                {
                    // The page break is inserted before saving, so the saved HTML includes it at
                    // its end.
                    kd.AddPageBreak();
                    kd.ctl.Save(out clsCommon.bdKd, TXTextControl.StringStreamType.HTMLText);
                    // bdKd only carries the HTML across. The text is added to bd1Kd and bdKd is
                    // emptied, so repeated calls add each saved document to bd1Kd exactly once.
                    clsCommon.bd1Kd += clsCommon.bdKd;
                    clsCommon.bdKd = "";

                    Application.DoEvents();
                }

                // The control is cleared even when the document was empty and nothing was saved.
                kd.ctl.Text = "";


                kd.SetPageNo(TXTextControl.HeaderFooterType.HeaderOddPage, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Right); 
		
            }
            else
            {

                // In the interactive path the page-number header, the letterhead from SetHeader
                // and then ShowWord run in that order, after every table has been filled.
                kd.SetPageNo(TXTextControl.HeaderFooterType.HeaderOddPage, "Seal and Signature of Auditor-", 1, TXTextControl.HorizontalAlignment.Right);
                FRMLHM.SetHeader(kd);
                kd.ShowWord();

            }
		}

        /// <summary>
        /// Lists every stored record of grid GrdType from tblTableInstall in table 150, starting at
        /// row 2 with serial numbers from 1. It then puts the summed due and paid amounts in
        /// columns 2 and 3 of the table's last row.
        /// </summary>
        private void PrintEC8Repayment(string GrdType)
		{
			DataTable dt = new DataTable();
			string strSql = "";
			int i;
			strSql = "select * from tblTableInstall where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
			dt = od.setDataSet(strSql, "tblTableInstall");
			for ( i = 0; i <= dt.Rows.Count - 1; i++)
			{
				if (i >= 0)
				{
					// Before row i+2 is written, the cursor is placed in its column 6 cell and one
					// row is inserted after it. The table grows by one row per record, and the
					// last row, which takes the totals below, stays after every written row.
					kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(150).Cells.GetItem(i + 2, 6).Start;
					kd.ctl.Tables.GetItem(150).Rows.Add(TXTextControl.TableAddPosition.AfterCurrentCell, 1);
				}
				kd.TableText(150, i + 2, 1, Convert.ToString(i + 1));
				kd.TableText(150, i + 2, 2, Convert.ToString(dt.Rows[i]["nAmtDue"]));
				kd.TableText(150, i + 2, 3, Convert.ToString(dt.Rows[i]["nAmtPaid"]));
				kd.TableText(150, i + 2, 4, Convert.ToString(dt.Rows[i]["cPayDate"]));
				kd.TableText(150, i + 2, 5, Convert.ToString(dt.Rows[i]["cBankName"]));
				kd.TableText(150, i + 2, 6, Convert.ToString(dt.Rows[i]["cBranchName"]));
			}
			// A SUM query without grouping returns one row even when no record matches. Its values
			// are written as returned, so null sums come out as empty text.
			strSql = "select sum(nAmtDue),sum(nAmtPaid) from tblTableInstall where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
			dt = od.setDataSet(strSql, "tblTableInstall");
			if (dt.Rows.Count > 0)
			{
				kd.TableText(150, kd.ctl.Tables.GetItem(150).Rows.Count, 2, Convert.ToString(dt.Rows[0][0]));
				kd.TableText(150, kd.ctl.Tables.GetItem(150).Rows.Count, 3, Convert.ToString(dt.Rows[0][1]));
			}
		}

        /// <summary>
        /// Stored rows 1 to 5 of GrdType go into table rows 2 to 6. Row 7 is then derived from the
        /// values read back. Columns 3 and 4 each take row 3 minus the sum of rows 4 to 6, and
        /// column 5 takes the column 4 result minus the column 3 result. Row 2 is shown but does
        /// not enter row 7. Example: row 3 column 3 = 1000 and rows 4 to 6 = 100, 200, 50 gives
        /// 650.
        /// </summary>
        private void PrintCQBUR7881(string GrdType, int vTblID)
		{
		    printtbldatasub(1, vTblID, 2, GrdType);
            printtbldatasub(2, vTblID, 3, GrdType);
            printtbldatasub(3, vTblID, 4, GrdType);
            printtbldatasub(4, vTblID, 5, GrdType);
            printtbldatasub(5, vTblID, 6, GrdType);
            // These three writes must stay in this order, because column 5 reads the two row 7
            // cells written just before it.
            kd.TableText(vTblID, 7, 3, Convert.ToString(this.GetTxt(vTblID, 3, 3) - (this.GetTxt(vTblID, 4, 3) + this.GetTxt(vTblID, 5, 3) + this.GetTxt(vTblID, 6, 3))));
            kd.TableText(vTblID, 7, 4, Convert.ToString(this.GetTxt(vTblID, 3, 4) - (this.GetTxt(vTblID, 4, 4) + this.GetTxt(vTblID, 5, 4) + this.GetTxt(vTblID, 6, 4))));
            kd.TableText(vTblID, 7, 5, Convert.ToString(this.GetTxt(vTblID, 7, 4) - this.GetTxt(vTblID, 7, 3)));
		}

        /// <summary>
        /// The rate column acts as a row selector. The first record with cRate 0 fills row 1 and
        /// the first with cRate 1 fills row 2, with camt1 to camt4 in columns 3 to 6 and camt4
        /// minus camt2 in column 7. A row without a matching record keeps the template's content.
        /// </summary>
        private void PrintBenefitUR81(string GrdType, int vTblID)
		{
		    DataTable dt = new DataTable();
			string strSql = "";

	        strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='"+ GrdType+"' and cRate=0";
			
			 dt = od.setDataSet( strSql ,"tblTableData");
			if (dt.Rows.Count > 0)
			{
				kd.TableText(vTblID, 1, 3, Convert.ToString(dt.Rows[0]["camt1"]));
				kd.TableText(vTblID, 1, 4, Convert.ToString(dt.Rows[0]["camt2"]));
				kd.TableText(vTblID, 1, 5, Convert.ToString(dt.Rows[0]["camt3"]));
				kd.TableText(vTblID, 1, 6, Convert.ToString(dt.Rows[0]["camt4"]));
				kd.TableText(vTblID, 1, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
			}
			
			strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=1";
			
             dt = od.setDataSet(strSql,"tblTableData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(vTblID, 2, 3, Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(vTblID, 2, 4, Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(vTblID, 2, 5, Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(vTblID, 2, 6, Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(vTblID, 2, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
            }
			

		    // Row 3 adds rows 1 and 2 per column as read back from the table. Its column 7 is its
		    // own column 6 minus column 4, computed after those cells are written; for example,
		    // 300 and 120 give 180.
		    kd.TableText(vTblID, 3, 3, Convert.ToString(this.GetTxt(vTblID, 1, 3) + this.GetTxt(vTblID, 2, 3)));
		    kd.TableText(vTblID, 3, 4, Convert.ToString(this.GetTxt(vTblID, 1, 4) + this.GetTxt(vTblID, 2, 4)));
		    kd.TableText(vTblID, 3, 5, Convert.ToString(this.GetTxt(vTblID, 1, 5) + this.GetTxt(vTblID, 2, 5)));
		    kd.TableText(vTblID, 3, 6, Convert.ToString(this.GetTxt(vTblID, 1, 6) + this.GetTxt(vTblID, 2, 6)));
		    kd.TableText(vTblID, 3, 7, Convert.ToString(this.GetTxt(vTblID, 3, 6) - this.GetTxt(vTblID, 3, 4)));
		}

        /// <summary>
        /// Builds a rate-wise table. Row 1 holds the 12.50 rate, row 2 the 4.00 rate, and rows 3 to
        /// 6 up to four other rates in query order. Each row has the rate in column 2, camt1 to
        /// camt4 in columns 3 to 6, and camt4 minus camt2 in column 7. The total rows are then
        /// filled from the table's own cells through GetKDValues, so only rows shown in the table
        /// count.
        /// </summary>
        private void PrintCQB(string GrdType, int vTblID)
		{
			DataTable dt = new DataTable();
			string strSql = "";
			int RowCount = 0;
			int i;
			string csql;

			strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=12.50";
			dt = od.setDataSet(strSql,"tblTableData");
		    if (dt.Rows.Count > 0)
		    {
		        // val keeps the leading numeric part of the stored rate, and ToString("0.00")
		        // fixes two decimals, so 12.5 prints as "12.50%".
		        kd.TableText(vTblID, 1, 2, val(Convert.ToString(dt.Rows[0]["cRate"])).ToString("0.00") + "%");
                kd.TableText(vTblID, 1, 3, Convert.ToString(dt.Rows[0]["camt1"]));
		        kd.TableText(vTblID, 1, 4, Convert.ToString(dt.Rows[0]["camt2"]));
		        kd.TableText(vTblID, 1, 5, Convert.ToString(dt.Rows[0]["camt3"]));
		        kd.TableText(vTblID, 1, 6, Convert.ToString(dt.Rows[0]["camt4"]));
		        kd.TableText(vTblID, 1, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
		        RowCount = RowCount + 1;
		    }

		    strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4.00";
            dt = od.setDataSet(strSql,"tblTableData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(vTblID, 2, 2, val(Convert.ToString(dt.Rows[0]["cRate"])).ToString("0.00") + "%");
                kd.TableText(vTblID, 2, 3, Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(vTblID, 2, 4, Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(vTblID, 2, 5, Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(vTblID, 2, 6, Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(vTblID, 2, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
                RowCount = RowCount + 1;
            }
			//********Get remaining tax rates
				
			strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID=\'" + GrdType + "\' and cRate<>4.00 and cRate<>12.50";
			dt = od.setDataSet(strSql, "tblTableRateData");
			// The loop ends after four records (i from 0 to 3), matching rows 3 to 6, and any
			// further rates are not written. Column 1 gets the table row number as its label.
			for ( i = 0; i <= dt.Rows.Count - 1 && i < 4; i++)
			{
				kd.TableText(vTblID, i + 3, 1, Convert.ToString(i + 3));
				kd.TableText(vTblID, i + 3, 2, val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00") + "%");
				kd.TableText(vTblID, i + 3, 3, Convert.ToString(dt.Rows[i]["camt1"]));
				kd.TableText(vTblID, i + 3, 4, Convert.ToString(dt.Rows[i]["camt2"]));
				kd.TableText(vTblID, i + 3, 5, Convert.ToString(dt.Rows[i]["camt3"]));
				kd.TableText(vTblID, i + 3, 6, Convert.ToString(dt.Rows[i]["camt4"]));
				kd.TableText(vTblID, i + 3, 7, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt4"]) - Convert.ToDouble(dt.Rows[i]["camt2"])));
				RowCount = RowCount + 1;
			}


		    //*********Finally  Total
		    csql = "";
            // Each 'b' grid gets two total rows. Row Count−1 is the subtotal of rows 1 to Count−2,
            // and the last row is filled from rows 1 to Count−1. csql names the paired 'a' grid,
            // which is used only in the second query's filter.
            if (GrdType == "CQBb6" || GrdType == "CQBb7" || GrdType == "CQBb8")
            {
				switch(GrdType)
				{
					case "CQBb6":
						csql = "CQBa6";
						break;
					case "CQBb7":
						csql = "CQBa7";
						break;
					case "CQBb8":
						csql = "CQBa8";
						break;
				}
			    strSql = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableID='" + GrdType + "'";
				dt = od.setDataSet(strSql, "tblTableRateData");
				if (dt.Rows.Count > 0)
			    {
			        // Row indices are read from Rows.Count at each call, so they follow the
			        // table's actual length. With a 9-row table, row 8 takes rows 1 to 7 and row 9
			        // takes rows 1 to 8.
			        kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, 3, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 2, vTblID, 3, kd)));
			        kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, 4, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 2, vTblID, 4, kd)));
			        kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, 5, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 2, vTblID, 5, kd)));
			        kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, 6, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 2, vTblID, 6, kd)));
			        // Column 7 is the column 6 sum minus the column 4 sum. This matches the sum of
			        // column 7 when each summed row's column 7 holds its own column 6 minus column
			        // 4.
			        kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, 7, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 2, vTblID, 6, kd) - this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 2, vTblID, 4, kd)));
			    }
				
			    strSql = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='" + GrdType + "' or cTableID='"+csql+"')";
			    dt = od.setDataSet( strSql,"tblTableRateData");
			    if (dt.Rows.Count > 0)
			    {
			        kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 3, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, vTblID, 3, kd)));
			        kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 4, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, vTblID, 4, kd)));
			        kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 5, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, vTblID, 5, kd)));
			        kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 6, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, vTblID, 6, kd)));
			        kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 7, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, vTblID, 6, kd) - this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, vTblID, 4, kd)));
			    }
            }
            else
            {
                // 'a' grids and any other grid get one total, in the last row, over rows 1 to
                // Count−1.
                strSql = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
                dt = od.setDataSet(strSql,"tblTableRateData");
                if (dt.Rows.Count > 0)
                {
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 3, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, vTblID, 3, kd)));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 4, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, vTblID, 4, kd)));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 5, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, vTblID, 5, kd)));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 6, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, vTblID, 6, kd)));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 7, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, vTblID, 6, kd) - this.GetKDValues(1, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, vTblID, 4, kd)));
                }
            }


            // Table 118's last row becomes table 116's rows 1 to Count-1 plus table 118's rows up
            // to its subtotal row, which is Count-2. Its own last-but-one total is not counted
            // twice here.
            if (vTblID == 118)
            {
                kd.TableText(118, kd.ctl.Tables.GetItem(118).Rows.Count, 3, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(116).Rows.Count - 1, 116, 3, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(118).Rows.Count - 2, 118, 3, kd)));
                kd.TableText(118, kd.ctl.Tables.GetItem(118).Rows.Count, 4, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(116).Rows.Count - 1, 116, 4, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(118).Rows.Count - 2, 118, 4, kd)));
                kd.TableText(118, kd.ctl.Tables.GetItem(118).Rows.Count, 5, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(116).Rows.Count - 1, 116, 5, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(118).Rows.Count - 2, 118, 5, kd)));
                kd.TableText(118, kd.ctl.Tables.GetItem(118).Rows.Count, 6, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(116).Rows.Count - 1, 116, 6, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(118).Rows.Count - 2, 118, 6, kd)));
                kd.TableText(118, kd.ctl.Tables.GetItem(118).Rows.Count, 7, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(116).Rows.Count - 1, 116, 7, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(118).Rows.Count - 2, 118, 7, kd)));
            }

            // Tables 123 and 125 are paired the same way, so table 123 must be complete before
            // this runs.
            if (vTblID == 125)
            {
                kd.TableText(125, kd.ctl.Tables.GetItem(125).Rows.Count, 3, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(123).Rows.Count - 1, 123, 3, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(125).Rows.Count - 2, 125, 3, kd)));
                kd.TableText(125, kd.ctl.Tables.GetItem(125).Rows.Count, 4, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(123).Rows.Count - 1, 123, 4, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(125).Rows.Count - 2, 125, 4, kd)));
                kd.TableText(125, kd.ctl.Tables.GetItem(125).Rows.Count, 5, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(123).Rows.Count - 1, 123, 5, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(125).Rows.Count - 2, 125, 5, kd)));
                kd.TableText(125, kd.ctl.Tables.GetItem(125).Rows.Count, 6, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(123).Rows.Count - 1, 123, 6, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(125).Rows.Count - 2, 125, 6, kd)));
                kd.TableText(125, kd.ctl.Tables.GetItem(125).Rows.Count, 7, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(123).Rows.Count - 1, 123, 7, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(125).Rows.Count - 2, 125, 7, kd)));
            }

            // Tables 131 and 133 are paired the same way.
            if (vTblID == 133)
            {
                kd.TableText(133, kd.ctl.Tables.GetItem(133).Rows.Count, 3, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(131).Rows.Count - 1, 131, 3, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(133).Rows.Count - 2, 133, 3, kd)));
                kd.TableText(133, kd.ctl.Tables.GetItem(133).Rows.Count, 4, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(131).Rows.Count - 1, 131, 4, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(133).Rows.Count - 2, 133, 4, kd)));
                kd.TableText(133, kd.ctl.Tables.GetItem(133).Rows.Count, 5, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(131).Rows.Count - 1, 131, 5, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(133).Rows.Count - 2, 133, 5, kd)));
                kd.TableText(133, kd.ctl.Tables.GetItem(133).Rows.Count, 6, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(131).Rows.Count - 1, 131, 6, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(133).Rows.Count - 2, 133, 6, kd)));
                kd.TableText(133, kd.ctl.Tables.GetItem(133).Rows.Count, 7, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(131).Rows.Count - 1, 131, 7, kd) + this.GetKDValues(1, kd.ctl.Tables.GetItem(133).Rows.Count - 2, 133, 7, kd)));
            }
        }

        /// <summary>
        /// Reorders the arguments for kd.GetSum(table, column, fromRow, toRow). GetTxt passes the
        /// same row twice to read one cell, so the row range is treated as inclusive. Every caller
        /// passes nFrom 1 and the kd field itself.
        /// </summary>
        private double GetKDValues(int nFrom, int nTo, int cTabId, int nCol, KDKWord.KDKWord kd)
        {
            double a = kd.GetSum(cTabId, nCol, nFrom, nTo);
            return a;
        }

        /// <summary>
        /// Only the first record of grid GrdType in tblTableBenefits is used. It fills row 1
        /// columns 2, 5 and 7 and row 2 column 3; with no record the table is left as loaded.
        /// </summary>
        private void PrintECDetail(string GrdType, int vTblID)
		{
		    DataTable dt = new DataTable();
			string strSql = "";
			strSql = "select * from tblTableBenefits where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
			dt = od.setDataSet(strSql ,"tblTableBenefits");
			if (dt.Rows.Count > 0)
			{
				kd.TableText(vTblID, 1, 2, Convert.ToString(dt.Rows[0]["cCEONo"]));
				kd.TableText(vTblID, 1, 5, Convert.ToString(dt.Rows[0]["cPeriodFrom"]));
				kd.TableText(vTblID, 1, 7, Convert.ToString(dt.Rows[0]["cPeriodTo"]));
				kd.TableText(vTblID, 2, 3, Convert.ToString(dt.Rows[0]["cLocUnits"]));
			}

		}

		

		/// <summary>
		/// Table 111 rows 1 to 6 come from stored rows 1 to 6, and row 7 holds their totals. Table
		/// 112 is filled the same way, with totals in row 10. Table 113 then compares the two
		/// totals.
		/// </summary>
		private void PrintCompTaxPayableSchedule4(string GrdType)
		{

		    printtbldatasub(1, 111, 1, GrdType);
		    printtbldatasub(2, 111, 2, GrdType);
		    printtbldatasub(3, 111, 3, GrdType);
		    printtbldatasub(4, 111, 4, GrdType);
		    printtbldatasub(5, 111, 5, GrdType);
		    printtbldatasub(6, 111, 6, GrdType);
            // ChkNegative floors each sum at 0 before it is written. Column 5 then reads the
            // floored cells and is not floored itself.
            kd.TableText(111, 7, 3, ChkNegative(Convert.ToString(this.GetTxt(111, 1, 3) + this.GetTxt(111, 2, 3) + this.GetTxt(111, 3, 3) + this.GetTxt(111, 4, 3) + this.GetTxt(111, 5, 3) + this.GetTxt(111, 6, 3))));
            kd.TableText(111, 7, 4, ChkNegative(Convert.ToString(this.GetTxt(111, 1, 4) + this.GetTxt(111, 2, 4) + this.GetTxt(111, 3, 4) + this.GetTxt(111, 4, 4) + this.GetTxt(111, 5, 4) + this.GetTxt(111, 6, 4))));
		    kd.TableText(111, 7, 5, Convert.ToString(this.GetTxt(111, 7, 4) - this.GetTxt(111, 7, 3)));
		    // Table 112 takes stored rows in a non-sequential order. Stored row 14 fills table
		    // rows 6 and 10, and stored row 15 fills rows 8 and 11.
		    printtbldatasub(8, 112, 1, GrdType);
		    printtbldatasub(9, 112, 2, GrdType);
		    printtbldatasub(10, 112, 3, GrdType);
		    printtbldatasub(11, 112, 4, GrdType);
            printtbldatasub(13, 112, 5, GrdType);
		    printtbldatasub(14, 112, 6, GrdType);
		    printtbldatasub(20, 112, 7, GrdType);
		    printtbldatasub(15, 112, 8, GrdType);
		    printtbldatasub(18, 112, 9, GrdType);
		    printtbldatasub(14, 112, 10, GrdType);
		    printtbldatasub(15, 112, 11, GrdType);
            // These writes come after stored row 14 was placed in row 10. Columns 3 to 5 of row 10
            // end up holding the floored total of rows 1 to 9, while row 11 keeps stored row 15.
            kd.TableText(112, 10, 3, ChkNegative(Convert.ToString(this.GetTxt(112, 1, 3) + this.GetTxt(112, 2, 3) + this.GetTxt(112, 3, 3) + this.GetTxt(112, 4, 3) + this.GetTxt(112, 5, 3) + this.GetTxt(112, 6, 3) + this.GetTxt(112, 7, 3) + this.GetTxt(112, 8, 3) + this.GetTxt(112, 9, 3))));
            kd.TableText(112, 10, 4, ChkNegative(Convert.ToString(this.GetTxt(112, 1, 4) + this.GetTxt(112, 2, 4) + this.GetTxt(112, 3, 4) + this.GetTxt(112, 4, 4) + this.GetTxt(112, 5, 4) + this.GetTxt(112, 6, 4) + this.GetTxt(112, 7, 4) + this.GetTxt(112, 8, 4) + this.GetTxt(112, 9, 4))));
		    kd.TableText(112, 10, 5, Convert.ToString(this.GetTxt(112, 10, 4) - this.GetTxt(112, 10, 3)));
		    // Row 2 copies table 112 row 10 and row 3 copies table 111 row 7. Each floored
		    // difference lands in row 4 or row 5. Example: 500 against 300 gives row 4 = 200 and
		    // row 5 = 0, and 300 against 500 gives the reverse.
		    kd.TableText(113, 2, 3, Convert.ToString(this.GetTxt(112, 10, 3)));
		    kd.TableText(113, 2, 4, Convert.ToString(this.GetTxt(112, 10, 4)));
		    kd.TableText(113, 2, 5, ChkNegative(Convert.ToString(this.GetTxt(112, 10, 5))));
		    kd.TableText(113, 3, 3, Convert.ToString(this.GetTxt(111, 7, 3)));
		    kd.TableText(113, 3, 4, Convert.ToString(this.GetTxt(111, 7, 4)));
		    kd.TableText(113, 3, 5, ChkNegative(Convert.ToString(this.GetTxt(111, 7, 5))));
		    kd.TableText(113, 4, 3, ChkNegative(Convert.ToString(this.GetTxt(113, 2, 3) - this.GetTxt(113, 3, 3))));
		    kd.TableText(113, 4, 4, ChkNegative(Convert.ToString(this.GetTxt(113, 2, 4) - this.GetTxt(113, 3, 4))));
		    kd.TableText(113, 4, 5, Convert.ToString(this.GetTxt(113, 4, 4) - this.GetTxt(113, 4, 3)));
		    kd.TableText(113, 5, 3, ChkNegative(Convert.ToString(this.GetTxt(113, 3, 3) - this.GetTxt(113, 2, 3))));
		    kd.TableText(113, 5, 4, ChkNegative(Convert.ToString(this.GetTxt(113, 3, 4) - this.GetTxt(113, 2, 4))));
		    kd.TableText(113, 5, 5, Convert.ToString(this.GetTxt(113, 5, 4) - this.GetTxt(113, 5, 3)));

		}

        /// <summary>
        /// Table 106 rows 3 and 4 come from stored rows 1 and 2, and row 5 holds their floored
        /// difference. Rows 6 to 16 are deductions taken from stored rows 4 to 14 in a mixed order.
        /// Row 17 is row 5 minus all the deductions, floored at 0.
        /// </summary>
        private void PrintComputationOfTurnoverofPurchaseSch4(string GrdType)
		{
		    printtbldatasub(1, 106, 3, GrdType);
		    printtbldatasub(2, 106, 4, GrdType);
            kd.TableText(106, 5, 3, ChkNegative(Convert.ToString(this.GetTxt(106, 3, 3) - this.GetTxt(106, 4, 3))));
            kd.TableText(106, 5, 4, ChkNegative(Convert.ToString(this.GetTxt(106, 3, 4) - this.GetTxt(106, 4, 4))));
		    kd.TableText(106, 5, 5, ChkNegative(Convert.ToString(this.GetTxt(106, 5, 4) - this.GetTxt(106, 5, 3))));
		    printtbldatasub(4, 106, 6, GrdType);
		    printtbldatasub(6, 106, 7, GrdType);
		    printtbldatasub(5, 106, 8, GrdType);
		    printtbldatasub(7, 106, 9, GrdType);
		    printtbldatasub(8, 106, 10, GrdType);
		    printtbldatasub(9, 106, 11, GrdType);
		    printtbldatasub(10, 106, 12, GrdType);
		    printtbldatasub(14, 106, 13, GrdType);
		    printtbldatasub(11, 106, 14, GrdType);
            // For financial years above 2010, the caption in column 2 of row 14 is replaced with
            // fixed text. Earlier years keep the template's wording.
            if (clsCommon.nFyear > 2010)
            {
                kd.TableText(106, 14, 2, Convert.ToString("Less:-Within the state purchases of taxable goods which are fully exempted from tax u/s 8 and u/s 41 (other than 8(1)) "));
            }
		    printtbldatasub(12, 106, 15, GrdType);
		    printtbldatasub(13, 106, 16, GrdType);
            // Example: row 5 = 1000 and the deductions sum to 250, giving 750. Deductions of 1200
            // give "0", not −200.
            kd.TableText(106, 17, 3, ChkNegative(Convert.ToString(this.GetTxt(106, 5, 3) - (this.GetTxt(106, 6, 3) + this.GetTxt(106, 7, 3) + this.GetTxt(106, 8, 3) + this.GetTxt(106, 9, 3) + this.GetTxt(106, 10, 3) + this.GetTxt(106, 11, 3) + this.GetTxt(106, 12, 3) + this.GetTxt(106, 13, 3) + this.GetTxt(106, 14, 3) + this.GetTxt(106, 15, 3) + this.GetTxt(106, 16, 3)))));
            kd.TableText(106, 17, 4, ChkNegative(Convert.ToString(this.GetTxt(106, 5, 4) - (this.GetTxt(106, 6, 4) + this.GetTxt(106, 7, 4) + this.GetTxt(106, 8, 4) + this.GetTxt(106, 9, 4) + this.GetTxt(106, 10, 4) + this.GetTxt(106, 11, 4) + this.GetTxt(106, 12, 4) + this.GetTxt(106, 13, 4) + this.GetTxt(106, 14, 4) + this.GetTxt(106, 15, 4) + this.GetTxt(106, 16, 4)))));
		    kd.TableText(106, 17, 5, ChkNegative(Convert.ToString(this.GetTxt(106, 17, 4) - this.GetTxt(106, 17, 3))));
		}

        /// <summary>
        /// Lists every stored rate record of GrdType in table 104 from row 4 down. The last row
        /// gets a "Total" label and per-column sums that also include table 103's last row, so
        /// table 103 must already be filled.
        /// </summary>
        private void PrintTaxPayableOthers(string GrdType)
		{
			DataTable dt = new DataTable();
			string strSql = "";
			int i;
			strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
			dt = od.setDataSet(strSql, "tblTableRateData");
			for ( i = 0; i <= dt.Rows.Count - 1; i++)
			{
				// From the fourth record on (i ≥ 3), a row is inserted after row i+3 before row
				// i+4 is written. The first three records use the existing rows 4 to 6, and each
				// later record grows the table by one row.
				if (i >= 3)
				{
					kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(104).Cells.GetItem(i + 3, 7).Start;
					kd.ctl.Tables.GetItem(104).Rows.Add(TXTextControl.TableAddPosition.AfterCurrentCell, 1);
				}
				kd.TableText(104, i + 4, 1, Convert.ToString(i + 1));
				kd.TableText(104, i + 4, 2, val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00") + "%");
				kd.TableText(104, i + 4, 3, Convert.ToString(dt.Rows[i]["camt1"]));
				kd.TableText(104, i + 4, 4, Convert.ToString(dt.Rows[i]["camt2"]));
				kd.TableText(104, i + 4, 5, Convert.ToString(dt.Rows[i]["camt3"]));
				kd.TableText(104, i + 4, 6, Convert.ToString(dt.Rows[i]["camt4"]));
				// In this table, column 7 is camt2 minus camt4.
				kd.TableText(104, i + 4, 7, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt2"]) - Convert.ToDouble(dt.Rows[i]["camt4"])));
			}
			strSql = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt2)-sum(camt4) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
			dt = od.setDataSet(strSql, "tblTableRateData");
			if (dt.Rows.Count > 0)
			{
				// In the last row, each column is row Count−1 of table 104 plus the last row of
				// table 103, both read back through GetTxt.
				kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 2, "Total");
				kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 3, Convert.ToString(GetTxt(104, kd.ctl.Tables.GetItem(104).Rows.Count - 1, 3) + this.GetTxt(103, kd.ctl.Tables.GetItem(103).Rows.Count, 3)));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 4, Convert.ToString(GetTxt(104, kd.ctl.Tables.GetItem(104).Rows.Count - 1, 4) + this.GetTxt(103, kd.ctl.Tables.GetItem(103).Rows.Count, 4)));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 5, Convert.ToString(GetTxt(104, kd.ctl.Tables.GetItem(104).Rows.Count - 1, 5) + this.GetTxt(103, kd.ctl.Tables.GetItem(103).Rows.Count, 5)));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 6, Convert.ToString(GetTxt(104, kd.ctl.Tables.GetItem(104).Rows.Count - 1, 6) + this.GetTxt(103, kd.ctl.Tables.GetItem(103).Rows.Count, 6)));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 7, Convert.ToString(GetTxt(104, kd.ctl.Tables.GetItem(104).Rows.Count - 1, 7) + this.GetTxt(103, kd.ctl.Tables.GetItem(103).Rows.Count, 7)));
			}

		}

        /// <summary>
        /// Row 1 takes the 12.5 rate record and row 2 the 4.0 rate record. Rows from 3 on take
        /// other rates, up to three for Annex4Sch4 and up to four otherwise. Each row gets camt1 to
        /// camt4 and camt4 minus camt2. The last row gets query totals first, which the checks at
        /// the end may replace.
        /// </summary>
        private void PrintTaxPayableEligibleSale(string GrdType, int vTblID)
		{
			DataTable dt = new DataTable();
			string strSql = "";
			int RowCount = 0;
			int i;
			// Rates are compared as numbers. The extra-rates query below excludes both 12.5 and 4,
			// so no record is written twice.
			strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=12.5";
			dt = od.setDataSet(strSql, "tblTableData"); 
			if (dt.Rows.Count > 0)
			{
				kd.TableText(vTblID, 1, 2, val(Convert.ToString(dt.Rows[0]["cRate"])).ToString("0.00") + "%");
				kd.TableText(vTblID, 1, 3, Convert.ToString(dt.Rows[0]["camt1"]));
				kd.TableText(vTblID, 1, 4, Convert.ToString(dt.Rows[0]["camt2"]));
				kd.TableText(vTblID, 1, 5, Convert.ToString(dt.Rows[0]["camt3"]));
				kd.TableText(vTblID, 1, 6, Convert.ToString(dt.Rows[0]["camt4"]));
				kd.TableText(vTblID, 1, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
				RowCount = RowCount + 1;
			}
			strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4.0";
		    dt = od.setDataSet(strSql, "tblTableData");
		    if (dt.Rows.Count > 0)
		    {
		        kd.TableText(vTblID, 2, 2, val(Convert.ToString(dt.Rows[0]["cRate"])).ToString("0.00") + "%");
		        kd.TableText(vTblID, 2, 3, Convert.ToString(dt.Rows[0]["camt1"]));
		        kd.TableText(vTblID, 2, 4, Convert.ToString(dt.Rows[0]["camt2"]));
		        kd.TableText(vTblID, 2, 5, Convert.ToString(dt.Rows[0]["camt3"]));
		        kd.TableText(vTblID, 2, 6, Convert.ToString(dt.Rows[0]["camt4"]));
		        kd.TableText(vTblID, 2, 7, Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
		        RowCount = RowCount + 1;
		    }
		    //*******
		    if (GrdType == "Annex4Sch4")
			{
				strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>4  and cRate<>12.5";
				dt = od.setDataSet(strSql ,"tblTableRateData");
				RowCount = 2;
				for ( i = 0; i <= dt.Rows.Count - 1 && i < 3; i++)
				{
					// (char)(64 + i + 3) gives 'C', 'D' and 'E' for i = 0 to 2, so Annex4Sch4 rows
					// are lettered.
					kd.TableText(vTblID, i + 3, 1, ((char)(64 + i+3)).ToString());
					kd.TableText(vTblID, i + 3, 2, val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00") + "%");
					kd.TableText(vTblID, i + 3, 3, Convert.ToString(dt.Rows[i]["camt1"]));
					kd.TableText(vTblID, i + 3, 4, Convert.ToString(dt.Rows[i]["camt2"]));
					kd.TableText(vTblID, i + 3, 5, Convert.ToString(dt.Rows[i]["camt3"]));
					kd.TableText(vTblID, i + 3, 6, Convert.ToString(dt.Rows[i]["camt4"]));
					kd.TableText(vTblID, i + 3, 7, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt4"]) - Convert.ToDouble(dt.Rows[i]["camt2"])));
					RowCount = RowCount + 1;
				}
			}
			else
			{
				strSql = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>4  and cRate<>12.5";
				dt = od.setDataSet(strSql, "tblTableRateData");
				RowCount = 2;
				for ( i = 0; i <= dt.Rows.Count - 1 && i < 4; i++)
				{
					// Other grids label rows 3 to 6 with their row number.
					kd.TableText(vTblID, i + 3, 1, Convert.ToString(i + 3));
					kd.TableText(vTblID, i + 3, 2, val(Convert.ToString(dt.Rows[i]["cRate"])).ToString("0.00") + "%");
					kd.TableText(vTblID, i + 3, 3, Convert.ToString(dt.Rows[i]["camt1"]));
					kd.TableText(vTblID, i + 3, 4, Convert.ToString(dt.Rows[i]["camt2"]));
					kd.TableText(vTblID, i + 3, 5, Convert.ToString(dt.Rows[i]["camt3"]));
					kd.TableText(vTblID, i + 3, 6, Convert.ToString(dt.Rows[i]["camt4"]));
					kd.TableText(vTblID, i + 3, 7, Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt4"]) - Convert.ToDouble(dt.Rows[i]["camt2"])));
					RowCount = RowCount + 1;
				}
			}


			// The five aggregate values go to the last row, and column 7 takes the query's diff
			// (sum of camt4 minus sum of camt2).
			strSql = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
			dt = od.setDataSet(strSql, "tblTableRateData");
			if (dt.Rows.Count > 0)
			{
				kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 3, Convert.ToString(dt.Rows[0][0]));
				kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 4, Convert.ToString(dt.Rows[0][1]));
				kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 5, Convert.ToString(dt.Rows[0][2]));
				kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 6, Convert.ToString(dt.Rows[0][3]));
				kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 7, Convert.ToString(dt.Rows[0]["diff"])); 
			}

		    //************ Col 7 Total
		    if (vTblID == 107)
		    {
                kd.TableText(107, kd.ctl.Tables.GetItem(107).Rows.Count, 3, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(107).Rows.Count - 1, 107, 3, kd)));
                kd.TableText(107, kd.ctl.Tables.GetItem(107).Rows.Count, 4, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(107).Rows.Count - 1, 107, 4, kd)));
                kd.TableText(107, kd.ctl.Tables.GetItem(107).Rows.Count, 5, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(107).Rows.Count - 1, 107, 5, kd)));
                kd.TableText(107, kd.ctl.Tables.GetItem(107).Rows.Count, 6, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(107).Rows.Count - 1, 107, 6, kd)));
                kd.TableText(107, kd.ctl.Tables.GetItem(107).Rows.Count, 7, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(107).Rows.Count - 1, 107, 7, kd)));
		    }
		    if (vTblID == 103)
		    {
                kd.TableText(103, kd.ctl.Tables.GetItem(103).Rows.Count, 3, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(103).Rows.Count - 1, 103, 3, kd)));
                kd.TableText(103, kd.ctl.Tables.GetItem(103).Rows.Count, 4, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(103).Rows.Count - 1, 103, 4, kd)));
                kd.TableText(103, kd.ctl.Tables.GetItem(103).Rows.Count, 5, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(103).Rows.Count - 1, 103, 5, kd)));
                kd.TableText(103, kd.ctl.Tables.GetItem(103).Rows.Count, 6, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(103).Rows.Count - 1, 103, 6, kd)));
                kd.TableText(103, kd.ctl.Tables.GetItem(103).Rows.Count, 7, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(103).Rows.Count - 1, 103, 7, kd)));
		    }
		    if (vTblID == 104)
		    {
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 3, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(104).Rows.Count - 1, 104, 3, kd)));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 4, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(104).Rows.Count - 1, 104, 4, kd)));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 5, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(104).Rows.Count - 1, 104, 5, kd)));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 6, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(104).Rows.Count - 1, 104, 6, kd)));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 7, Convert.ToString(this.GetKDValues(1, kd.ctl.Tables.GetItem(104).Rows.Count - 1, 104, 7, kd)));
		    }
		}

        /// <summary>
        /// Rows 1 to 4 of table 108 come from tblSchReduction through printtbldatasubNEW, which
        /// fills five columns. Row 5 is row 1 minus rows 2 to 4 in columns 3 to 6, and its column 7
        /// is its own column 6 minus column 4. Nothing is floored, so 100 − (80 + 30 + 0) gives
        /// −10.
        /// </summary>
        private void PrintSetoffClaimedSch4(string GrdType)
		{
			printtbldatasubNEW(1, 108, 1, GrdType);
			printtbldatasubNEW(2, 108, 2, GrdType);
			printtbldatasubNEW(3, 108, 3, GrdType);
			printtbldatasubNEW(4, 108, 4, GrdType);
		    kd.TableText(108, 5, 3, Convert.ToString(GetTxt(108, 1, 3) - (GetTxt(108, 2, 3) + this.GetTxt(108, 3, 3) + this.GetTxt(108, 4, 3))));
            kd.TableText(108, 5, 4, Convert.ToString(GetTxt(108, 1, 4) - (GetTxt(108, 2, 4) + this.GetTxt(108, 3, 4) + this.GetTxt(108, 4, 4))));
            kd.TableText(108, 5, 5, Convert.ToString(GetTxt(108, 1, 5) - (GetTxt(108, 2, 5) + this.GetTxt(108, 3, 5) + this.GetTxt(108, 4, 5))));
            kd.TableText(108, 5, 6, Convert.ToString(GetTxt(108, 1, 6) - (GetTxt(108, 2, 6) + this.GetTxt(108, 3, 6) + this.GetTxt(108, 4, 6))));
		    kd.TableText(108, 5, 7, Convert.ToString(this.GetTxt(108, 5, 6) - this.GetTxt(108, 5, 4)));
		}

        /// <summary>
        /// Sums cAmt1 and cAmt2 over stored rows 9, 10, 11, 12, 13 and 15 of GrdType into table 102
        /// row 12. Column 5 gets the second sum minus the first. IIF(ISNULL(...)) turns a sum over
        /// no rows into 0, so the subtraction receives numbers. Example: rows 9 and 10 with cAmt1
        /// 40 and 60 give 100 in column 3.
        /// </summary>
        private void Sum81(string GrdType)
        {
            DataTable dt = new DataTable();
            string strSql = "";
            strSql = "select IIF(ISNULL(Sum(cAmt1)),0,Sum(cAmt1)) as `A1`  ,IIF(ISNULL(Sum(cAmt2)),0,Sum(cAmt2)) as `A2` from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID In ('9','10','11','12','13','15') ";
            dt = od.setDataSet(strSql, "tblTableData");
            if (dt.Rows.Count != 0)
            {
                kd.TableText(102, 12, 3, dt.Rows[0][0].ToString());
                kd.TableText(102, 12, 4, dt.Rows[0][1].ToString());
                string diff = (Convert.ToDouble(dt.Rows[0][1]) - Convert.ToDouble(dt.Rows[0][0])).ToString();
                kd.TableText(102, 12, 5, diff);
            }
        }


        /// <summary>
        /// Table 102 rows 3 and 4 come from stored rows 1 and 2, and row 5 is row 3 minus row 4,
        /// not floored. Rows 6 to 14 are deductions, and row 15 is row 5 minus their sum, with
        /// column 5 as column 4 minus column 3.
        /// </summary>
        private void PrintNetTurnoverofSalesLiableSchedule4(string GrdType)
        {
            printtbldatasub(1, 102, 3, GrdType);
            printtbldatasub(2, 102, 4, GrdType);
            kd.TableText(102, 5, 3, Convert.ToString(GetTxt(102, 3, 3) - GetTxt(102, 4, 3)));
            kd.TableText(102, 5, 4, Convert.ToString(GetTxt(102, 3, 4) - GetTxt(102, 4, 4)));
            kd.TableText(102, 5, 5, Convert.ToString(GetTxt(102, 5, 4) - GetTxt(102, 5, 3)));
            printtbldatasub(4, 102, 6, GrdType);
            printtbldatasub(5, 102, 7, GrdType);
            printtbldatasub(6, 102, 8, GrdType);
            printtbldatasub(7, 102, 9, GrdType);
            printtbldatasub(8, 102, 10, GrdType);
            printtbldatasub(14, 102, 11, GrdType);
            // Row 12 must be written before row 15 below reads it.
            Sum81("NetTurnoverofSalesLiableSchedule4");
            printtbldatasub(16, 102, 13, GrdType);
            printtbldatasub(17, 102, 14, GrdType);
            kd.TableText(102, 15, 3, Convert.ToString(GetTxt(102, 5, 3) - (GetTxt(102, 6, 3) + this.GetTxt(102, 7, 3) + this.GetTxt(102, 8, 3) + this.GetTxt(102, 9, 3) + this.GetTxt(102, 10, 3) + this.GetTxt(102, 11, 3) + this.GetTxt(102, 12, 3) + this.GetTxt(102, 13, 3) + this.GetTxt(102, 14, 3))));
            kd.TableText(102, 15, 4, Convert.ToString(GetTxt(102, 5, 4) - (GetTxt(102, 6, 4) + this.GetTxt(102, 7, 4) + this.GetTxt(102, 8, 4) + this.GetTxt(102, 9, 4) + this.GetTxt(102, 10, 4) + this.GetTxt(102, 11, 4) + this.GetTxt(102, 12, 4) + this.GetTxt(102, 13, 4) + this.GetTxt(102, 14, 4))));
            kd.TableText(102, 15, 5, Convert.ToString(this.GetTxt(102, 15, 4) - this.GetTxt(102, 15, 3)));
            // Stored row 18 of the same grid goes to row 2 of table 105.
            printtbldatasub(18, 105, 2, GrdType);

        }

		/// <summary>
		/// Copies one tblSchReduction row into columns 3 to 6 of table row vRowID, and puts cAmt4
		/// minus cAmt2 in column 7. vTblRowid is the stored cRowID and vRowID is the table row.
		/// Only the first matching record is used, and with none the cells are left as they are.
		/// </summary>
		private void printtbldatasubNEW(int vTblRowid, int vTblid, int vRowID, string GrdType)
		{
		    DataTable dt = new DataTable();
			string strSql="";
	        strSql = "select cAmt1,cAmt2, cAmt3,cAmt4 from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'";
			dt = od.setDataSet(strSql, "tblSchReduction");  
			if (dt.Rows.Count != 0)
			{
				kd.TableText(vTblid, vRowID, 3, dt.Rows[0]["cAmt1"].ToString());
				kd.TableText(vTblid, vRowID, 4, dt.Rows[0]["cAmt2"].ToString());
				kd.TableText(vTblid, vRowID, 5, dt.Rows[0]["cAmt3"].ToString());
				kd.TableText(vTblid, vRowID, 6, dt.Rows[0]["cAmt4"].ToString());
				string diff = (Convert.ToDouble(dt.Rows[0]["cAmt4"]) - Convert.ToDouble(dt.Rows[0]["cAmt2"])).ToString();
				kd.TableText(vTblid, vRowID, 7, diff);
			}

		}
        /// <summary>
        /// Copies one tblTableData row into table row vRowID. cAmt1 goes to column 3, cAmt2 to
        /// column 4, and cAmt2 minus cAmt1 to column 5. Example: 100 and 130 give "30". vTblRowid
        /// is the stored cRowID and vRowID is the table row. With no match the row keeps whatever
        /// is already there.
        /// </summary>
        private void printtbldatasub(int vTblRowid, int vTblid, int vRowID, string GrdType)
		{
		    DataTable dt = new DataTable();
			string strSql="";
			strSql = "select cAmt1,cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'";
			dt = od.setDataSet(strSql, "tblTableData");  
			if (dt.Rows.Count != 0)
			{
				kd.TableText(vTblid, vRowID, 3, dt.Rows[0]["cAmt1"].ToString());
				kd.TableText(vTblid, vRowID, 4, dt.Rows[0]["cAmt2"].ToString());
				string diff = (Convert.ToDouble(dt.Rows[0]["cAmt2"]) - Convert.ToDouble(dt.Rows[0]["cAmt1"])).ToString();
				kd.TableText(vTblid, vRowID, 5, diff);
			}

		}
		/// <summary>
		/// Reads one cell as a number by asking kd.GetSum for the one-row range vRow to vRow in
		/// column vCol. The result is then passed through val.
		/// </summary>
		private double GetTxt(int Tblid, int vRow, int vCol)
		{
			return val(Convert.ToString((kd.GetSum(Tblid, vCol, vRow, vRow))));
		}
		/// <summary>
		/// Parses a leading number. An empty string gives 0. Otherwise characters are collected
		/// until the first one that is not a digit, '-' or '.', and only that prefix is converted.
		/// </summary>
		private double val(string vstr)
		{
			if (vstr == "")
			{
				return Convert.ToDouble("0" + vstr);
			}
			else
			{
				string cstr1 = "";
				char[] c1 = vstr.ToCharArray();
				for (int i = 0; i <= vstr.Length - 1; i++)
				{
					// Conversion stops here. "12.50%" gives 12.5, and "%5" gives 0 because nothing
					// was collected yet.
					if ((c1[i] < '0' || c1[i] > '9') && c1[i] != '-' && c1[i] != '.')
					{
						if (cstr1 == "")
						{
							return Convert.ToDouble("0" + cstr1);
						}
						else
						{
							return Convert.ToDouble(cstr1);
						}
					}
					cstr1 = cstr1 + vstr.Substring(i, 1);
				}
				return Convert.ToDouble(cstr1);
			}
		}
	}
}
