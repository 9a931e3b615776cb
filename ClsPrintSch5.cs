/*
 * Opens the Schedule5 template from the Reports folder under the startup path, then fills numbered
 * tables through kd with amounts read through od, filtered by clsCommon.vCodeNo, clsCommon.nFyear
 * and a table ID string. Each Print routine first copies stored rows in with printtbldatasub or
 * PrintSubTableRatePayData, then writes total rows by reading earlier values back through GetTxt
 * or kd.GetSum, so the rows a total reads must be written before that total. ClsPrintSchCommon
 * then fills the shared sections on the same kd, and kd.ShowWord runs last. val and ChkNegative
 * turn text back into numbers and clamp negative totals to "0".
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace ValraNex
{
	internal class ClsPrintSch5
	{
		/// <summary>
		/// Returns "0" when val reads the text as negative, and the text unchanged otherwise:
		/// "-250" becomes "0" and "250" stays "250". Only the total columns 3 and 4 pass through
		/// it; the column 5 differences do not, so they can be negative.
		/// </summary>
		string ChkNegative(string vstr) { if (val (vstr) < 0) return "0"; else return vstr; }

		/// <summary>
		/// Shared by every method: od runs each query, and kd takes every TableText write and
		/// GetSum read, so all steps of one PrintSch5 call work on the template opened there.
		/// </summary>
		clsDBConnection  od=new clsDBConnection ();
        GALNELIOWord.GALNELIOWord kd=new GALNELIOWord.GALNELIOWord();
		public void PrintSch5()
		{
            // The template is opened before any Print routine runs, and every later TableText and
            // GetSum call goes through this same kd.
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath + "\\Reports\\Schedule5.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
	
			// Each string is the cTableID that filters stored rows; the schedule tables are filled
			// before the common sections below.
			PrintNetTurnoverofSalesLiableSchedule5("NetTurnoverofSalesLiableSchedule5");
			PrintTableRatePayData("TaxPayableSchedule6");    
			PrintPurchaseEligible("PurchaseEligible");         
			PrintComputationOfTaxPayableSchedule5("ComputationOfTaxPayableSchedule5");                        
            // ClsPrintSchCommon is handed the same kd, so its writes go into the same opened
            // template.
            ClsPrintSchCommon odPrint = new ClsPrintSchCommon();
            odPrint.FillClientInfo(kd, 201);
            odPrint.PrintTBAmtPaidSch("TBAmtPaidSch5", 115, kd);
            odPrint.PrintTBRAOSch("TBRAOSch5", 117, kd);
            odPrint.PrintTBTDSSch("TBTDSSch5", 119, kd);
            odPrint.PrintTblBalanceSheet("DeterminationTOSch5", 120, kd);
            odPrint.PrintdataFromTblRateDataAnnexure1("Schedule5", "Annex1Sch5", 125, kd);
            odPrint.PrintdataFromTblRateDataAnnexure1("Schedule5", "Annex2Sch5", 127, kd);
            odPrint.PrintdataFromTblRateDataAnnexure1("Schedule5", "Annex3Sch5", 129, kd);
            odPrint.PrintdataFromTblRateDataAnnexure1("Schedule5", "Annex4Sch5", 131, kd);
            odPrint.PrintdataFromTblRateDataAnnexure1("Schedule5", "Annex5Sch5", 133, kd);

            odPrint.FillSignatoryInfo(kd, 100, 108, 109, 101, 103, 102, 104);

            // Called after every table and the signatory block have been written.
            kd.ShowWord();
		}

		/// <summary>
		/// Fills three tables. In table 109, rows 3-9 come from stored rows 1-7 and row 10 holds
		/// the totals. In table 111, rows 1-6 come from stored rows 8-13 and row 7 holds the
		/// totals. In table 113, rows 1-2 come from stored rows 14-15. Totals read cells back with
		/// GetTxt, so each total must follow the printtbldatasub calls that fill its rows.
		/// </summary>
		private void PrintComputationOfTaxPayableSchedule5(string GrdType)
		{
            printtbldatasub(1, 109, 3, GrdType);
            printtbldatasub(2, 109, 4, GrdType);
            printtbldatasub(3, 109, 5, GrdType);
            printtbldatasub(4, 109, 6, GrdType);
            printtbldatasub(5, 109, 7, GrdType);
            printtbldatasub(6, 109, 8, GrdType);
            printtbldatasub(7, 109, 9, GrdType);

            // Sums rows 3-9 and clamps the sum with ChkNegative: amounts 100, 200 and -400 sum to
            // -100, which is written as "0".
            kd.TableText(109, 10, 3, ChkNegative(Convert.ToString(GetTxt(109, 3, 3) + GetTxt(109, 4, 3) + GetTxt(109, 5, 3) + GetTxt(109, 6, 3) + GetTxt(109, 7, 3) + GetTxt(109, 8, 3) + GetTxt(109, 9, 3))));
            kd.TableText(109, 10, 4, ChkNegative(Convert.ToString(GetTxt(109, 3, 4) + GetTxt(109, 4, 4) + GetTxt(109, 5, 4) + GetTxt(109, 6, 4) + GetTxt(109, 7, 4) + GetTxt(109, 8, 4) + GetTxt(109, 9, 4))));

            // Column 5 is read from the clamped row 10 values written just above, not from the raw
            // sums, so those two lines must come first.
            kd.TableText(109, 10, 5, Convert.ToString(GetTxt(109, 10, 4) - GetTxt(109, 10, 3)));


            printtbldatasub(8, 111, 1, GrdType);
            printtbldatasub(9, 111, 2, GrdType);
            printtbldatasub(10, 111, 3, GrdType);
            printtbldatasub(11, 111, 4, GrdType);
            printtbldatasub(12, 111, 5, GrdType);
            printtbldatasub(13, 111, 6, GrdType);
            kd.TableText(111, 7, 3, ChkNegative(Convert.ToString(GetTxt(111, 1, 3) + GetTxt(111, 2, 3) + GetTxt(111, 3, 3) + GetTxt(111, 4, 3) + GetTxt(111, 5, 3) + GetTxt(111, 6, 3))));
            kd.TableText(111, 7, 4, ChkNegative(Convert.ToString(GetTxt(111, 1, 4) + GetTxt(111, 2, 4) + GetTxt(111, 3, 4) + GetTxt(111, 4, 4) + GetTxt(111, 5, 4) + GetTxt(111, 6, 4))));
            kd.TableText(111, 7, 5, Convert.ToString(GetTxt(111, 7, 4) - GetTxt(111, 7, 3)));

            printtbldatasub(14, 113, 1, GrdType);
            printtbldatasub(15, 113, 2, GrdType);
            // Rows 3 and 4 hold the two one-sided differences of rows 1 and 2, each clamped at
            // zero, so at most one is positive. With row 1 = 500 and row 2 = 800 in column 3, row
            // 3 gets "0" and row 4 gets "300".
            kd.TableText(113, 3, 3, ChkNegative(Convert.ToString(GetTxt(113, 1, 3) - GetTxt(113, 2, 3))));
            kd.TableText(113, 3, 4, ChkNegative(Convert.ToString(GetTxt(113, 1, 4) - GetTxt(113, 2, 4))));
            kd.TableText(113, 3, 5, Convert.ToString(GetTxt(113, 3, 4) - GetTxt(113, 3, 3)));
            kd.TableText(113, 4, 3, ChkNegative(Convert.ToString(GetTxt(113, 2, 3) - GetTxt(113, 1, 3))));
            kd.TableText(113, 4, 4, ChkNegative(Convert.ToString(GetTxt(113, 2, 4) - GetTxt(113, 1, 4))));
            kd.TableText(113, 4, 5, Convert.ToString(GetTxt(113, 4, 4) - GetTxt(113, 4, 3)));
		}
        

        /// <summary>
        /// Fills table 106. Rows 3-4 come from stored rows 1-2, and row 5 is their clamped
        /// difference. Rows 6-16 come from stored rows 3-13, and row 17 is row 5 less the sum of
        /// rows 6-16, clamped. Rows 18-20 come from stored rows 14-16 and feed no total here.
        /// </summary>
        private void PrintPurchaseEligible(string GrdType)
        {
            printtbldatasub(1, 106, 3, GrdType);
            printtbldatasub(2, 106, 4, GrdType);
            kd.TableText(106, 5, 3, ChkNegative(Convert.ToString(GetTxt(106, 3, 3) - GetTxt(106, 4, 3))));
            kd.TableText(106, 5, 4, ChkNegative(Convert.ToString(GetTxt(106, 3, 4) - GetTxt(106, 4, 4))));
            kd.TableText(106, 5, 5, Convert.ToString(GetTxt(106, 5, 4) - GetTxt(106, 5, 3)));

            printtbldatasub(3, 106, 6, GrdType);
            printtbldatasub(4, 106, 7, GrdType);
            printtbldatasub(5, 106, 8, GrdType);
            printtbldatasub(6, 106, 9, GrdType);
            printtbldatasub(7, 106, 10, GrdType);
            printtbldatasub(8, 106, 11, GrdType);
            printtbldatasub(9, 106, 12, GrdType);
            printtbldatasub(10, 106, 13, GrdType);
            printtbldatasub(11, 106, 14, GrdType);
            printtbldatasub(12, 106, 15, GrdType);
            printtbldatasub(13, 106, 16, GrdType);
            // Uses the clamped row 5 written above: with row 5 = 1000 and rows 6-16 summing to
            // 1200, the result is -200, which is written as "0".
            kd.TableText(106, 17, 3, ChkNegative(Convert.ToString(GetTxt(106, 5, 3) - (GetTxt(106, 6, 3)
                 + GetTxt(106, 7, 3) + GetTxt(106, 8, 3) + GetTxt(106, 9, 3) + GetTxt(106, 10, 3) + GetTxt(106, 11, 3) + GetTxt(106, 12, 3)
                 + GetTxt(106, 13, 3) + GetTxt(106, 14, 3) + GetTxt(106, 15, 3) + GetTxt(106, 16, 3)))));
            kd.TableText(106, 17, 4, ChkNegative(Convert.ToString(GetTxt(106, 5, 4) - (GetTxt(106, 6, 4)
                 + GetTxt(106, 7, 4) + GetTxt(106, 8, 4) + GetTxt(106, 9, 4) + GetTxt(106, 10, 4) + GetTxt(106, 11, 4) + GetTxt(106, 12, 4)
                 + GetTxt(106, 13, 4) + GetTxt(106, 14, 4) + GetTxt(106, 15, 4) + GetTxt(106, 16, 4)))));

            kd.TableText(106, 17, 5, Convert.ToString(GetTxt(106, 17, 4)- GetTxt(106, 17, 3)));

            printtbldatasub(14, 106, 18, GrdType);
            printtbldatasub(15, 106, 19, GrdType);
            printtbldatasub(16, 106, 20, GrdType);
        }


        /// <summary>
        /// Fills table 101 in the same pattern as table 106. Rows 3-4 come from stored rows 1-2,
        /// and row 5 is their clamped difference. Rows 6-18 come from stored rows 4-16, and row 19
        /// is row 5 less their sum, clamped at zero. Stored row 18 then goes to row 2 of table 104.
        /// </summary>
        private void PrintNetTurnoverofSalesLiableSchedule5(string GrdType)
        {

            printtbldatasub(1, 101, 3, GrdType);
            printtbldatasub(2, 101, 4, GrdType);
            kd.TableText(101, 5, 3, ChkNegative(Convert.ToString(GetTxt(101, 3, 3) - GetTxt(101, 4, 3))));
            kd.TableText(101, 5, 4, ChkNegative(Convert.ToString(GetTxt(101, 3, 4) - GetTxt(101, 4, 4))));
            kd.TableText(101, 5, 5, Convert.ToString(GetTxt(101, 5, 4) - GetTxt(101, 5, 3)));

            // Stored row N still lands in table row N + 2, with the sequence continuing at stored
            // row 4.
            printtbldatasub(4, 101, 6, GrdType);
            printtbldatasub(5, 101, 7, GrdType);
            printtbldatasub(6, 101, 8, GrdType);
            printtbldatasub(7, 101, 9, GrdType);
            printtbldatasub(8, 101, 10, GrdType);
            printtbldatasub(9, 101, 11, GrdType);
            printtbldatasub(10, 101, 12, GrdType);
            printtbldatasub(11, 101, 13, GrdType);
            printtbldatasub(12, 101, 14, GrdType);
            printtbldatasub(13, 101, 15, GrdType);
            printtbldatasub(14, 101, 16, GrdType);
            printtbldatasub(15, 101, 17, GrdType);
            printtbldatasub(16, 101, 18, GrdType);

            kd.TableText(101, 19, 3, ChkNegative(Convert.ToString(GetTxt(101, 5, 3) - (GetTxt(101, 6, 3) + GetTxt(101, 7, 3) + GetTxt(101, 8, 3) +
                 GetTxt(101, 9, 3) + GetTxt(101, 10, 3) + GetTxt(101, 11, 3) + GetTxt(101, 12, 3) + GetTxt(101, 13, 3) +
                 GetTxt(101, 14, 3) + GetTxt(101, 15, 3) + GetTxt(101, 16, 3) + GetTxt(101, 17, 3) + GetTxt(101, 18, 3)))));

            kd.TableText(101, 19, 4, ChkNegative(Convert.ToString(GetTxt(101, 5, 4) - (GetTxt(101, 6, 4) + GetTxt(101, 7, 4) + GetTxt(101, 8, 4) +
                 GetTxt(101, 9, 4) + GetTxt(101, 10, 4) + GetTxt(101, 11, 4) + GetTxt(101, 12, 4) + GetTxt(101, 13, 4) +
                 GetTxt(101, 14, 4) + GetTxt(101, 15, 4) + GetTxt(101, 16, 4) + GetTxt(101, 17, 4) + GetTxt(101, 18, 4)))));

            kd.TableText(101, 19, 5, Convert.ToString(GetTxt(101, 19, 4) - GetTxt(101, 19, 3)));


            printtbldatasub(18, 104, 2, GrdType);
        }

		/// <summary>
		/// Looks up the first tblTableData row that matches the current code number, financial
		/// year, table ID and row ID. It writes cAmt1 to column 3, cAmt2 to column 4 and cAmt2
		/// minus cAmt1 to column 5 of row vRowID in table vTblid. When no row matches, nothing is
		/// written and the template cells are left as they are.
		/// </summary>
		private void printtbldatasub(int vTblRowid,int vTblid,int vRowID,string GrdType)
		{
			DataTable tblPrint=new DataTable();
             tblPrint = od.setDataSet("select cAmt1,cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'", "tblTableData");
			string vstr="";
			if(tblPrint.Rows.Count !=0)
			{
				kd.TableText(vTblid,vRowID,3 ,tblPrint.Rows[0]["cAmt1"].ToString());
				kd.TableText(vTblid,vRowID,4 ,tblPrint.Rows[0]["cAmt2"].ToString());
				// With cAmt1 = 1200 and cAmt2 = 1500, "300" is written; a decrease gives a
				// negative value, which is not clamped here.
				vstr=(Convert.ToDouble(tblPrint.Rows[0]["cAmt2"])-Convert.ToDouble(tblPrint.Rows[0]["cAmt1"])).ToString();
				kd.TableText(vTblid,vRowID,5 ,vstr);
			}
		}
		/// <summary>
		/// Fills table 103 in three blocks. Stored rows 1-18 go to rows 4-21, with row 22 totalling
		/// columns 4-8. Stored rows 20-22 go to rows 23-25, with row 26 totals. Stored rows 24-25
		/// go to rows 27-28, with row 29 totals. Row 30 adds rows 22, 26 and 29 in each column.
		/// </summary>
		private void PrintTableRatePayData(string GrdType)
		{
			PrintSubTableRatePayData(GrdType,1,4);
			PrintSubTableRatePayData(GrdType,2,5);
			PrintSubTableRatePayData(GrdType,3,6);
			PrintSubTableRatePayData(GrdType,4,7);
			PrintSubTableRatePayData(GrdType,5,8);
			PrintSubTableRatePayData(GrdType,6,9);
			PrintSubTableRatePayData(GrdType,7,10);
			PrintSubTableRatePayData(GrdType,8,11);
			PrintSubTableRatePayData(GrdType,9,12);
			PrintSubTableRatePayData(GrdType,10,13);
			PrintSubTableRatePayData(GrdType,11,14);
			PrintSubTableRatePayData(GrdType,12,15);
			PrintSubTableRatePayData(GrdType,13,16);
			PrintSubTableRatePayData(GrdType,14,17);
			PrintSubTableRatePayData(GrdType,15,18);
			PrintSubTableRatePayData(GrdType,16,19);
			PrintSubTableRatePayData(GrdType,17,20);
			PrintSubTableRatePayData(GrdType,18,21);

            // GetSum takes the column and then the first and last row, so (103, 4, 4, 21) spans
            // rows 4 through 21 of column 4. GetTxt relies on the same argument order with a
            // one-row range.
            kd.TableText(103, 22, 4, Convert.ToString(kd.GetSum(103, 4, 4, 21)));
			kd.TableText(103,22,5,Convert.ToString(kd.GetSum(103,5,4,21)));
			kd.TableText(103,22,6,Convert.ToString(kd.GetSum(103,6,4,21)));
			kd.TableText(103,22,7,Convert.ToString(kd.GetSum(103,7,4,21)));
			kd.TableText(103,22,8,Convert.ToString(kd.GetSum(103,8,4,21)));

			PrintSubTableRatePayData(GrdType,20,23);
			PrintSubTableRatePayData(GrdType,21,24);
			PrintSubTableRatePayData(GrdType,22,25);
            kd.TableText(103, 26, 4, Convert.ToString(kd.GetSum(103, 4, 23, 25)));
			kd.TableText(103,26,5,Convert.ToString(kd.GetSum(103,5,23,25)));
			kd.TableText(103,26,6,Convert.ToString(kd.GetSum(103,6,23,25)));
			kd.TableText(103,26,7,Convert.ToString(kd.GetSum(103,7,23,25)));
			kd.TableText(103,26,8,Convert.ToString(kd.GetSum(103,8,23,25)));

			PrintSubTableRatePayData(GrdType,24,27);
			PrintSubTableRatePayData(GrdType,25,28);
            kd.TableText(103, 29, 4, Convert.ToString(kd.GetSum(103, 4, 27, 28)));
			kd.TableText(103,29,5,Convert.ToString(kd.GetSum(103,5,27,28)));
			kd.TableText(103,29,6,Convert.ToString(kd.GetSum(103,6,27,28)));
			kd.TableText(103,29,7,Convert.ToString(kd.GetSum(103,7,27,28)));
			kd.TableText(103,29,8,Convert.ToString(kd.GetSum(103,8,27,28)));

			// Each block total is read back as a one-row range, so rows 22, 26 and 29 must be
			// written before these lines.
			kd.TableText(103,30,4,Convert.ToString(kd.GetSum(103,4,22,22)+kd.GetSum(103,4,26,26)+kd.GetSum(103,4,29,29)));
			kd.TableText(103,30,5,Convert.ToString(kd.GetSum(103,5,22,22)+kd.GetSum(103,5,26,26)+kd.GetSum(103,5,29,29)));
			kd.TableText(103,30,6,Convert.ToString(kd.GetSum(103,6,22,22)+kd.GetSum(103,6,26,26)+kd.GetSum(103,6,29,29)));
			kd.TableText(103,30,7,Convert.ToString(kd.GetSum(103,7,22,22)+kd.GetSum(103,7,26,26)+kd.GetSum(103,7,29,29)));
			kd.TableText(103,30,8,Convert.ToString(kd.GetSum(103,8,22,22)+kd.GetSum(103,8,26,26)+kd.GetSum(103,8,29,29)));
		}

		/// <summary>
		/// Copies the first matching tblTableTaxPayData row into row vRptRowID of table 103: cRate
		/// to column 3, cAmt1 through cAmt4 to columns 4-7, and cAmt4 minus cAmt2 to column 8. With
		/// no match, the row is left unchanged.
		/// </summary>
		private void PrintSubTableRatePayData(string GrdType,int vRowID,int vRptRowID)
		{
			DataTable tblPrint=new DataTable();

            string strQry = "select * from tblTableTaxPayData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vRowID + "'";

            tblPrint = od.setDataSet(strQry, "tblTableTaxPayData");
			if(tblPrint.Rows.Count >0)
			{
				// For the listed report rows, column 3 keeps whatever the template holds, while
				// their amounts are still written.
				if(vRptRowID!=6 && vRptRowID!=8 && vRptRowID!=10 && vRptRowID!=16 && vRptRowID!=18 && vRptRowID!=20 && vRptRowID!=21 && vRptRowID!=23 
				  && vRptRowID!=24 && vRptRowID!=25 && vRptRowID!=27 && vRptRowID!=28) kd.TableText(103,vRptRowID,3,tblPrint.Rows[0]["cRate"].ToString());
				kd.TableText(103,vRptRowID,4,tblPrint.Rows[0]["cAmt1"].ToString());
				kd.TableText(103,vRptRowID,5,tblPrint.Rows[0]["cAmt2"].ToString());
				kd.TableText(103,vRptRowID,6,tblPrint.Rows[0]["cAmt3"].ToString());
				kd.TableText(103,vRptRowID,7,tblPrint.Rows[0]["cAmt4"].ToString());
				// With cAmt2 = 400 and cAmt4 = 550, column 8 gets 150; the result may be negative.
				kd.TableText(103,vRptRowID,8,Convert.ToString(Convert.ToDouble(tblPrint.Rows[0]["cAmt4"])-Convert.ToDouble(tblPrint.Rows[0]["cAmt2"])));
			}
		}

		/// <summary>
		/// Calls GetSum with vRow as both ends of the row range, then passes the result through
		/// text to val. Text that val cannot read as a number comes back as 0 or as its leading
		/// numeric part.
		/// </summary>
		private double GetTxt(int Tblid,int vRow,int vCol)
		{
            return val(Convert.ToString(kd.GetSum(Tblid, vCol, vRow, vRow)));
		}

		/// <summary>
		/// Parses only the leading run of digits, minus signs and dots. "12.5 Rs" gives 12.5,
		/// "1,200" stops at the comma and gives 1, and text that starts with another character,
		/// such as "abc", gives 0.
		/// </summary>
		private double val(string vstr)
		{
			if(vstr=="" )
			{
			// Prefixing "0" makes the empty string parse as 0 instead of throwing.
			return Convert.ToDouble("0" + vstr);
			}
			else
			{
				string vRetstr="";
				char[] vct=vstr.ToCharArray();
				for(int i=0;i<=vstr.Length-1;i++)
				{
					// The first character that is not a digit, '-' or '.' ends the scan, and
					// everything after it is ignored.
					if(!(((vct[i]>='0' && vct[i]<='9') || vct[i]=='-' || vct[i]=='.')))
					{
						if(vRetstr=="" )
						{
							// No character has been collected yet, so "0" is parsed and 0 is
							// returned.
							return Convert.ToDouble("0" + vRetstr);
						}
						else
						{
							return Convert.ToDouble(vRetstr);
						}
					}
					vRetstr=vRetstr + vstr.Substring(i,1);
				}
				// Reached only when every character was accepted, so the whole string is parsed.
				return Convert.ToDouble(vRetstr);

			}
		}
	}

}
