/*
 * Copies fixed rows of the workbook's second sheet into two database tables for the current
 * clsCommon.vCodeNo and clsCommon.nFyear. One method keys tblTableData records by a row number
 * mapped from the sheet row; the other keys tblTableRateData records by the tax rate read from the
 * sheet. In overwrite mode each method first deletes every record of its table ID, then inserts
 * the sheet value into both the Return and the Audit columns. In append mode it adds each sheet
 * value to the sum already stored and writes only the columns picked by ChkAsPerReturn and
 * ChkAsPerAudit, updating an existing record or inserting a new one.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ValraNex.Forms
{
	public partial class FrmRemSch3 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads column 22 of sheet rows 21 to 37 and stores each mapped row under table ID
		/// NetTurnoverofSalesLiableSchedule6, with cAmt1 as the Return amount and cAmt2 as the
		/// Audit amount.
		/// </summary>
		private void Sch6NetTurnoverofSalesLiableSchedule6(Microsoft.Office.Interop.Excel.Workbook xBook, bool vOverwrite, clsDBConnection obcon)
		{
			double Amt1 = 0;
			double Amt2 = 0;
			double Amt22 = 0;
			DataTable Temp = new DataTable();
			Microsoft.Office.Interop.Excel.Worksheet xSheet = (Microsoft.Office.Interop.Excel.Worksheet) xBook.Worksheets[2];
			if (vOverwrite)
			{
				obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6'");
			}
			// Sheet rows 21–29 map to row IDs 1–9, rows 31–33 to 10–12 and row 36 to 14; rows 30,
			// 34, 35 and 37 keep Amt1 at -1 and are skipped further down, and no sheet row maps to
			// 13.
			for (int M = 21; M <= 37; M++)
			{
				// Amt1 holds the row ID, while Amt2 and Amt22 hold the Return and Audit amounts;
				// all three are reset for each sheet row so nothing carries over.
				Amt1 = - 1;
				Amt2 = 0;
				Amt22 = 0;
				if (M == 21)
				{
					Amt1 = 1;
				}
				if (M == 22)
				{
					Amt1 = 2;
				}
				if (M == 23)
				{
					Amt1 = 3;
				}
				if (M == 24)
				{
					Amt1 = 4;
				}
				if (M == 25)
				{
					Amt1 = 5;
				}
				if (M == 26)
				{
					Amt1 = 6;
				}
				if (M == 27)
				{
					Amt1 = 7;
				}
				if (M == 28)
				{
					Amt1 = 8;
				}
				if (M == 29)
				{
					Amt1 = 9;
				}
				if (M == 31)
				{
					Amt1 = 10;
				}
				if (M == 32)
				{
					Amt1 = 11;
				}
				if (M == 33)
				{
					Amt1 = 12;
				}
				if (M == 36)
				{
					Amt1 = 14;
				}
				if (! vOverwrite)
				{
					if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
					{
						// Both columns take the same sheet cell plus their own stored sum, e.g. a
						// sheet value of 500 with a stored cAmt1 of 200 and cAmt2 of 300 gives
						// Amt2 = 700 and Amt22 = 800.
						Amt2 = Program.val(xSheet.Cells[M, 22].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and cRowid ='" + Amt1 + "'") + "");
						Amt22 = Program.val(xSheet.Cells[M, 22].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and cRowid ='" + Amt1 + "'") + "");
					}
					else if (ChkAsPerReturn.Checked)
					{
						Amt2 = Program.val(xSheet.Cells[M, 22].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and cRowid ='" + Amt1 + "'") + "");
					}
					else if (ChkAsPerAudit.Checked)
					{
						Amt22 = Program.val(xSheet.Cells[M, 22].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and cRowid ='" + Amt1 + "'") + "");
					}
					else
					{
						// With neither box ticked both amounts stay 0, so the check below writes
						// nothing for this row.
						Amt2 = 0;
						Amt22 = 0;
					}
				}
				else
				{
					// The stored records were already deleted at the start, so in overwrite mode
					// the sheet value is used as it stands for both columns.
					Amt2 = Program.val(xSheet.Cells[M, 22].Value2 + "");
					Amt22 = Program.val(xSheet.Cells[M, 22].Value2 + "");
				}
				// A row is written only if one amount is above zero, so blank, zero or negative
				// cells leave any stored record untouched.
				if (Program.val(Amt2 + "") > 0 || Program.val(Amt22 + "") > 0)
				{
					if (Amt1 != -1)
					{
						if (! vOverwrite)
						{
							if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
							{
								// With both columns merged, the old record is replaced by deleting
								// it and inserting one that holds both sums.
								obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and  cRowid ='" + Program.val(Amt1 + "") + "'");
								obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule6','" + Program.val(Amt1 + "") + "','','" + Program.val(Amt2 + "") + "','" + Program.val(Amt22 + "") + "','')");
							}
							else if (ChkAsPerReturn.Checked)
							{
								// For Return only, an existing record gets just cAmt1 updated; a
								// new record is inserted with cAmt2 = 0, because Amt22 was reset
								// and not read in this case.
								Temp = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and  cRowid ='" + Program.val(Amt1 + "") + "'", "DATA");
								if (Temp.Rows.Count > 0)
								{
									obcon.Execute("Update tblTableData Set cAmt1 = " + Program.val(Amt2 + "") + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and  cRowid ='" + Program.val(Amt1 + "") + "'");
								}
								else
								{
									obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule6','" + Program.val(Amt1 + "") + "','','" + Program.val(Amt2 + "") + "','" + Program.val(Amt22 + "") + "','')");
								}
							}
							else if (ChkAsPerAudit.Checked)
							{
								// For Audit only, an existing record gets just cAmt2 updated; a
								// new record gets cAmt1 = 0, because Amt2 stayed at its reset
								// value.
								Temp = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and  cRowid ='" + Program.val(Amt1 + "") + "'", "DATA");
								if (Temp.Rows.Count > 0)
								{
									obcon.Execute("Update tblTableData Set cAmt2 = " + Program.val(Amt22 + "") + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule6' and  cRowid ='" + Program.val(Amt1 + "") + "'");
								}
								else
								{
									obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule6','" + Program.val(Amt1 + "") + "','','" + Program.val(Amt2 + "") + "','" + Program.val(Amt22 + "") + "','')");
								}
							}
						}
						else
						{
							obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','NetTurnoverofSalesLiableSchedule6','" + Program.val(Amt1 + "") + "','','" + Program.val(Amt2 + "") + "','" + Program.val(Amt22 + "") + "','')");
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Reads sheet rows 52 to 56, taking the rate from column 7 and amounts from columns 15 and
		/// 25, and stores them in tblTableRateData under table ID SalesTaxable82. Records are keyed
		/// by rate: cAmt1 and cAmt2 are the Return pair and cAmt3 and cAmt4 the Audit pair.
		/// </summary>
		private void Sch6SalesTax82(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon, bool vOverwrite)
		{
			double Amt1 = 0;
			double Amt2 = 0;
			double Amt3 = 0;
			double Amt4 = 0;
			double Rate = 0;
			DataTable Existing = new DataTable();
			Microsoft.Office.Interop.Excel.Worksheet xSheet = (Microsoft.Office.Interop.Excel.Worksheet) xBook.Worksheets[2];
			if (vOverwrite)
			{
				obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82'");
			}
			for (int M = 52; M <= 56; M++)
			{
				Amt1 = 0;
				Amt2 = 0;
				if (! vOverwrite)
				{
					// In append mode the rate is needed first, because it identifies the stored
					// record whose sums are added.
					Rate = clsCommon.RatePercent(xSheet.Cells[M, 7].Value2);
					// Whether a record for this rate exists decides between adding stored sums and
					// taking the sheet values alone.
					Existing = obcon.Execute("Select  cRate from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "", "Data");
					if (Existing.Rows.Count > 0)
					{
						if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
						{
							// Column 15 feeds Amt1 and Amt3 and column 25 feeds Amt2 and Amt4,
							// each added to the stored sum of its own column.
							Amt1 = Program.val(xSheet.Cells[M, 15].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "") + "");
							Amt2 = Program.val(xSheet.Cells[M, 25].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "") + "");
							Amt3 = Program.val(xSheet.Cells[M, 15].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "") + "");
							Amt4 = Program.val(xSheet.Cells[M, 25].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "") + "");
						}
						else if (ChkAsPerReturn.Checked)
						{
							Amt1 = Program.val(xSheet.Cells[M, 15].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "") + "");
							Amt2 = Program.val(xSheet.Cells[M, 25].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "") + "");
						}
						else if (ChkAsPerAudit.Checked)
						{
							Amt3 = Program.val(xSheet.Cells[M, 15].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "") + "");
							Amt4 = Program.val(xSheet.Cells[M, 25].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "") + "");
						}
					}
					else
					{
						// No stored record for this rate, so only the sheet values are used for
						// the chosen column pair.
						if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
						{
							Amt1 = Program.val(xSheet.Cells[M, 15].Value2 + "");
							Amt2 = Program.val(xSheet.Cells[M, 25].Value2 + "");
							Amt3 = Program.val(xSheet.Cells[M, 15].Value2 + "");
							Amt4 = Program.val(xSheet.Cells[M, 25].Value2 + "");
						}
						else if (ChkAsPerReturn.Checked)
						{
							Amt1 = Program.val(xSheet.Cells[M, 15].Value2 + "");
							Amt2 = Program.val(xSheet.Cells[M, 25].Value2 + "");
						}
						else if (ChkAsPerAudit.Checked)
						{
							Amt3 = Program.val(xSheet.Cells[M, 15].Value2 + "");
							Amt4 = Program.val(xSheet.Cells[M, 25].Value2 + "");
						}
						
					}
				}
				else
				{
					Rate = clsCommon.RatePercent(xSheet.Cells[M, 7].Value2);
					Amt1 = Program.val(xSheet.Cells[M, 15].Value2 + "");
					Amt2 = Program.val(xSheet.Cells[M, 25].Value2 + "");
					Amt3 = Program.val(xSheet.Cells[M, 15].Value2 + "");
					Amt4 = Program.val(xSheet.Cells[M, 25].Value2 + "");
				}
				
				// A row is skipped if its rate converts to 0, even when it has amounts, and also
				// if every amount is zero or below.
				if ((Program.val(Amt1 + "") > 0 || Program.val(Amt2 + "") > 0 || Program.val(Amt3 + "") > 0 || Program.val(Amt4 + "") > 0) && Rate != 0)
				{
					if (! vOverwrite)
					{
						if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked)
						{
							// The record for this rate is replaced by deleting it and inserting
							// one with all four merged amounts. Because each row is written before
							// the next is read, two sheet rows with the same rate add up into one
							// record.
							obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "");
							// cRemarks, cRule and cSection are stored as a single space and
							// nReduction as 0 in every insert here.
							obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable82','" + Rate + "','" + Amt1 + "','" + Amt2 + "','" + Amt3 + "','" + Amt4 + "',' ',' ','0',' ')");
						}
						else if (ChkAsPerReturn.Checked)
						{
							Existing = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "", "DATA");
							if (Existing.Rows.Count > 0)
							{
								// Only the Return pair is changed, so the stored Audit amounts
								// stay as they were.
								obcon.Execute("Update tblTableRateData set cAmt1=" + Amt1 + " , cAmt2=" + Amt2 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "");
							}
							else
							{
								obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable82','" + Rate + "','" + Amt1 + "','" + Amt2 + "','" + Amt3 + "','" + Amt4 + "',' ',' ','0',' ')");
							}
						}
						else if (ChkAsPerAudit.Checked)
						{
							Existing = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "", "DATA");
							if (Existing.Rows.Count > 0)
							{
								// Only the Audit pair is changed, so the stored Return amounts
								// stay as they were.
								obcon.Execute("Update tblTableRateData set cAmt3=" + Amt3 + " , cAmt4=" + Amt4 + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesTaxable82' and cRate =" + Rate + "");
							}
							else
							{
								obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable82','" + Rate + "','" + Amt1 + "','" + Amt2 + "','" + Amt3 + "','" + Amt4 + "',' ',' ','0',' ')");
							}
						}
					}
					else
					{
						// In overwrite mode each qualifying row is inserted as it stands, so two
						// sheet rows with the same rate give two separate records.
						obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','SalesTaxable82','" + Rate + "','" + Amt1 + "','" + Amt2 + "','" + Amt3 + "','" + Amt4 + "',' ',' ','0',' ')");
					}
				}
			}
		}
	}
}
