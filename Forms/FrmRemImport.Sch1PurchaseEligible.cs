/*
 * Reads five rows of the second worksheet of an Excel workbook and writes one set of amounts per
 * row, keyed by rate, into tblTableRateData. Rows are stored under table ID Annex4Sch1 for the
 * current clsCommon.vCodeNo and clsCommon.nFyear. Each row supplies a rate from column 6, an
 * amount from column 10 and a tax from column 22. When vOverwrite is set, all Annex4Sch1 rows for
 * that code and year are deleted first and each row is inserted as read. Otherwise the form's
 * ChkAsPerReturn and ChkAsPerAudit check boxes decide which of the four amount columns are merged
 * with stored totals and written.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    public partial class FrmRemImport : Form
    {
		private void Sch1PurchaseEligible(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon, bool vOverwrite)
		{
			// The Half pair fills cAmt1 and cAmt2 and the Full pair fills cAmt3 and cAmt4, but
			// both pairs are read from the same sheet cells, columns 10 and 22.
			double HalfAmt = 0;
            double HalfTax = 0;
            double FullAmt = 0;
            double FullTax = 0;
            double vRate = 0;
			DataTable dt = new DataTable();
			// Worksheets is 1-based in Excel interop, so index 2 is the second sheet.
			Microsoft.Office.Interop.Excel.Worksheet workSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[2];
			if (vOverwrite == true)
			{
                // Clearing this code and year's Annex4Sch1 rows up front lets the loop below
                // insert without checking whether a rate already exists.
                obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1'");
            }
			// Rows 67 to 71 inclusive, five sheet rows, each handled on its own.
			for (int j = 67; j <= 71; j++)
			{
				// Reset on every row so a check-box branch that sets only one pair leaves the
				// other pair at zero, not at the previous row's values.
				HalfAmt = 0;
				HalfTax = 0;
				FullAmt = 0;
				FullTax = 0;
				if (vOverwrite == false)
				{
					vRate = clsCommon.RatePercent(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 6]).Value2);
					// Only the row count is used: it decides whether stored totals for this rate
					// are added to the sheet values.
					dt = obcon.Execute("Select  cRate from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "", "Data");
					if (dt.Rows.Count > 0)
					{
						if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
						{
                            // The ?? sits inside the Program.val call, so a null SUM result
                            // reaches Program.val as an empty string. Example with both boxes
                            // checked: column 10 holds 100 and the stored cAmt1 values sum to 40,
                            // so HalfAmt becomes 140, and the stored rows are later replaced by
                            // one row carrying 140.
                            HalfAmt = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 10]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "") ?? "");
                            HalfTax = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "") ?? "");
                            FullAmt = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 10]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "") ?? "");
                            FullTax = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "") ?? "");
                        }
						else if(ChkAsPerReturn.Checked == true)
						{
                            // Return only: just the Half pair is merged, and the Full pair stays
                            // zero.
                            HalfAmt = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 10]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "") ?? "");
                            HalfTax = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "") ?? "");
						}
						else if (ChkAsPerAudit.Checked == true)
						{
                            // Audit only: just the Full pair is merged. With neither box checked
                            // all four amounts stay zero and the row is skipped below.
                            FullAmt = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 10]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "") ?? "");
                            FullTax = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "") ?? "");
						}
					}
					else
					{
						// No stored row exists for this rate, so the sheet values are taken alone
						// for whichever pairs the check boxes select.
						if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
						{
							HalfAmt = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 10]).Value2));
							HalfTax = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 22]).Value2));
							FullAmt = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 10]).Value2));
							FullTax = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 22]).Value2));
						}
						else if (ChkAsPerReturn.Checked == true)
						{
							HalfAmt = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 10]).Value2));
							HalfTax = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 22]).Value2));
						}
						else if (ChkAsPerAudit.Checked == true)
						{
							FullAmt = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 10]).Value2));
							FullTax = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 22]).Value2));
						}
					}
				}
				else
				{
					// In overwrite mode the check boxes are ignored and all four amounts come
					// straight from the sheet.
					vRate = clsCommon.RatePercent(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 6]).Value2);
					HalfAmt = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 10]).Value2));
					HalfTax = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 22]).Value2));
					FullAmt = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 10]).Value2));
					FullTax = Program.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)workSheet.Cells[j, 22]).Value2));
				}
				// A row is written only when the rate is nonzero and at least one amount is
				// positive, so a row holding only zero or negative amounts writes nothing.
				if ((Program.val(HalfAmt.ToString())> 0 || Program.val(HalfTax.ToString())> 0 || Program.val(FullAmt.ToString())> 0 || Program.val(FullTax.ToString())> 0) && vRate != 0)
				{
					if (vOverwrite == false)
					{
						if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
						{
							// Both boxes: the merged totals already include every stored row for
							// this rate, so those rows are deleted and replaced by a single row.
							obcon.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "");
							obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','Annex4Sch1','" + vRate + "','" + HalfAmt + "','" + HalfTax + "','" + FullAmt + "','" + FullTax + "',' ',' ','0',' ')");
						}
						else if (ChkAsPerReturn.Checked == true)
						{
                            dt = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "","DATA");
							if (dt.Rows.Count > 0)
							{
								// The update sets cAmt1 and cAmt2 on every row matching this rate
								// to the merged total and leaves cAmt3 and cAmt4 as stored.
								obcon.Execute("Update tblTableRateData set cAmt1=" + HalfAmt + " ,cAmt2=" + HalfTax + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and  cRate =" + vRate + "");
							}
							else
							{
								// A new rate gets zero in cAmt3 and cAmt4, since the Full pair was
								// not set in this branch.
								obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','Annex4Sch1','" + vRate + "','" + HalfAmt + "','" + HalfTax + "','" + FullAmt + "','" + FullTax + "',' ',' ','0',' ')");
							}
						}
						else if (ChkAsPerAudit.Checked == true)
						{
                            dt = obcon.Execute("Select *  From tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "", "DATA");
							if (dt.Rows.Count > 0)
							{
								// Mirrors the return-only branch for cAmt3 and cAmt4, leaving
								// cAmt1 and cAmt2 untouched.
								obcon.Execute("Update tblTableRateData set cAmt3=" + FullAmt + " ,cAmt4=" + FullTax + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='Annex4Sch1' and cRate =" + vRate + "");
							}
							else
							{
								// Here the Half pair is zero, so cAmt1 and cAmt2 are inserted as
								// zero.
								obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','Annex4Sch1','" + vRate + "','" + HalfAmt + "','" + HalfTax + "','" + FullAmt + "','" + FullTax + "',' ',' ','0',' ')");
							}
						}
					}
					else
					{
						// A plain insert that relies on the delete before the loop; remarks, rule
						// and section get a single space and reduction gets 0.
						obcon.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','Annex4Sch1','" + vRate + "','" + HalfAmt + "','" + HalfTax + "','" + FullAmt + "','" + FullTax + "',' ',' ','0',' ')");
					}
				}
			}
		}
    }
}
