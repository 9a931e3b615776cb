/*
 * Imports rows from an Excel workbook, which the user picks, into the tblForm801 table for
 * whichever form part the grid is showing. Each part reads its own sheet through OpenEcelSheet,
 * asks whether to overwrite, append or cancel when rows already exist, and then inserts one row
 * per sheet row. Every query is limited by the shared values in clsCommon (code number, financial
 * year, period, return id) together with GrdType, so the data of each part stays separate. Most
 * parts also keep one running total per part in tblOtherTurnover801 by deleting it and writing it
 * again. On success the matching FillGridPart method and GetData reload the screen.
 */
using System;
using System.Windows.Forms;
using KDKWord;
using System.Data;
using System.Data.Odbc;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;
using System.Security.Cryptography;
namespace ValraNex
{
	public partial class Frm801 : Form
	{
		/// <summary>
		/// Dispatches on GrdType, which should be one of "TreeNodePart1" to "TreeNodePart6"; the
		/// branches are independent if blocks, but since GrdType holds one string at most one of
		/// them runs. If it matches none, the method shows nothing and only closes the Excel
		/// connection.
		/// </summary>
		public void Import801OnForm()
		{
			string strFileName = "";
			string strResponse = "";
			ClsScheduleMain ClsSchMain = new ClsScheduleMain();
			double dblOtherTurnover = 0;
			// FileName is cleared before the dialog opens, so a cancelled dialog leaves it empty
			// and the import is skipped instead of reusing a file picked earlier.
			openFileDialog1.FileName = "";
			openFileDialog1.Filter = "Excel Files |*.xls";
			openFileDialog1.ShowDialog();
			strFileName = openFileDialog1.FileName;
			if (strFileName != "") {
				// Repaints the form once the dialog has closed, before the longer import work
				// starts.
				Refresh();
				// Part 1 imports sales, one tblForm801 row per customer TIN and financial year.
				if (GrdType == "TreeNodePart1") {
					string tableName = "[Sales$]";
					// The sheet query sums the amount columns per customer TIN and year and drops
					// rows whose net taxable amount is zero. For example, two rows for the same
					// TIN in year "2015-2016" with net 1000 and 500 become one row with 1500.
					DataTable dt = OpenEcelSheet(strFileName, "Sales", " SELECT  `Financial year`,`TIN of customer`,sum(`Net taxable amount`) as `Net taxable amount`,sum(`Output VAT amount`) as `Output VAT amount`,sum(`Grand Total`) as `Grand Total`,sum(`OtherLocal Taxable Sales`)  as `OtherLocal Taxable Sales` FROM " + tableName + " where `Net taxable amount`<>0 group by `TIN of customer`,`Financial year`");
					// A null result from OpenEcelSheet ends the import straight away, with no
					// message from this method.
					if (dt == null) {
						return;
					}
					// An empty result, for example when every row has a zero net amount, is
					// reported, and the connection is closed before returning.
					if (dt.Rows.Count == 0) {
						MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						objConexionExcel.Close();
						return;
					}

					// Looks for rows already stored for this return and part; whether any exist
					// decides if the overwrite question is asked.
					DataTable dt_sheck801 = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");

					// Reads the stored other-turnover total now, before any delete below, so the
					// append path can still add to it. IIF and ISNULL turn a missing sum into 0,
					// so this query returns exactly one row.
					DataTable dt_sheck801other = od.Execute("select IIF(ISNULL(Sum(nTurnoverAmt)),0,Sum(nTurnoverAmt)) as `nTurnoverAmt` from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
					if (dt_sheck801.Rows.Count > 0) {
						// Convert.ToString on the DialogResult gives the enum name, "Yes", "No" or
						// "Cancel", which the tests below compare against. When no rows exist the
						// question is not asked and strResponse stays empty, which is treated the
						// same as overwrite for the turnover total.
						strResponse = Convert.ToString(MessageBox.Show("Data already exists, Do You want to Overwrite Existing " + " Data...? " + "\n" + "Click 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
						// "Yes" clears this part's form rows and its turnover total; "No" leaves
						// the stored rows in place so the new rows are appended to them.
						if (strResponse == "Yes") {
							od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
							od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
						} else if (strResponse == "Cancel") {
							objConexionExcel.Close();
							return;
						}
					}

					// The turnover row is deleted in every case, because a single fresh row
					// carrying the combined total is inserted after the loop.
					od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
					int iCnt = 0;
					string strTin = "";
					// On append the total starts from the stored amount read earlier; otherwise it
					// starts at 0. Program.val receives the value joined with an empty string, so
					// a DBNull arrives as an empty string.
					dblOtherTurnover = (strResponse == "No") ? Program.val(dt_sheck801other.Rows[0]["nTurnoverAmt"] + "") : 0;
					// iCnt counts only rows that are inserted; rows of another financial year are
					// skipped silently.
					for (int i = 0; i <= dt.Rows.Count - 1; i++) {
						if (Convert.ToString(dt.Rows[i]["Financial year"].ToString()) != "") {
							// Keeps only rows whose year text matches the selected year written as
							// "start-end". With nFyear 2015 the row must read exactly "2015-2016".
							if (Convert.ToString(dt.Rows[i]["Financial year"].ToString()) == Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1))) {
								strTin = "";
								// The stored TIN must carry a "V": a TIN that already holds a "V"
								// anywhere is kept as it is, and any other non-empty TIN gets one
								// added. For example "27123456789" becomes "27123456789V". An
								// empty TIN stays empty.
								if ((dt.Rows[i]["TIN of customer"].ToString() ?? "") != "") {
									if (!(dt.Rows[i]["TIN of customer"].ToString().LastIndexOf("V") < 0)) {
										strTin = dt.Rows[i]["TIN of customer"].ToString() ?? "";
									} else {
										strTin = dt.Rows[i]["TIN of customer"].ToString() + "V";
									}
								}
								try {
									// Invoice number and date are stored empty for this part. The
									// grand amount is built as net taxable plus output VAT, so
									// 1000 and 50 store 1050, and the sheet's Grand Total column
									// is not used. Doubling single quotes in the TIN keeps the SQL
									// literal well-formed.
									od.Execute("INSERT INTO " + " tblForm801 " + " (nCodeNo , nFinYear ,nPeriod,nReturnID,cTableId,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp, nTaxAmount , nOutputAmount , nGrandAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "', '" + GrdType + "','','','" + strTin.Replace("'", "''") + "','" + Program.val(dt.Rows[i]["Net taxable amount"] + "") + "','" + Program.val(dt.Rows[i]["Output VAT amount"] + "") + "','" + (Program.val(dt.Rows[i]["Net taxable amount"] + "") + Program.val(dt.Rows[i]["Output VAT amount"] + "")) + "')");
									// The other-local-sales amount is added to the running total
									// only after the insert succeeds, so a failed row does not
									// count.
									dblOtherTurnover += Program.val(dt.Rows[i]["OtherLocal Taxable Sales"] + "");
									iCnt = iCnt + 1;
								} catch (Exception e) {
									Exception ex = e;
									od.RollbackTrans();
									MessageBox.Show(ex.Message, "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}
							}
						}
					}
					// Writes the combined turnover total as the single row for this return and
					// part. This happens even when no rows were inserted, in which case it stores
					// the starting total.
					od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + GrdType + "',  + '" + Program.val(dblOtherTurnover + "") + "')");

                    // The grid and data are reloaded only when at least one row went in; otherwise
                    // the user is told nothing matched the selected year.
                    if (iCnt > 0) {
						MessageBox.Show(iCnt + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						FillGridPart1(GrdForm801);
						GetData();
					} else {
						MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

				}


				// Part 2 follows the same steps as part 1 for purchases, grouping per supplier TIN
				// and year from the Purchases sheet.
				if (GrdType == "TreeNodePart2") {
					string tableName = "[Purchases$]";
					// The sheet query groups by the supplier TIN column and still sums the
					// other-local-sales column, which the loop below adds to the turnover total.
					DataTable dt = OpenEcelSheet(strFileName, "Purchases", " SELECT  `Financial year`,`TIN of Supplier`,sum(`Net taxable amount`) as `Net taxable amount`,sum(`Output VAT amount`) as `Output VAT amount`,sum(`Grand Total`) as `Grand Total`,sum(`OtherLocal Taxable Sales`)  as `OtherLocal Taxable Sales` FROM " + tableName + " where `Net taxable amount`<>0 group by `TIN of Supplier`,`Financial year`");
					if (dt == null) {
						return;
					}
					if (dt.Rows.Count == 0) {
						MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						objConexionExcel.Close();
						return;
					}

					DataTable dt_sheck801 = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");

					// Same overwrite, append or cancel choice as part 1, applied to this part's
					// rows.
					if (dt_sheck801.Rows.Count > 0) {
						strResponse = Convert.ToString(MessageBox.Show("Data already exists, Do You want to Overwrite Existing " + " Data...? " + "\n" + "Click 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
						if (strResponse == "Yes") {
							od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");

							od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
						} else if (strResponse == "Cancel") {
							objConexionExcel.Close();
							return;
						}
					}

					// Here the stored total for append is taken from StoredOtherTurnover before
					// the delete on the next line; the order matters, because the delete removes
					// the row the total was kept in.
					dblOtherTurnover = (strResponse == "No") ? StoredOtherTurnover(true) : 0;
					od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
					int iCnt = 0;
					string strTin = "";
					// Rows are filtered by financial year and their TIN normalised with the
					// trailing "V" rule, the same way as in part 1.
					for (int i = 0; i <= dt.Rows.Count - 1; i++) {
						if (Convert.ToString(dt.Rows[i]["Financial year"].ToString()) != "") {
							if (Convert.ToString(dt.Rows[i]["Financial year"].ToString()) == Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1))) {
								strTin = "";
								if ((dt.Rows[i]["TIN of supplier"].ToString() ?? "") != "") {
									if (!(dt.Rows[i]["TIN of supplier"].ToString().LastIndexOf("V") < 0)) {
										strTin = dt.Rows[i]["TIN of supplier"].ToString() ?? "";
									} else {
										strTin = dt.Rows[i]["TIN of supplier"].ToString() + "V";
									}
								}
								try {
									// As in part 1, the grand amount stored is net taxable plus
									// output VAT, and the invoice number and date are left empty.
									od.Execute("INSERT INTO " + " tblForm801 " + " (nCodeNo , nFinYear ,nPeriod,nReturnID ,cTableId,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp, nTaxAmount , nOutputAmount , nGrandAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + GrdType + "','','','" + strTin.Replace("'", "''") + "','" + Program.val(dt.Rows[i]["Net taxable amount"] + "") + "','" + Program.val(dt.Rows[i]["Output VAT amount"] + "") + "','" + (Program.val(dt.Rows[i]["Net taxable amount"] + "") + Program.val(dt.Rows[i]["Output VAT amount"] + "")) + "')");
									// Adds this row's other-local-sales amount to the running
									// turnover total only once its insert has succeeded.
									dblOtherTurnover += Program.val(dt.Rows[i]["OtherLocal Taxable Sales"] + "");

									iCnt = iCnt + 1;
								} catch (Exception e) {
									Exception ex = e;
									od.RollbackTrans();
									MessageBox.Show(ex.Message, "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}
							}
						}
					}
					od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + GrdType + "',  + '" + Program.val(dblOtherTurnover + "") + "')");
					if (iCnt > 0) {
						MessageBox.Show(iCnt + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// On success part 2's own grid fill runs, then GetData.
						FillGridPart2(GrdForm801);
						GetData();
					} else {
						MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

				}
				// Part 3 imports customer debit and credit notes, one row per customer TIN, year,
				// note number and note date.
				if (GrdType == "TreeNodePart3") {
					string tableName = "[Customer DR&CR$]";

					// The extra grouping on note number and date keeps each note apart, so only
					// rows repeating the same TIN, year, note and date are summed together. The
					// note column name ends in a space, and the same name is used when reading the
					// row.
					DataTable dt = OpenEcelSheet(strFileName, "Customer DR&CR", " SELECT  `Financial year`,`Dr note/Cr note `,`Dr note/Cr note Date`,`TIN of customer`,sum(`Net taxable amount`) as `Net taxable amount`,sum(`Output VAT amount`) as `Output VAT amount`,sum(`Grand Total`) as `Grand Total`,sum(`Sales Dr/Cr Note/Goods Return`)  as `Sales Dr/Cr Note/Goods Return` FROM " + tableName + " where `Net taxable amount`<>0 group by `TIN of customer`,`Financial year`,`Dr note/Cr note `,`Dr note/Cr note Date`");
					if (dt == null) {
						return;
					}
					if (dt.Rows.Count == 0) {
						MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						objConexionExcel.Close();
						return;
					}

					DataTable dt_sheck801 = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");

					// Same overwrite, append or cancel choice, with "Yes" clearing both this
					// part's rows and its turnover total.
					if (dt_sheck801.Rows.Count > 0) {
						strResponse = Convert.ToString(MessageBox.Show("Data already exists, Do You want to Overwrite Existing " + " Data...? " + "\n" + "Click 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
						if (strResponse == "Yes") {
							od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
							od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
						} else if (strResponse == "Cancel") {
							objConexionExcel.Close();
							return;
						}
					}

					// The stored total is read for append before the delete that follows, as in
					// part 2.
					dblOtherTurnover = (strResponse == "No") ? StoredOtherTurnover(true) : 0;
					od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
					int iCnt = 0;
					string strTin = "";
					// Year filter and TIN normalisation match parts 1 and 2.
					for (int i = 0; i <= dt.Rows.Count - 1; i++) {
						if (Convert.ToString(dt.Rows[i]["Financial year"].ToString()) != "") {
							if (Convert.ToString(dt.Rows[i]["Financial year"].ToString()) == Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1))) {
								strTin = "";
								if ((dt.Rows[i]["TIN of customer"].ToString() ?? "") != "") {
									if (!(dt.Rows[i]["TIN of customer"].ToString().LastIndexOf("V") < 0)) {
										strTin = dt.Rows[i]["TIN of customer"].ToString() ?? "";
									} else {
										strTin = dt.Rows[i]["TIN of customer"].ToString() + "V";
									}
								}
								try {
									// Unlike parts 1 and 2, the note number and date are stored,
									// and the grand amount comes from the sheet's Grand Total
									// column. The date goes through ClsSchMain.GetDate and
									// Convert.ToDateTime and is written as dd/MM/yyyy; a value
									// that cannot convert throws inside the try and rolls the
									// import back.
									od.Execute("INSERT INTO " + " tblForm801 " + " (nCodeNo , nFinYear ,nPeriod,nReturnID ,cTableId,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp, nTaxAmount , nOutputAmount , nGrandAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "' ,'" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + GrdType + "','" + dt.Rows[i]["Dr note/Cr note "].ToString().Replace("'", "''") + "','" + Convert.ToDateTime(ClsSchMain.GetDate(dt.Rows[i]["Dr note/Cr note Date"] + "")).ToString("dd/MM/yyyy") + "','" + strTin.Replace("'", "''") + "','" + (Program.val(dt.Rows[i]["Net taxable amount"] + "")) + "','" + (Program.val(dt.Rows[i]["Output VAT amount"] + "")) + "','" + (Program.val(dt.Rows[i]["Grand Total"] + "")) + "')");
									// The turnover total for this part adds up the sales note and
									// goods return column.
									dblOtherTurnover += Program.val(dt.Rows[i]["Sales Dr/Cr Note/Goods Return"] + "");


									iCnt = iCnt + 1;
								} catch (Exception e) {
									Exception ex = e;
									od.RollbackTrans();
									MessageBox.Show(ex.Message, "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}
							}
						}
					}
					od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + GrdType + "',  + '" + Program.val(dblOtherTurnover + "") + "')");
					if (iCnt > 0) {
						MessageBox.Show(iCnt + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// On success part 3's grid fill runs, then GetData.
						FillGridPart3(GrdForm801);
						GetData();
					} else {
						MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

				}

				// Part 4 mirrors part 3 for supplier notes from the Supplier DR&CR sheet.
				if (GrdType == "TreeNodePart4") {
					string tableName = "[Supplier DR&CR$]";

					// Groups by supplier TIN, year, note number and note date and sums the
					// purchase note column that feeds the turnover total.
					DataTable dt = OpenEcelSheet(strFileName, "Supplier DR&CR", " SELECT  `Financial year`,`Dr note/Cr note `,`Dr note/Cr note Date`,`TIN of supplier`,sum(`Net taxable amount`) as `Net taxable amount`,sum(`Output VAT amount`) as `Output VAT amount`,sum(`Grand Total`) as `Grand Total`,sum(`Purchase Cr/Dr Note/Goods`)  as `Purchase Cr/Dr Note/Goods` FROM " + tableName + " where `Net taxable amount`<>0 group by `TIN of supplier`,`Financial year`,`Dr note/Cr note `,`Dr note/Cr note Date`");
					if (dt == null) {
						return;
					}
					if (dt.Rows.Count == 0) {
						MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						objConexionExcel.Close();
						return;
					}

					DataTable dt_sheck801 = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");

					if (dt_sheck801.Rows.Count > 0) {
						strResponse = Convert.ToString(MessageBox.Show("Data already exists, Do You want to Overwrite Existing " + " Data...? " + "\n" + "Click 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
						if (strResponse == "Yes") {
							od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
							od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
						} else if (strResponse == "Cancel") {
							objConexionExcel.Close();
							return;
						}
					}

					// The stored total is read for append before the delete, as in parts 2 and 3.
					dblOtherTurnover = (strResponse == "No") ? StoredOtherTurnover(true) : 0;
					od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
					int iCnt = 0;
					string strTin = "";
					for (int i = 0; i <= dt.Rows.Count - 1; i++) {
						if (Convert.ToString(dt.Rows[i]["Financial year"].ToString()) != "") {
							if (Convert.ToString(dt.Rows[i]["Financial year"].ToString()) == Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1))) {
								strTin = "";
								if ((dt.Rows[i]["TIN of supplier"].ToString() ?? "") != "") {
									if (!(dt.Rows[i]["TIN of supplier"].ToString().LastIndexOf("V") < 0)) {
										strTin = dt.Rows[i]["TIN of supplier"].ToString() ?? "";
									} else {
										strTin = dt.Rows[i]["TIN of supplier"].ToString() + "V";
									}
								}
								try {
									// Stores the note number, the note date converted to
									// dd/MM/yyyy and the sheet's Grand Total, the same way as part
									// 3; a date that fails to convert rolls the import back.
									od.Execute("INSERT INTO " + " tblForm801 " + " (nCodeNo , nFinYear,nPeriod,nReturnID  ,cTableId,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp, nTaxAmount , nOutputAmount , nGrandAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "' ,'" + GrdType + "','" + dt.Rows[i]["Dr note/Cr note "].ToString().Replace("'", "''") + "','" + Convert.ToDateTime(ClsSchMain.GetDate(dt.Rows[i]["Dr note/Cr note Date"] + "")).ToString("dd/MM/yyyy") + "','" + strTin.Replace("'", "''") + "','" + Program.val(dt.Rows[i]["Net taxable amount"] + "") + "','" + Program.val(dt.Rows[i]["Output VAT amount"] + "") + "','" + Program.val(dt.Rows[i]["Grand Total"] + "") + "')");
									// Adds the purchase note amount to the running turnover total
									// after a successful insert.
									dblOtherTurnover += Program.val(dt.Rows[i]["Purchase Cr/Dr Note/Goods"] + "");
									iCnt = iCnt + 1;
								} catch (Exception e) {
									Exception ex = e;
									od.RollbackTrans();
									MessageBox.Show(ex.Message, "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}
							}
						}
					}
					od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + GrdType + "',  + '" + Program.val(dblOtherTurnover + "") + "')");
					if (iCnt > 0) {
						MessageBox.Show(iCnt + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						FillGridPart4(GrdForm801);
						GetData();
					} else {
						MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);

					}
				}
				// Part 5 imports CST sales row by row: its query has no grouping, no zero filter
				// and no financial-year check, so every sheet row is inserted.
				if (GrdType == "TreeNodePart5") {
					string tableName = "[CST sales$]";

					// Only the five listed columns are read; the sheet needs no year column for
					// this part.
					DataTable dt = OpenEcelSheet(strFileName, "CST sales", " SELECT  `Name of Customer`,`TIN of customer(if any)`,`Transaction Type`,`Gross Total(Rupee symbol)`,`Major Commodity` FROM " + tableName + " ");
					if (dt == null) {
						return;
					}
					if (dt.Rows.Count == 0) {
						MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						objConexionExcel.Close();
						return;
					}

					DataTable dt_sheck801 = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
					// "Yes" here deletes only the tblForm801 rows; this part never reads or writes
					// tblOtherTurnover801.
					if (dt_sheck801.Rows.Count > 0) {
						strResponse = Convert.ToString(MessageBox.Show("Data already exists, Do You want to Overwrite Existing " + " Data...? " + "\n" + "Click 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
						if (strResponse == "Yes") {
							od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
						} else if (strResponse == "Cancel") {
							objConexionExcel.Close();
							return;
						}
					}

					int iCnt = 0;
					// The total is reset, but nothing in this branch adds to it or stores it.
					dblOtherTurnover = 0;
					string strTin = "";
					// Each row's TIN gets the same "V" rule, and then the row is inserted without
					// any filter.
					for (int i = 0; i <= dt.Rows.Count - 1; i++) {
						strTin = "";
						if ((dt.Rows[i]["TIN of customer(if any)"].ToString() ?? "") != "") {
							if (!(dt.Rows[i]["TIN of customer(if any)"].ToString().LastIndexOf("V") < 0)) {
								strTin = dt.Rows[i]["TIN of customer(if any)"].ToString() ?? "";
							} else {
								strTin = dt.Rows[i]["TIN of customer(if any)"].ToString() + "V";
							}
						}
						try {
							// The customer name, transaction type and commodity go through
							// clsCommon.Txt, and the gross total goes into nGrandAmount. The
							// invoice fields are stored empty and the tax and output amounts as 0.
							od.Execute("INSERT INTO " + " tblForm801(nCodeNo , nFinYear,nPeriod,nReturnID ,cTableId,cNameCS,cTINCustSupp,cTransType,nGrandAmount,cMajComm,cTaxIvoiceNo,cTaxInvoiceDate,nTaxAmount,nOutputAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + GrdType + "','" + clsCommon.Txt(dt.Rows[i]["Name of Customer"].ToString()) + "','" + strTin.Replace("'", "''") + "','" + clsCommon.Txt(dt.Rows[i]["Transaction Type"].ToString()) + "','" + Program.val(dt.Rows[i]["Gross Total(Rupee symbol)"] + "") + "','" + clsCommon.Txt(dt.Rows[i]["Major Commodity"].ToString()) + "','','','0','0')");
							iCnt = iCnt + 1;
						} catch (Exception e) {
							Exception ex = e;
							od.RollbackTrans();
							MessageBox.Show(ex.Message, "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
					if (iCnt > 0) {
						MessageBox.Show(iCnt + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						FillGridPart5(GrdForm801);
						GetData();
					} else {
						MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

				}
				// Part 6 imports CST purchases row by row, again with no grouping and no year
				// check.
				if (GrdType == "TreeNodePart6") {
					string tableName = "[CST Purchases$]";

					// Rows with an empty supplier name are left out by the query, so blank lines
					// at the end of the sheet are not imported.
					DataTable dt = OpenEcelSheet(strFileName, "CST Purchases", " SELECT  `Name of Supplier`,`TIN of supplier(if any)`,`Transaction Type`,`Any other cost of purchase`,`Gross Total(Rupee symbol)`,`Purchase from Unregistered Dealer` FROM " + tableName + " where `Name of Supplier`<>''");
					if (dt == null) {
						return;
					}
					if (dt.Rows.Count == 0) {
						MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						objConexionExcel.Close();
						return;
					}

					DataTable dt_sheck801 = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
					// Same choice as the other parts, with "Yes" clearing this part's rows and
					// turnover total.
					if (dt_sheck801.Rows.Count > 0) {
						strResponse = Convert.ToString(MessageBox.Show("Data already exists, Do You want to Overwrite Existing " + " Data...? " + "\n" + "Click 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
						if (strResponse == "Yes") {
							od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
							od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
						} else if (strResponse == "Cancel") {
							objConexionExcel.Close();
							return;
						}
					}

					// The stored total is read for append before the delete, as in parts 2 to 4.
					dblOtherTurnover = (strResponse == "No") ? StoredOtherTurnover(true) : 0;
					od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = '" + GrdType + "'", "Data");
					int iCnt = 0;
					string strTin = "";
					// Each supplier TIN is normalised with the same "V" rule.
					for (int i = 0; i <= dt.Rows.Count - 1; i++) {
						strTin = "";
						if ((dt.Rows[i]["TIN of supplier(if any)"].ToString() ?? "") != "") {
							if (!(dt.Rows[i]["TIN of supplier(if any)"].ToString().LastIndexOf("V") < 0)) {
								strTin = dt.Rows[i]["TIN of supplier(if any)"].ToString() ?? "";
							} else {
								strTin = dt.Rows[i]["TIN of supplier(if any)"].ToString() + "V";
							}
						}
						try {
							// nTaxAmount receives the "Any other cost of purchase" column and
							// nGrandAmount the gross total. The invoice and commodity fields are
							// stored empty, and the output amount as 0.
							od.Execute("INSERT INTO " + " tblForm801(nCodeNo , nFinYear,nPeriod,nReturnID ,cTableId,cNameCS,cTINCustSupp,cTransType,nTaxAmount,nGrandAmount,cMajComm,cTaxIvoiceNo,cTaxInvoiceDate,nOutputAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + GrdType + "','" + clsCommon.Txt(dt.Rows[i]["Name of Supplier"].ToString()) + "','" + strTin.Replace("'", "''") + "','" + clsCommon.Txt(dt.Rows[i]["Transaction Type"].ToString()) + "','" + Program.val(dt.Rows[i]["Any other cost of purchase"] + "") + "','" + Program.val(dt.Rows[i]["Gross Total(Rupee symbol)"] + "") + "','','','','0')");
							iCnt = iCnt + 1;
							// Purchases from unregistered dealers make up this part's turnover
							// total, added after each successful insert.
							dblOtherTurnover += Program.val(dt.Rows[i]["Purchase from Unregistered Dealer"] + "");
						} catch (Exception e) {
							Exception ex = e;
							od.RollbackTrans();
							MessageBox.Show(ex.Message, "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
					// Stores the combined total as this part's single turnover row, as in parts 1
					// to 4.
					od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + GrdType + "',  + '" + Program.val(dblOtherTurnover + "") + "')");

					if (iCnt > 0) {
						MessageBox.Show(iCnt + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						FillGridPart6(GrdForm801);
						GetData();
					} else {
						MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}


			}
			// Reached after any completed branch and also when the dialog was cancelled; the early
			// returns above close the connection themselves or leave before reaching this line.
			objConexionExcel.Close();

		}

	}
}
