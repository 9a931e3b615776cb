/*
 * Reads a return workbook through Excel automation and imports its chosen sections into the
 * database for the current client. The proceed handler opens the file named in TxtPath and reads
 * the form type from the second sheet's cell at row 2, column 2. It checks the period end date
 * against the financial year end and the TIN against the client master, then asks the user to
 * confirm. After that it calls one import routine per ticked check box, passing the overwrite or
 * append choice. EnableCheck reads the same cell and enables only the check boxes that belong to
 * that form type.
 */
namespace ValraNex.Forms
{
	using System;
	using System.IO;
	using System.Data;
	using System.Windows.Forms;
	using ADODB;
	using System.Data.OleDb;
	using System.Reflection;
	using System.IO.Compression;
	using System.Runtime.Serialization.Formatters.Soap;
	using Microsoft.VisualBasic;
	using Microsoft.Office.Interop.Excel;

	public partial class FrmRemImport : System.Windows.Forms.Form
	{
		// The sheet's dates and the year end are written day first.
		static readonly System.Globalization.CultureInfo DayFirst = System.Globalization.CultureInfo.GetCultureInfo("en-GB");
		/// <summary>
		/// Runs the whole import: validate the path, open Excel, check the sheet, date and TIN,
		/// confirm, then call the section routines. The Excel workbook and application are released
		/// in the finally block. The MDI status label shows progress and is set back to its saved
		/// text before each return.
		/// </summary>
		private void CmdProceed_Click(object sender, System.EventArgs e)
		{
			System.Data.DataTable dtTemp = new System.Data.DataTable();
			// One connection helper serves both the client TIN lookup and every section routine
			// called below.
			clsDBConnection objDBC = new clsDBConnection();
			DialogResult msgResult;
			//============ Frmae Text Of MDI Window -  DIsplay -- [---- Importing Data ---]-==
			ToolStripStatusLabel sTat = Program.MdiObj.tsClientName;
			// Saved so each early return and the normal exit can put the status bar back as it
			// was.
			string savedStatusText = sTat.Text;
			sTat.Text = "File Opening...";
			Program.MdiObj.Refresh();
			//============ ============= ==================== =============== ===============
			if(TxtPath.Text == "")
			{
				// An empty path is caught before Excel is started, so nothing needs closing on
				// this return.
				MessageBox.Show("Please Select A File ! For Import Data ","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				sTat.Text = savedStatusText;
				return;
			}
			// Starts a separate Excel instance; the finally block below quits it on every exit
			// from the try block.
			Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();	
			// Workbooks.Add with a file path opens a new workbook based on that file, so the
			// chosen return is read but never written back. Doubled backslashes in the path are
			// collapsed to single ones first, keeping a leading network-share prefix.
			Workbook xlBook = xlApp.Workbooks.Add((TxtPath.Text.StartsWith(@"\\") ? @"\" : "") + TxtPath.Text.Replace(@"\\",@"\"));
			// Everything from here to the end of the imports sits inside this try, so even an
			// exception from a section routine still closes the workbook and quits Excel.
			try
			{
			Worksheet xSheet;
			try
			{
				// Excel's Worksheets collection is 1-based, so this is the second sheet; a
				// workbook with one sheet throws here.
				xSheet = (Worksheet)xlBook.Worksheets[2];
			}
			catch(Exception  exc)
			{
				// A workbook without that sheet is refused, as Browse refuses it.
				MessageBox.Show(exc.Message + " It may be Other Sheet ","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Error);
				sTat.Text = savedStatusText;
				return;
			}
			// A null cell gives an empty string from Convert.ToString, which matches neither form
			// type and falls to the final else branch.
			string sFormType = Convert.ToString(((Range)xSheet.Cells[2,2]).Value2);
			DateTime dFromDate,dToDate;
			TimeSpan Ts;
			double nDays;
			// The two supported forms keep the same fields in different cells. FORM_231 puts its
			// dates and labels two to four rows lower and its TIN one column to the left.
			if(sFormType == "Form_III_(E)")
			{
				nDays = 0;
				// The period end date is joined from separate day, month and year cells as
				// "d/m/yyyy", and read day first whatever the machine's date format.
				dFromDate = Convert.ToDateTime(((Range)xSheet.Cells[17,24]).Value2 + "/" + ((Range)xSheet.Cells[17,26]).Value2 + "/" + ((Range)xSheet.Cells[17,28]).Value2, DayFirst);
				dToDate = Convert.ToDateTime("31/03/" + (clsCommon.nFyear + 1), DayFirst);
				Ts = dToDate - dFromDate;
				// A negative day count means the period ends after the financial year end, so the
				// file belongs to a later year. For example, a period ending ten days past the
				// year end gives TotalDays = -10 and is rejected. A period ending exactly on the
				// year end gives 0 and is accepted.
				nDays = Convert.ToDouble(Ts.TotalDays.ToString());
				if(Convert.ToInt32(nDays)<0)
				{
					MessageBox.Show("This Rem File Not Relate to This Financial Year !","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					sTat.Text = savedStatusText;
					return;
				}
				// The sheet TIN must equal, as a string, the TIN stored for the client selected by
				// clsCommon.vCodeNo; any difference in characters or spacing counts as a mismatch.
				if(Convert.ToString(((Range)xSheet.Cells[4,9]).Value2) != objDBC.ExecuteResult("Select cTINNO from tblClientMaster Where nCodeNo = " + clsCommon.vCodeNo) )
				{
					MessageBox.Show("This TIN No. Not Match With This Client's TIN No.!","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					sTat.Text = savedStatusText;
					return;
				}
				if(Convert.ToString(((Range)xSheet.Cells[4,9]).Value2) == "")
				{
					MessageBox.Show("Tin No. is Blank ! So Data Not Picked !","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					sTat.Text = savedStatusText;
					return;
				}
				// The confirmation shows the TIN, periodicity, period start and end, and return
				// type read from the sheet. Only Yes leads to the import block below.
				msgResult = MessageBox.Show("TIN No. Of Client :->" + ((Range)xSheet.Cells[4,9]).Value2 + " - Periodicity :->" +  ((Range)xSheet.Cells[12,16]).Value2 + " \n Period From :->" + ((Range)xSheet.Cells[17,14]).Value2 + "/" + ((Range)xSheet.Cells[17,16]).Value2 + "/" + ((Range)xSheet.Cells[17,18]).Value2 + " - " + ((Range)xSheet.Cells[17,24]).Value2 + "/" + ((Range)xSheet.Cells[17,26]).Value2 + "/" + ((Range)xSheet.Cells[17,28]).Value2 + "\nType of Return -> " + ((Range)xSheet.Cells[10,16]).Value2 + "\n\nWould You Like To Continue ? ","Bravetix eMVAT",MessageBoxButtons.YesNo,MessageBoxIcon.Question);			
			}
			else if(sFormType == "FORM_231")
			{
				nDays = 0;
				// Same date check as the Form III(E) branch, but the period end day, month and
				// year come from row 19.
				dFromDate = Convert.ToDateTime(((Range)xSheet.Cells[19,24]).Value2 + "/" + ((Range)xSheet.Cells[19,26]).Value2 + "/" + ((Range)xSheet.Cells[19,28]).Value2, DayFirst);
				dToDate = Convert.ToDateTime("31/03/" + (clsCommon.nFyear + 1), DayFirst);
				Ts = dToDate - dFromDate;
				nDays = Convert.ToDouble(Ts.TotalDays.ToString());
				if(Convert.ToInt32(nDays)<0)
				{
					MessageBox.Show("This Rem File Not Relate to This Financial Year !","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					sTat.Text = savedStatusText;
					return;
				}
				// FORM_231 keeps its TIN in column 8 of row 4, one column left of Form III(E).
				if(Convert.ToString(((Range)xSheet.Cells[4,8]).Value2) != objDBC.ExecuteResult("Select cTINNO from tblClientMaster Where nCodeNo = " + clsCommon.vCodeNo) )
				{
					MessageBox.Show("This TIN No. Not Match With This Client's TIN No.!","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					sTat.Text = savedStatusText;
					return;
				}
				if(Convert.ToString(((Range)xSheet.Cells[4,8]).Value2) == "")
				{
					MessageBox.Show("Tin No. is Blank ! So Data Not Picked !","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					sTat.Text = savedStatusText;
					return;
				}
				msgResult = MessageBox.Show("TIN No. Of Client :->" + ((Range)xSheet.Cells[4,8]).Value2 + " - Periodicity :->" +  ((Range)xSheet.Cells[16,16]).Value2 + " \n Period From :->" + ((Range)xSheet.Cells[19,14]).Value2 + "/" + ((Range)xSheet.Cells[19,16]).Value2 + "/" + ((Range)xSheet.Cells[19,18]).Value2 + " - " + ((Range)xSheet.Cells[19,24]).Value2 + "/" + ((Range)xSheet.Cells[19,26]).Value2 + "/" + ((Range)xSheet.Cells[19,28]).Value2 + "\nType of Return -> " + ((Range)xSheet.Cells[14,16]).Value2 + "\n\nWould You Like To Continue ? ","Bravetix eMVAT",MessageBoxButtons.YesNo,MessageBoxIcon.Question);			
			}
			else
			{
				// Any other form type is treated as a declined confirmation. Nothing is imported
				// and no message is shown; control falls through to restore the status text and
				// close Excel.
				msgResult = DialogResult.No;
			}			
			if(msgResult == DialogResult.Yes)
			{
				// Append mode needs at least one of the two basis boxes ticked; overwrite mode
				// skips this check.
				if(OptAppend.Checked == true)
				{
					if(ChkAsPerAudit.Checked == false && ChkAsPerReturn.Checked == false)
					{
						MessageBox.Show(" Select Atleast On CheckBox As Per Audit or As Per Return","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						sTat.Text = savedStatusText;
						return;
					}
				}
				if(sFormType == "Form_III_(E)")
				{
					// All six Form III(E) section boxes unticked means there is nothing to import,
					// so the handler returns before touching the database.
					if(ChkCompTaxLiab.Checked == false && ChkSalesTax82.Checked == false 
						&& ChkSales81.Checked == false && ChkCompCST.Checked == false && ChkRAO.Checked == false && ChkAmtpaid.Checked == false)
					{
						MessageBox.Show(" Select Atleast On CheckBox For Import !","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						sTat.Text = savedStatusText;
						return;
					}
					// Each section runs only if ticked, with true for overwrite and false for
					// append. If neither option button is checked, the section is skipped without
					// a message. The status text is set after the call returns, so it names the
					// section just finished.
					if(ChkCompTaxLiab.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							Sch6NetTurnoverofSalesLiableSchedule6(xlBook,true,objDBC);
							sTat.Text = "Creating Taxable Turnover CST...";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							Sch6NetTurnoverofSalesLiableSchedule6(xlBook,false,objDBC);
							sTat.Text = "Creating Taxable Turnover CST...";
							Program.MdiObj.Refresh();
						}
					}
					if(ChkSalesTax82.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							Sch6SalesTax82(xlBook,objDBC,true);
							sTat.Text = "Sales Taxable U/s 8(2)...";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							Sch6SalesTax82(xlBook,objDBC,false);
							sTat.Text = "Sales Taxable U/s 8(2)...";
							Program.MdiObj.Refresh();
						}
					}
					if(ChkSales81.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							// The same routine handles both sections; only the label string and
							// the two numeric arguments differ between the calls.
							Sch6SalesTax815(xlBook,objDBC,true,"8(1)",42,46);
							Sch6SalesTax815(xlBook,objDBC,true,"8(5)",60,64);
							sTat.Text = "Sales taxable U/s 8(1) and section 8(1) read with 8(5)....";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							Sch6SalesTax815(xlBook,objDBC,false,"8(1)",42,46);
							Sch6SalesTax815(xlBook,objDBC,false,"8(5)",60,64);
							sTat.Text = "Sales taxable U/s 8(1) and section 8(1) read with 8(5)....";
							Program.MdiObj.Refresh();
						}
					}
					if(ChkCompCST.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							Sch6ComputationOfTaxPayable(xlBook,true,objDBC);
							sTat.Text = "Computation of Central Sales tax Payable...";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							Sch6ComputationOfTaxPayable(xlBook,false,objDBC);
							sTat.Text = "Computation of Central Sales tax Payable...";
							Program.MdiObj.Refresh();
						}
					}
					if(ChkRAO.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							// The RAO and challan routines are shared with the FORM_231 branch.
							// Each call supplies its own table name and numeric arguments, so the
							// two forms write to separate tables.
							SchRAOImport(xlBook,objDBC,true,"TBRAOSch6",102,107,2,15,25);
							sTat.Text = "Details of RAO...";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							SchRAOImport(xlBook,objDBC,false,"TBRAOSch6",102,107,2,15,25);
							sTat.Text = "Details of RAO...";
							Program.MdiObj.Refresh();
						}
					}
					if(ChkAmtpaid.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							SchChallanImport(xlBook,objDBC,true,"TBAmtPaidSch6",87,98,"Original");
							sTat.Text = "Details of Amount paid with return and for Challans...";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							SchChallanImport(xlBook,objDBC,false,"TBAmtPaidSch6",87,98,"Original");
							sTat.Text = "Details of Amount paid with return and for Challans...";
							Program.MdiObj.Refresh();
						}
					}
				}
				else if(sFormType == "FORM_231")
				{
					// FORM_231 has eight section boxes, and at least one must be ticked.
					if(ChkCompNetTurn.Checked == false && ChkCompTaxPay.Checked == false 
						&& ChkCompTurnPurchase.Checked == false && ChKPurchEligible.Checked == false && ChkReduction.Checked == false 
						&& ChkNetTaxPay.Checked == false && ChkChallanDep.Checked == false && ChkDetailsRAO.Checked == false)
					{
						MessageBox.Show(" Select Atleast On CheckBox For Import !","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						sTat.Text = savedStatusText;
						return;
					}
					// Sections run in this fixed order whatever order the boxes were ticked in.
					// Turnover of purchase runs before tax payable even though its box is checked
					// later in the list above.
					if(ChkCompNetTurn.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							Sch1NetTurnover(xlBook,true,objDBC);
							sTat.Text = "Computation of Turnover of purchase including branch transfer inwards.....";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							Sch1NetTurnover(xlBook,false,objDBC);
							sTat.Text = "Computation of Turnover of purchase including branch transfer inwards.....";
							Program.MdiObj.Refresh();
						}
					}
					if(ChkCompTurnPurchase.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							Sch1TurnoverPurchase(xlBook,true,objDBC);
							sTat.Text = "Computation of Turnover of purchase including branch transfer inwards.....";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							Sch1TurnoverPurchase(xlBook,false,objDBC);
							sTat.Text = "Computation of Turnover of purchase including branch transfer inwards.....";
							Program.MdiObj.Refresh();
						}
					}
					if(ChkCompTaxPay.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							Sch1TaxPayable(xlBook,objDBC,true);							
							sTat.Text = "Computation of tax payable under the MVAT Act....";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							Sch1TaxPayable(xlBook,objDBC,false);	
							sTat.Text = "Computation of tax payable under the MVAT Act....";
							Program.MdiObj.Refresh();
						}
					}
					if(ChKPurchEligible.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							Sch1PurchaseEligible(xlBook,objDBC,true);							
							sTat.Text = "Purchase Eligible....";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							Sch1PurchaseEligible(xlBook,objDBC,false);	
							sTat.Text = "Purchase Eligible....";
							Program.MdiObj.Refresh();
						}
					}
					if(ChkReduction.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							Sch1Reduction(xlBook,true,objDBC);							
							sTat.Text = "Reduction....";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							Sch1Reduction(xlBook,false,objDBC);	
							sTat.Text = "Reduction....";
							Program.MdiObj.Refresh();
						}
					}
					if(ChkNetTaxPay.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							Sch1NetTaxPayable(xlBook,true,objDBC);							
							sTat.Text = "Net Tax Payable...";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							Sch1NetTaxPayable(xlBook,false,objDBC);	
							sTat.Text = "Net Tax Payable...";
							Program.MdiObj.Refresh();
						}
					}
					if(ChkChallanDep.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							SchChallanImport(xlBook,objDBC,true,"TBAmtPaidSch1",111,122,"Original");							
							sTat.Text = "Challan Deposited...";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							SchChallanImport(xlBook,objDBC,false,"TBAmtPaidSch1",111,122,"Original");
							sTat.Text = "Challan Deposited...";
							Program.MdiObj.Refresh();
						}
					}
					if(ChkDetailsRAO.Checked == true)
					{
						if(OptOverWrite.Checked == true)
						{
							SchRAOImport(xlBook,objDBC,true,"TBRAOSch1",126,130,2,11,21);							
							sTat.Text = "Details of RAO...";
							Program.MdiObj.Refresh();
						}
						else if(OptAppend.Checked == true)
						{
							SchRAOImport(xlBook,objDBC,false,"TBRAOSch1",126,130,2,11,21);	
							sTat.Text = "Details of RAO...";
							Program.MdiObj.Refresh();
						}
					}
				}
				// Shown once after all ticked sections have run. It is reached only if none of the
				// routines threw.
				MessageBox.Show(" Import Successfully ","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
			// Restore the status bar text saved on entry.
			sTat.Text = savedStatusText;
			}
			finally
			{
				// Every way out closes the workbook without saving and quits the Excel instance
				// started above.
				xlBook.Close(false,Type.Missing,Type.Missing);
				xlApp.Quit();
			}
			// Reached only after the try block completes without an early return. Early returns
			// leave the method through the finally block and skip this line.
			xlApp = null;
		}

		/// <summary>
		/// Sets up the check boxes for the workbook's form type, reading the same cell the proceed
		/// handler reads. Form III(E) enables its six boxes and disables the eight FORM_231 boxes;
		/// FORM_231 does the reverse. Both cases untick all fourteen boxes, so no earlier choice
		/// carries over to a new file.
		/// </summary>
		private void EnableCheck(Workbook xBook,string cSavePath)
		{							
			try
			{
				Worksheet xSheet = (Worksheet)xBook.Worksheets[2];														
				string sFormType = Convert.ToString(((Range)xSheet.Cells[2,2]).Value2); //"Form_III_(E)"
				if(sFormType == "Form_III_(E)")
				{
					ChkCompTaxLiab.Enabled = true;
					ChkCompTaxLiab.Checked = false;
					ChkSalesTax82.Enabled =  true;
					ChkSalesTax82.Checked =  false;
					ChkSales81.Enabled =  true;
					ChkSales81.Checked =  false;
					ChkCompCST.Enabled =  true;
					ChkCompCST.Checked =  false;
					ChkRAO.Enabled =  true;
					ChkRAO.Checked =  false;
					ChkAmtpaid.Enabled =  true;
					ChkAmtpaid.Checked =  false;
					ChkCompNetTurn.Enabled =  false;
					ChkCompNetTurn.Checked =  false;
					ChkCompTaxPay.Enabled =  false;
					ChkCompTaxPay.Checked =  false;
					ChkCompTurnPurchase.Enabled =  false;
					ChkCompTurnPurchase.Checked =  false;
					ChKPurchEligible.Enabled =  false;
					ChKPurchEligible.Checked =  false;
					ChkReduction.Enabled =  false;
					ChkReduction.Checked =  false;
					ChkNetTaxPay.Enabled =  false;
					ChkNetTaxPay.Checked =  false;
					ChkChallanDep.Enabled =  false;
					ChkChallanDep.Checked =  false;
					ChkDetailsRAO.Enabled =  false;
					ChkDetailsRAO.Checked =  false;
				}
				else if(sFormType == "FORM_231")
				{
					ChkCompTaxLiab.Enabled =  false;
					ChkCompTaxLiab.Checked =  false;
					ChkSalesTax82.Enabled =  false;
					ChkSalesTax82.Checked =  false;
					ChkSales81.Enabled =  false;
					ChkSales81.Checked =  false;
					ChkCompCST.Enabled =  false;
					ChkCompCST.Checked =  false;
					ChkRAO.Enabled =  false;
					ChkRAO.Checked =  false;
					ChkAmtpaid.Enabled =  false;
					ChkAmtpaid.Checked =  false;
					ChkCompNetTurn.Enabled =  true;
					ChkCompNetTurn.Checked =  false;
					ChkCompTaxPay.Enabled =  true;
					ChkCompTaxPay.Checked =  false;
					ChkCompTurnPurchase.Enabled =  true;
					ChkCompTurnPurchase.Checked =  false;
					ChKPurchEligible.Enabled =  true;
					ChKPurchEligible.Checked =  false;
					ChkReduction.Enabled =  true;
					ChkReduction.Checked =  false;
					ChkNetTaxPay.Enabled =  true;
					ChkNetTaxPay.Checked =  false;
					ChkChallanDep.Enabled =  true;
					ChkChallanDep.Checked =  false;
					ChkDetailsRAO.Enabled =  true;
					ChkDetailsRAO.Checked =  false;
				}
				else
				{
					// For an unrecognised form type, the check boxes keep whatever enabled and
					// ticked state they already had.
					MessageBox.Show("Not a Valid Rem File","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}	
			}
			catch(Exception  exc)
			{
				// A missing second sheet or other Excel error is reported here rather than thrown
				// to the caller.
				MessageBox.Show(exc.Message + " It may be Other Sheet ","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
