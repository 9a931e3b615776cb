/*
 * Builds the Schedule 3 report in a word-processor template held by kd. It opens the template,
 * then fills numbered tables with amounts read from tblTableData and tblTableRateData for the
 * current clsCommon.vCodeNo and clsCommon.nFyear. Derived rows are computed by reading back cells
 * already written, through GetTxt, so the section order in PrintSch3 matters: later sections read
 * totals that earlier ones place in the document. In most rows columns 3 and 4 hold the two
 * amounts and column 5 their difference. Shared helpers then add client, annexure and signatory
 * data before the document is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TXTextControl;

namespace ValraNex
{
	/// <summary>
	/// THIS CODE FILE INCLUDES PRINTING OF AUDIT SCHEDULE 3
	/// </summary>
	class ClsPrintSch3
	{
		/// <summary>
		/// Database helper; its setDataSet runs a query string and returns the resulting DataTable.
		/// </summary>
		clsDBConnection od = new clsDBConnection();
		/// <summary>
		/// The open report document that every method writes to and reads back from, so PrintSch3
		/// must open the template before any section runs.
		/// </summary>
		KDKWord.KDKWord kd = new KDKWord.KDKWord();

		/// <summary>
		/// Turns a negative amount into "0" and returns anything else unchanged, testing the sign
		/// with val; for example "-250" becomes "0" and "300" stays "300". The column 5 differences
		/// are written without it, so they can be negative.
		/// </summary>
		private string ChkNegative(string vstr)
		{
			if(val(vstr) < 0)
				return "0";
			else
				return vstr ;
		}

		public void PrintSch3()
		{

			kd.SetReg(clsCommon.IsRegister.ToString());
			// The template is loaded from the Reports folder under the application's startup path;
			// every TableText call below depends on it being open.
			kd.FileOpen(Application.StartupPath + "\\Reports\\Schedule3.BRAVETIX");

			kd.SetCaption("MVAT", Program.MdiObj.Icon);

			// Table 101 is filled first because the 96F section reads its row 26, and 96G must run
			// before 96F because 96F also reads table 103 row 7.
			PrintNetTurnoverofSalesLiableSchedule3("NetTurnoverofSalesLiableSchedule3");
			PrintComputationofNetTurnover96G("ComputationofNetTurnover96G");
			PrintComputationofNetTurnover96F("ComputationofNetTurnover96F");
			PrintTaxPayableSchedule3("TaxPayableSchedule3");
			PrintTurnoverofPurchaseSchedule3("TurnoverofPurchaseSchedule3");	
			// Runs after the purchase section and fills tables 111, 113 and 115; table 115 only
			// compares totals from the other two.
			PrintComputationOfTaxPayableSchedule3("ComputationOfTaxPayableSchedule3");

			ClsPrintSchCommon obj= new ClsPrintSchCommon();
			
			// The integers passed to these shared helpers are table numbers in the template, and
			// each helper receives kd so it writes into the same document.
			obj.FillClientInfo(kd,201);//vTableid

			obj.PrintTBAmtPaidSch("TBAmtPaidSch3",117,kd);
			obj.PrintTBRAOSch("TBRAOSch3",119,kd);
			obj.PrintTBTDSSch("TBTDSSch3",121,kd);
			obj.PrintTblBalanceSheet("DeterminationTOSch3",122,kd);
			obj.PrintdataFromTblRateDataAnnexure1("Schedule3","Annex1Sch3",125,kd);
			obj.PrintdataFromTblRateDataAnnexure1("Schedule3","Annex2Sch3",127,kd);
			obj.PrintdataFromTblRateDataAnnexure1("Schedule3","Annex3Sch3",129,kd);
			obj.PrintdataFromTblRateDataAnnexure1("Schedule3","Annex4Sch3",131,kd);
			obj.PrintdataFromTblRateDataAnnexure1("Schedule3","Annex5Sch3",133,kd);
			obj.setoffanex1("Schedule3",135,kd);

			obj.FillSignatoryInfo(kd,101,102,107,103,106,104,100);

			
			// Shows the finished document only after every table has been written.
			kd.ShowWord();
			
		}

		/// <summary>
		/// Fills table 111 from NetTaxPayable4Aa and grid rows 1–7, and table 113 from
		/// PointP1value, grid rows 20–22, sales-liable row 22 and grid row 24. It then builds table
		/// 115 from the totals of both tables.
		/// </summary>
		private void PrintComputationOfTaxPayableSchedule3(string GrdType)
		{
			ClsPrintSchCommon obj= new ClsPrintSchCommon();
			double vamt=0;
			double vamt1=0;
			
			obj.NetTaxPayable4Aa(ref vamt,ref vamt1,"Schedule3");
			kd.TableText(111,1,3,Convert.ToString(vamt));
			kd.TableText(111,1,4,Convert.ToString(vamt1));
			kd.TableText(111,1,5,Convert.ToString(vamt1 - vamt));
			
			printtbldatasub(1,111,3,GrdType);
			printtbldatasub(2,111,4,GrdType);
			printtbldatasub(3,111,5,GrdType);
			printtbldatasub(4,111,6,GrdType);
			printtbldatasub(5,111,7,GrdType);
			printtbldatasub(6,111,8,GrdType);
			printtbldatasub(7,111,9,GrdType);

			// Row 10 adds rows 3 to 9 of the same column and floors the result at zero; for
			// example 100 and -300 with the rest empty give -200, which is written as "0".
			kd.TableText(111,10,3,ChkNegative(Convert.ToString(GetTxt(111,3,3) + GetTxt(111,4,3)+ GetTxt(111,5,3) + GetTxt(111,6,3) + GetTxt(111,7,3)+ GetTxt(111,8,3) + GetTxt(111,9,3))));
			kd.TableText(111,10,4,ChkNegative(Convert.ToString(GetTxt(111,3,4) + GetTxt(111,4,4)+ GetTxt(111,5,4) + GetTxt(111,6,4) + GetTxt(111,7,4)+ GetTxt(111,8,4) + GetTxt(111,9,4))));
			// The column 5 total is the difference of the two floored totals, read back from the
			// cells just written.
			kd.TableText(111,10,5,Convert.ToString(GetTxt(111,10,4) - GetTxt(111,10,3)));
			
			obj.PointP1value("TaxPayableSchedule3",ref vamt,ref vamt1);
			kd.TableText(113,1,3,Convert.ToString(vamt));
			kd.TableText(113,1,4,Convert.ToString(vamt1));
			kd.TableText(113,1,5,Convert.ToString(vamt1 - vamt));
			printtbldatasub(20,113,2,GrdType);
			printtbldatasub(21,113,3,GrdType);
			printtbldatasub(22,113,4,GrdType);			

			// Row 5 of table 113 takes row "22" of the sales-liable grid rather than this grid.
			obj.ValueFromTblTableData("22","NetTurnoverofSalesLiableSchedule3",ref vamt,ref vamt1);
			kd.TableText(113,5,3,Convert.ToString(vamt));
			kd.TableText(113,5,4,Convert.ToString(vamt1));
			kd.TableText(113,5,5,Convert.ToString(vamt1 - vamt));
			
			printtbldatasub(24,113,6,GrdType);

			// Row 7 adds rows 1 to 6 of table 113, floored at zero.
			kd.TableText(113,7,3,ChkNegative(Convert.ToString(GetTxt(113,1,3) + GetTxt(113,2,3)+ GetTxt(113,3,3) + GetTxt(113,4,3) + GetTxt(113,5,3)+ GetTxt(113,6,3)  )) );
			kd.TableText(113,7,4,ChkNegative(Convert.ToString(GetTxt(113,1,4) + GetTxt(113,2,4)+ GetTxt(113,3,4) + GetTxt(113,4,4) + GetTxt(113,5,4)+ GetTxt(113,6,4)  )) );
			kd.TableText(113,7,5,Convert.ToString(GetTxt(113,7,4)- GetTxt(113,7,3)));
			
			// Table 115 compares 113 row 5 with 111 row 10. Row 3 keeps the excess of the first
			// over the second and row 4 the reverse, both floored, so at most one of them is
			// positive. For example, 500 against 200 gives row 3 = 300 and row 4 = "0".
			kd.TableText(115,1,3,Convert.ToString(GetTxt(113,5,3)));
			kd.TableText(115,1,4,Convert.ToString(GetTxt(113,5,4)));
			kd.TableText(115,1,5,Convert.ToString(GetTxt(113,5,5)));

			kd.TableText(115,2,3,Convert.ToString(GetTxt(111,10,3)));
			kd.TableText(115,2,4,Convert.ToString(GetTxt(111,10,4)));
			kd.TableText(115,2,5,Convert.ToString(GetTxt(111,10,5)));

			kd.TableText(115,3,3,ChkNegative(Convert.ToString(GetTxt(115,1,3) - GetTxt(115,2,3))));
			kd.TableText(115,3,4,ChkNegative(Convert.ToString(GetTxt(115,1,4) - GetTxt(115,2,4))));
			kd.TableText(115,3,5,Convert.ToString(GetTxt(115,3,4) - GetTxt(115,3,3)));

			kd.TableText(115,4,3,ChkNegative(Convert.ToString(GetTxt(115,2,3) - GetTxt(115,1,3))));
			kd.TableText(115,4,4,ChkNegative(Convert.ToString(GetTxt(115,2,4) - GetTxt(115,1,4))));
			kd.TableText(115,4,5,Convert.ToString(GetTxt(115,4,4) - GetTxt(115,4,3)));

		}
		
		/// <summary>
		/// Fills purchase table 109. Row 5 is row 3 minus row 4, and row 17 is row 5 minus the
		/// deductions in rows 6–16, both floored. Rows 18–20 take annexure totals.
		/// </summary>
		private void PrintTurnoverofPurchaseSchedule3(string GrdType)
		{
			printtbldatasub(1,109,3,GrdType);
			printtbldatasub(2,109,4,GrdType);
			kd.TableText(109,5,3,ChkNegative(Convert.ToString(GetTxt(109,3,3) -GetTxt(109,4,3))));
			kd.TableText(109,5,4,ChkNegative(Convert.ToString(GetTxt(109,3,4) -GetTxt(109,4,4))));
			kd.TableText(109,5,5,Convert.ToString(GetTxt(109,5,4) - GetTxt(109,5,3)));

			printtbldatasub(4,109,6,GrdType);
			printtbldatasub(5,109,7,GrdType);
			printtbldatasub(6,109,8,GrdType);
			printtbldatasub(7,109,9,GrdType);
			printtbldatasub(8,109,10,GrdType);
			printtbldatasub(9,109,11,GrdType);
			printtbldatasub(10,109,12,GrdType);
			printtbldatasub(11,109,13,GrdType);
			printtbldatasub(12,109,14,GrdType);
			printtbldatasub(13,109,15,GrdType);
			printtbldatasub(14,109,16,GrdType);

			kd.TableText(109,17,3,ChkNegative(Convert.ToString(GetTxt(109,5,3) - (GetTxt(109,6,3) +GetTxt(109,7,3) +GetTxt(109,8,3) +GetTxt(109,9,3) +GetTxt(109,10,3) +GetTxt(109,11,3)+GetTxt(109,12,3)+GetTxt(109,13,3)+GetTxt(109,14,3)+GetTxt(109,15,3)+GetTxt(109,16,3)))));
			kd.TableText(109,17,4,ChkNegative(Convert.ToString(GetTxt(109,5,4) - (GetTxt(109,6,4) +GetTxt(109,7,4) +GetTxt(109,8,4) +GetTxt(109,9,4) +GetTxt(109,10,4) +GetTxt(109,11,4)+GetTxt(109,12,4)+GetTxt(109,13,4)+GetTxt(109,14,4)+GetTxt(109,15,4)+GetTxt(109,16,4)))));
			kd.TableText(109,17,5,Convert.ToString(GetTxt(109,17,4) - GetTxt(109,17,3)));

			ClsPrintSchCommon obj= new ClsPrintSchCommon();
			double vamt=0;
			double vamt1=0;
				
			// vamt and vamt1 are reused for each annexure; PointP1value overwrites them through
			// ref before each row is written. Annex3 goes to row 18, Annex5 to row 19 and Annex4
			// to row 20.
			obj.PointP1value("Annex3Sch3",ref vamt,ref vamt1);
			kd.TableText(109,18,3,Convert.ToString(vamt));
			kd.TableText(109,18,4,Convert.ToString(vamt1));
			kd.TableText(109,18,5,Convert.ToString( vamt1 - vamt));


			obj.PointP1value("Annex5Sch3",ref vamt,ref vamt1);

			kd.TableText(109,19,3,Convert.ToString(vamt));
			kd.TableText(109,19,4,Convert.ToString(vamt1));
			kd.TableText(109,19,5,Convert.ToString( vamt1 - vamt ));

			obj.PointP1value("Annex4Sch3",ref vamt,ref vamt1);

			kd.TableText(109,20,3,Convert.ToString(vamt));
			kd.TableText(109,20,4,Convert.ToString(vamt1));
			kd.TableText(109,20,5,Convert.ToString( vamt1 - vamt));

		}
		/// <summary>
		/// Fills rate table 107. Template rows 4, 5 and 6 are reserved for the 12.5, 8 and 4 rates,
		/// and other rates start at row 7. Each row gets the rate with "%" in column 2, camt1–camt4
		/// in columns 3–6, and camt4 minus camt2 in column 7.
		/// </summary>
		private void PrintTaxPayableSchedule3(string GrdType)
		{
			DataTable dt = new DataTable();
			string lQry="";

			//first row (12.5)
			lQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +" and cTableID='" + GrdType + "' and cRate=12.5";
			dt = od.setDataSet(lQry,"tblTableData");
			// When no record exists for a rate, its template row keeps whatever the template
			// holds; if several records match, only the first is used.
			if(dt.Rows.Count > 0)
			{
				kd.TableText(107,4,2,Convert.ToString(dt.Rows[0]["cRate"])+"%");
				kd.TableText(107,4,3,Convert.ToString(dt.Rows[0]["camt1"]));
				kd.TableText(107,4,4,Convert.ToString(dt.Rows[0]["camt2"]));
				kd.TableText(107,4,5,Convert.ToString(dt.Rows[0]["camt3"]));
				kd.TableText(107,4,6,Convert.ToString(dt.Rows[0]["camt4"]));
				kd.TableText(107,4,7,Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
			}
			//Second rate (8)
			lQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +" and cTableID='" + GrdType + "' and cRate=8";
			dt = od.setDataSet(lQry,"tblTableData");
			if(dt.Rows.Count > 0)
			{
				kd.TableText(107,5,2,Convert.ToString(dt.Rows[0]["cRate"])+"%");
				kd.TableText(107,5,3,Convert.ToString(dt.Rows[0]["camt1"]));
				kd.TableText(107,5,4,Convert.ToString(dt.Rows[0]["camt2"]));
				kd.TableText(107,5,5,Convert.ToString(dt.Rows[0]["camt3"]));
				kd.TableText(107,5,6,Convert.ToString(dt.Rows[0]["camt4"]));
				kd.TableText(107,5,7,Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
			}
			//Third rate (4)
			lQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +" and cTableID='" + GrdType + "' and cRate=4";
			dt = od.setDataSet(lQry,"tblTableData");
			if(dt.Rows.Count > 0)
			{
				kd.TableText(107,6,2,Convert.ToString(dt.Rows[0]["cRate"])+"%");
				kd.TableText(107,6,3,Convert.ToString(dt.Rows[0]["camt1"]));
				kd.TableText(107,6,4,Convert.ToString(dt.Rows[0]["camt2"]));
				kd.TableText(107,6,5,Convert.ToString(dt.Rows[0]["camt3"]));
				kd.TableText(107,6,6,Convert.ToString(dt.Rows[0]["camt4"]));
				kd.TableText(107,6,7,Convert.ToString(Convert.ToDouble(dt.Rows[0]["camt4"]) - Convert.ToDouble(dt.Rows[0]["camt2"])));
			}
			//remaining rate
			lQry = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +" and cTableID='" + GrdType + "' and cRate<>12.5 and cRate<>8 and cRate<>4";
			// Reads every rate other than the three fixed ones, in the order the query returns
			// them.
			dt = od.setDataSet(lQry,"tblTableRateData");
			int i=0;
			for(i=0;i<dt.Rows.Count;i++)
			{
				// The template provides three rows, 7–9, for other rates. From the fourth such
				// rate on, the selection moves to the previous filled row (i+6) and one row is
				// added after it before row i+7 is written; for example i=3 adds row 10. Column 1
				// numbers these rows from 4.
				if(i >= 3)
				{
					kd.ctl.Selection.Start=((TableBaseCollection)kd.ctl.Tables).GetItem(107).Cells.GetItem((i+6),7).Start;
					((TableBaseCollection)kd.ctl.Tables).GetItem(107).Rows.Add(TableAddPosition.After, 1);
				}

				kd.TableText(107, i+7,1,Convert.ToString(i+4));
				kd.TableText(107, i+7,2,Convert.ToString(dt.Rows[i]["cRate"])+"%");
				kd.TableText(107, i+7,3,Convert.ToString(dt.Rows[i]["camt1"]));
				kd.TableText(107, i+7,4,Convert.ToString(dt.Rows[i]["camt2"]));
				kd.TableText(107, i+7,5,Convert.ToString(dt.Rows[i]["camt3"]));
				kd.TableText(107, i+7,6,Convert.ToString(dt.Rows[i]["camt4"]));	
				kd.TableText(107,i+7,7,Convert.ToString(Convert.ToDouble(dt.Rows[i]["camt4"]) - Convert.ToDouble(dt.Rows[i]["camt2"])));
			}
			//Total
			lQry = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +" and cTableID='" + GrdType + "'";
			dt = od.setDataSet(lQry,"tblTableRateData");
			if(dt.Rows.Count > 0)
			{
				// The total goes into the last row of table 107, which is counted after any
				// inserted rows. An aggregate over no records still returns one row of nulls, so
				// the cells are then written as empty strings.
				kd.TableText(107,((TablePartCollection)((TableBaseCollection)kd.ctl.Tables).GetItem(107).Rows).Count ,3,Convert.ToString(dt.Rows[0][0]));
				kd.TableText(107,((TablePartCollection)((TableBaseCollection)kd.ctl.Tables).GetItem(107).Rows).Count ,4,Convert.ToString(dt.Rows[0][1]));
				kd.TableText(107,((TablePartCollection)((TableBaseCollection)kd.ctl.Tables).GetItem(107).Rows).Count ,5,Convert.ToString(dt.Rows[0][2]));
				kd.TableText(107,((TablePartCollection)((TableBaseCollection)kd.ctl.Tables).GetItem(107).Rows).Count ,6,Convert.ToString(dt.Rows[0][3]));
				kd.TableText(107,((TablePartCollection)((TableBaseCollection)kd.ctl.Tables).GetItem(107).Rows).Count ,7,Convert.ToString(dt.Rows[0]["diff"]));
			}
		}

		/// <summary>
		/// Row 3 of table 103 comes from sales-liable row "5" with the two amounts swapped: column
		/// 3 gets the second value and column 4 the first, while column 5 is still second minus
		/// first. Row 7 is row 3 minus rows 4–6, floored.
		/// </summary>
		private void PrintComputationofNetTurnover96G(string GrdType)
		{
			ClsPrintSchCommon obj= new ClsPrintSchCommon();
			double vamt=0;
			double vamt1=0;
				
			obj.ValueFromTblTableData("5","NetTurnoverofSalesLiableSchedule3",ref vamt,ref vamt1);

			kd.TableText(103,3,3,Convert.ToString(vamt1));
			kd.TableText(103,3,4,Convert.ToString(vamt));
			kd.TableText(103,3,5,Convert.ToString(vamt1 - vamt));

			printtbldatasub(2,103,4,GrdType);
			printtbldatasub(3,103,5,GrdType);
			printtbldatasub(4,103,6,GrdType);

			kd.TableText(103,7,3,ChkNegative(Convert.ToString(GetTxt(103,3,3) - (GetTxt(103,4,3)+GetTxt(103,5,3)+GetTxt(103,6,3)))));
			kd.TableText(103,7,4,ChkNegative(Convert.ToString(GetTxt(103,3,4) - (GetTxt(103,4,4)+GetTxt(103,5,4)+GetTxt(103,6,4)))));
			kd.TableText(103,7,5,Convert.ToString(GetTxt(103,7,4) - GetTxt(103,7,3)));
		}
		
		/// <summary>
		/// Row 5 is row 3 minus row 4, floored. Row 6 then adds table 101 row 26, table 103 row 7
		/// and this row 5, so both earlier sections must already have run.
		/// </summary>
		private void PrintComputationofNetTurnover96F(string GrdType)
		{
			ClsPrintSchCommon obj= new ClsPrintSchCommon();
			double vamt=0;
			double vamt1=0;
				
			obj.ValueFromTblTableData("6","NetTurnoverofSalesLiableSchedule3",ref vamt,ref vamt1);

			kd.TableText(105,3,3,Convert.ToString(vamt1));
			kd.TableText(105,3,4,Convert.ToString(vamt));
			kd.TableText(105,3,5,Convert.ToString(vamt1 - vamt));

			printtbldatasub(2,105,4,GrdType);

			kd.TableText(105,5,3,ChkNegative(Convert.ToString(GetTxt(105,3,3) - GetTxt(105,4,3))));
			kd.TableText(105,5,4,ChkNegative(Convert.ToString(GetTxt(105,3,4) - GetTxt(105,4,4))));
			kd.TableText(105,5,5,Convert.ToString(GetTxt(105,5,4) - GetTxt(105,5,3)));

			kd.TableText(105,6,3,ChkNegative(Convert.ToString(GetTxt(101,26,3) + GetTxt(103,7,3)+GetTxt(105,5,3))));
			kd.TableText(105,6,4,ChkNegative(Convert.ToString(GetTxt(101,26,4) + GetTxt(103,7,4)+GetTxt(105,5,4))));
			kd.TableText(105,6,5,Convert.ToString(GetTxt(105,6,4) - GetTxt(105,6,3)));

		}
		
		/// <summary>
		/// Builds table 101 as a chain of floored subtractions: row 5 = 3 − 4, row 7 = 5 − 6, row
		/// 10 = 7 − (8 + 9), and row 26 = 10 minus rows 11–25. Grid rows 7–21 map to template rows
		/// 11–25.
		/// </summary>
		private void PrintNetTurnoverofSalesLiableSchedule3(string GrdType)
		{
			printtbldatasub(1,101,3,GrdType);
			printtbldatasub(2,101,4,GrdType);
			kd.TableText(101,5,3,ChkNegative(Convert.ToString(GetTxt(101,3,3)-GetTxt(101,4,3))));
			kd.TableText(101,5,4,ChkNegative(Convert.ToString(GetTxt(101,3,4)-GetTxt(101,4,4))));
			kd.TableText(101,5,5,Convert.ToString(GetTxt(101,5,4) - GetTxt(101,5,3)));

			printtbldatasub(3,101,6,GrdType);
			kd.TableText(101,7,3,ChkNegative(Convert.ToString(GetTxt(101,5,3)-GetTxt(101,6,3))));
			kd.TableText(101,7,4,ChkNegative(Convert.ToString(GetTxt(101,5,4)-GetTxt(101,6,4))));
			kd.TableText(101,7,5,Convert.ToString(GetTxt(101,7,4) - GetTxt(101,7,3)));

			printtbldatasub(5,101,8,GrdType);
			printtbldatasub(6,101,9,GrdType);
			kd.TableText(101,10,3,ChkNegative(Convert.ToString(GetTxt(101,7,3)- (GetTxt(101,8,3)+GetTxt(101,9,3)))));
			kd.TableText(101,10,4,ChkNegative(Convert.ToString(GetTxt(101,7,4)- (GetTxt(101,8,4)+GetTxt(101,9,4)))));
			kd.TableText(101,10,5,Convert.ToString(GetTxt(101,10,4) - GetTxt(101,10,3)));

			printtbldatasub(7,101,11,GrdType);
			printtbldatasub(8,101,12,GrdType);
			printtbldatasub(9,101,13,GrdType);
			printtbldatasub(10,101,14,GrdType);
			printtbldatasub(11,101,15,GrdType);
			printtbldatasub(12,101,16,GrdType);
			printtbldatasub(13,101,17,GrdType);
			printtbldatasub(14,101,18,GrdType);
			printtbldatasub(15,101,19,GrdType);
			printtbldatasub(16,101,20,GrdType);
			printtbldatasub(17,101,21,GrdType);
			printtbldatasub(18,101,22,GrdType);
			printtbldatasub(19,101,23,GrdType);
			printtbldatasub(20,101,24,GrdType);
			printtbldatasub(21,101,25,GrdType);

			kd.TableText(101,26,3,ChkNegative(Convert.ToString(GetTxt(101,10,3) - (GetTxt(101,11,3)+GetTxt(101,12,3)+GetTxt(101,13,3) + GetTxt(101,14,3) + GetTxt(101,15,3) + GetTxt(101,16,3) + GetTxt(101,17,3) + GetTxt(101,18,3) + GetTxt(101,19,3) + GetTxt(101,20,3) + GetTxt(101,21,3) + GetTxt(101,22,3) + GetTxt(101,23,3) + GetTxt(101,24,3) + GetTxt(101,25,3)))));
			kd.TableText(101,26,4,ChkNegative(Convert.ToString(GetTxt(101,10,4) - (GetTxt(101,11,4)+GetTxt(101,12,4)+GetTxt(101,13,4) + GetTxt(101,14,4) + GetTxt(101,15,4) + GetTxt(101,16,4) + GetTxt(101,17,4) + GetTxt(101,18,4) + GetTxt(101,19,4) + GetTxt(101,20,4) + GetTxt(101,21,4) + GetTxt(101,22,4) + GetTxt(101,23,4) + GetTxt(101,24,4) + GetTxt(101,25,4)))));
			kd.TableText(101,26,5,Convert.ToString(GetTxt(101,26,4) - GetTxt(101,26,3)));

			ClsPrintSchCommon obj= new ClsPrintSchCommon();
			double vamt=0;
			double vamt1=0;

			double vamt2=0;
			double vamt3=0;
				
			// Table 203 row 2 is sales-liable row "7" minus the tax-payable values from
			// PointP1value, each column floored at zero.
			obj.PointP1value("TaxPayableSchedule3",ref vamt,ref vamt1);

			obj.ValueFromTblTableData("7","NetTurnoverofSalesLiableSchedule3",ref vamt2,ref vamt3);

			kd.TableText(203,2,3,ChkNegative(Convert.ToString(vamt2-vamt)));
			kd.TableText(203,2,4,ChkNegative(Convert.ToString(vamt3-vamt1)));
			kd.TableText(203,2,5,Convert.ToString(val(Convert.ToString(GetTxt(203,2,4)))-val(Convert.ToString(GetTxt(203,2,3)))));
		}

		/// <summary>
		/// Copies grid row vTblRowid (cAmt1 and cAmt2) into columns 3 and 4 of row vRowID and
		/// writes cAmt2 − cAmt1 in column 5; for example 1000 and 1500 give "500". When no record
		/// matches, the row is left untouched, and GetTxt later reads whatever the template holds
		/// there.
		/// </summary>
		private void printtbldatasub(int vTblRowid, int vTblid, int vRowID, string GrdType)
		{  
			DataTable dt = new DataTable();
			string RowID="";
            dt = od.setDataSet("select cAmt1,cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear +" and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'","tblTableData");
			if(dt.Rows.Count != 0)
			{				
				kd.TableText(vTblid,vRowID,3, dt.Rows[0]["cAmt1"].ToString());
				kd.TableText(vTblid,vRowID,4,dt.Rows[0]["cAmt2"].ToString());
				RowID=(Convert.ToDouble(dt.Rows[0]["cAmt2"])-Convert.ToDouble(dt.Rows[0]["cAmt1"])).ToString();
				kd.TableText(vTblid,vRowID,5,RowID);
			}
		}

		/// <summary>
		/// Reads one cell by asking GetSum for the single-row range vRow..vRow; note the column is
		/// passed before the rows. The text is then parsed with val, so an empty cell counts as 0.
		/// </summary>
		private double GetTxt(int Tblid , int vRow,int vCol) 
		{
			return val(Convert.ToString(kd.GetSum(Tblid,vCol,vRow,vRow)));
		}

		/// <summary>
		/// Parses the leading numeric part of a string: it keeps digits, '-' and '.' until the
		/// first other character. For example "12.5%" gives 12.5, while "" or a string starting
		/// with a letter gives 0.
		/// </summary>
		private double val(string vstr)
		{
			// chk blank value is return as ""
			if(vstr == "")
				return Convert.ToDouble("0" + vstr);

			string resultSTR = "";
			char[] ch ;

			ch= vstr.ToCharArray();
			for(int i=0;i<=vstr.Length-1;i++)
			{
				if ((ch[i] <'0' || ch[i] >'9') && ch[i] !='-' && ch[i] !='.')
				{
					if (resultSTR == "")
						//blank string + 0 , is return value 0 , after that string value return
						return  Convert.ToDouble("0"+ resultSTR);
					else 
						return Convert.ToDouble(resultSTR);

				}
				resultSTR = resultSTR + vstr.Substring(i,1);

			}
			// Reached only when every character is allowed, so the whole string is converted.
			return Convert.ToDouble(resultSTR);
		}

		
	}
}
