/*
 * Imports schedule data into the form's grids and database tables, and drives the Annexure K
 * panel. The import button works in one of two ways: for the Annex1 schedules it regroups purchase
 * entries from the local register by rate, and otherwise it reads a chosen Excel sheet through
 * CheckFiles, matching or creating a contractor for each row before storing that row's amounts.
 * CheckFiles opens the form's shared objConexionExcel, so every later exit must close it. The
 * Annexure K grid keeps its total rows current as amounts change, copies its rows into
 * datagridview1, and can write them into a table of a report file.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using KDKWord;

namespace ValraNex
{
	public partial class FrmAuditReport : System.Windows.Forms.Form
	{
		/// <summary>
		/// Chooses its source from GrdType: the five Annex1 schedules are built from the database
		/// with no file, the six TBTDS schedules read an Excel file, and any other GrdType only
		/// opens the file dialog and then does nothing.
		/// </summary>
		private void CmdImportTDS_Click(object sender, EventArgs e)
		{
			if (GrdType == "Annex1Sch1" || GrdType == "Annex1Sch2" || GrdType == "Annex1Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex1Sch5")
			{
				DataTable dtPurchaseByRate = new DataTable();
				if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data Will be OverWrite", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
				{
					return;
				}
				// The user has already agreed to overwrite, so every stored rate row for this
				// code, year and table is removed before the regrouped rows are written.
				od.Execute("delete from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableID = '" + GrdType + "'");
				// Groups purchases by nAmountRate, giving one row per rate with summed net and
				// tax; for example, two purchases at rate 5 with net 100 and 200 give a single row
				// with net 300.
				dtPurchaseByRate = od.Execute("SELECT SUM(nNetAmount) as `nNetAmount`,nAmountRate ,SUM(nTaxamount) as `nTaxamount` from tblLocalRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and cType = 'Purchase' group by nAmountRate", "tblTDSDetail");
				for (int p = 0; p < dtPurchaseByRate.Rows.Count; p++)
				{
					// cAmt1 holds the summed net amount and cAmt2 the summed tax, while cAmt3 and
					// cAmt4 are stored as zero.
					od.Execute("insert into tblTableRateData(nCodeNo,nFinYear,cTableID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks,cRule,nReduction,cSection)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" + dtPurchaseByRate.Rows[p]["nAmountRate"].ToString() + "','" + dtPurchaseByRate.Rows[p]["nNetAmount"].ToString() + "','" + dtPurchaseByRate.Rows[p]["nTaxamount"].ToString() + "','0','0','','','0','')");
				}
				FilldataFromTblRateDataAmtSetoff();
			}
			else
			{
				DataTable dtTDSData = new DataTable();
				DataTable dtFinENO = new DataTable();
				ClsImport Ob = new ClsImport();
				clsDBConnection Con = new clsDBConnection();
				ClsScheduleMain objSchedule = new ClsScheduleMain();
				string vExcelPath = "";
				string vPayDate;
				string Result;
				string ContId = "";

				vExcelPath = "";
				vPayDate = "";
				Result = "";
				ContId = "";

				OFD.Filter = "\"Microsoft Excel files (*.xls)|*.xls|All Excel File  (*.xlsx)|\"";
				OFD.FileName = "";
				// If the dialog is cancelled, FileName stays empty because it was cleared just
				// above, so the check below skips the import.
				OFD.ShowDialog();
				vExcelPath = OFD.FileName;

				if (vExcelPath != "")
				{
					if (GrdType == "TBTDSSch1" || GrdType == "TBTDSSch1AnnXCD" || GrdType == "TBTDSSch2" || GrdType == "TBTDSSch3" || GrdType == "TBTDSSch4" || GrdType == "TBTDSSch5")
					{
						// A null result means CheckFiles has already shown the error and closed
						// the connection. An empty table means the connection is still open, so it
						// is closed here.
						dtTDSData = CheckFiles(vExcelPath, "TDS detail");
						if (dtTDSData == null)
							return;
						if (dtTDSData.Rows.Count == 0)
						{
							objConexionExcel.Close();
							return;
						}

						// Applies only to the first data row. When that row has neither a
						// contractor code nor a name, the import goes on only if its turnover and
						// tax-deducted cells are both filled and its amount-paid cell is blank. In
						// every other such case it stops without a message.
						if (Convert.ToString(dtTDSData.Rows[0]["Contractor Code*"]) == "" && Convert.ToString(dtTDSData.Rows[0]["Name Of Contractor*"]) == "")
						{
							if (Convert.ToString(dtTDSData.Rows[0]["Turnover on which TDS made *"]) == "" || Convert.ToString(dtTDSData.Rows[0]["Amount of tax deducted *"]) == "" || Convert.ToString(dtTDSData.Rows[0]["Amount paid *"]) != "")
							{
								objConexionExcel.Close();
								return;
							}
						}
						DataTable tblData = new DataTable();
						// Existing rows for this schedule are deleted only after the user
						// confirms. Answering No closes the Excel connection and leaves the stored
						// data unchanged.
						tblData = Con.setDataSet("select * from tblTableTaxData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'", "Data");
						if (tblData.Rows.Count > 0)
						{
							Result = MessageBox.Show("Data already exists ... Do You Want To Import Data. ", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString();
							if (Result == "Yes")
							{
								Con.setDataSet("delete * from tblTableTaxData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'", "Data");
							}
							else
							{
								objConexionExcel.Close();
								return;
							}
						}

						for (int i = 0; i < dtTDSData.Rows.Count; i++)
						{
							// Resetting vPayDate stops one row's payment date carrying over to the next.
							vPayDate = "";
							// A row is stored only if it has both a contractor code and a name,
							// plus at least one of the three amount cells. Any other row is
							// skipped without notice.
							if (Convert.ToString(dtTDSData.Rows[i]["Contractor Code*"]) != "" && Convert.ToString(dtTDSData.Rows[i]["Name Of Contractor*"]) != "")
							{
								if (Convert.ToString(dtTDSData.Rows[i]["Turnover on which TDS made *"]) != "" || Convert.ToString(dtTDSData.Rows[i]["Amount of tax deducted *"]) != "" || Convert.ToString(dtTDSData.Rows[i]["Amount paid *"]) != "")
								{
									ContId = "";
									// A contractor counts as known only when code, name and TIN
									// all match under the current nCodeNo. If any one of them
									// differs, a new master row is created.
									tblData = Con.Execute("Select * from tblContractorMaster Where nCodeNo = " + clsCommon.vCodeNo + " and cContCode = '" + SqlText(Convert.ToString(dtTDSData.Rows[i]["Contractor Code*"])) + "'  and cContName ='" + SqlText(Convert.ToString(dtTDSData.Rows[i]["Name Of Contractor*"])) + "' and cRcNo = '" + SqlText(Convert.ToString(dtTDSData.Rows[i]["TIN"])) + "'", "DATA");
									if (tblData.Rows.Count > 0)
									{
										ContId = Convert.ToString(tblData.Rows[0]["nId"]);
									}
									else
									{
										// The new id is one more than the largest nID in the
										// table, or 1 if the table is empty; for example, a
										// largest id of 7 gives 8. Its master row is stored with
										// blank address fields.
										ContId = Convert.ToString(Program.val(Con.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblContractorMaster") ?? ""));
										Con.exeSQLQuery("insert into tblContractorMaster(nId,nCodeNo,cContCode,cContName,cRcNo,cBuildName,cBuildNo,cStreet,cArea,cCity,cPinCode,cDistt,cState)values(" + ContId + "," + clsCommon.vCodeNo + ",'" + SqlText(Convert.ToString(dtTDSData.Rows[i]["Contractor Code*"])) + "','" + SqlText(Convert.ToString(dtTDSData.Rows[i]["Name Of Contractor*"])) + "','" + SqlText(Convert.ToString(dtTDSData.Rows[i]["TIN"])) + "','','','','','','','','')");
									}
									// A payment date is used only when its text is longer than 10
									// characters. The first 10 are reformatted as dd/MM/yyyy, and
									// otherwise vPayDate stays empty.
									if (dtTDSData.Rows[i]["Date of Payment"].ToString() != "")
									{
										if (dtTDSData.Rows[i]["Date of Payment"].ToString().Length > 10)
										{
											vPayDate = dtTDSData.Rows[i]["Date of Payment"].ToString().Substring(0, 10);
											vPayDate = Convert.ToDateTime(objSchedule.GetDate(vPayDate.ToString())).ToString("dd/MM/yyyy");
										}
									}
									// Each amount passes through Program.val before it goes into
									// the numeric columns. The interest amount is stored, quoted,
									// in cQuantum, and ContId ties the row to the contractor found
									// or created above.
									od.Execute("insert into tblTableTaxData(nCodeNo,nFinYear,cTableID,cPeriodFrom,cPeriodTo,cAmt1,cAmt2,cAmt3,cAmt4,cPayDate,cQuantum,nContid)values(" + clsCommon.vCodeNo + "," + clsCommon.nFyear + ",'" + GrdType + "','','',"
									+ Program.val(string.Concat(dtTDSData.Rows[i]["Turnover on which TDS made *"])) + ","
									+ Program.val(string.Concat(dtTDSData.Rows[i]["Amount of tax deducted *"])) + ","
									+ Program.val(string.Concat(dtTDSData.Rows[i]["Amount paid *"])) + ","
									+ Program.val(string.Concat(dtTDSData.Rows[i]["Amount of Tax to be deducted"])) + ",'" + vPayDate + "','" + Program.val(string.Concat(dtTDSData.Rows[i]["Interest Amount"])) + "'," + ContId + ")");
								}
							}

						}

						// This message appears even when every row was skipped and nothing was
						// inserted.
						System.Windows.Forms.MessageBox.Show("Import Successfully", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

						// The grid is rebuilt and refilled from the stored rows before the shared
						// Excel connection is closed.
						oSchedule.TDSDetailNewForAnnD(datagridview1);
						FillDataTblTDSData();
						objConexionExcel.Close();
					 }
				}
			}
		}

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal; for example,
		/// a'b becomes a''b. A null value becomes an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Reads a whole worksheet into a DataTable. HDR=YES makes the sheet's first row the column
		/// names that the import code looks up, such as "Contractor Code*".
		/// </summary>
		private DataTable CheckFiles(string strExlPath, string strSheet)
		{
			string strSql = "";
			string ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strExlPath + ";Extended Properties='Excel 8.0;HDR=YES;'";
			strSql = "SELECT * FROM [" + strSheet + "$]  ";
			try
			{
				objConexionExcel.ConnectionString = ConnString;
				OleDbCommand cmdExcel1 = new OleDbCommand(strSql, objConexionExcel);
				// On success the shared connection is left open, so the caller must close it.
				objConexionExcel.Open();
				OleDbDataAdapter oleda = new OleDbDataAdapter(cmdExcel1);
				DataSet objDs = new DataSet();


				oleda.Fill(objDs);
				return objDs.Tables[0];

			}
			catch (Exception ex)
			{
				// A missing sheet is recognised by matching this exact provider message text. Any
				// other failure shows its own message, and the method returns null after closing
				// the connection.
				if (ex.Message == "'TDS detail$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.")
				{
					System.Windows.Forms.MessageBox.Show("Sheet Does Not Exist ", "Bravetix e MVAT ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				objConexionExcel.Close();
				return null;
			}

		}
		/// <summary>
		/// Sizes the Annexure K panel to the form's width and height, places it at the form's Left
		/// and Top, and then has ClsScheduleMain lay out DGAnnexureK.
		/// </summary>
		private void CmdAnenxureK_Click(object sender, EventArgs e)
		{
			ClsScheduleMain objSchedule = new ClsScheduleMain();
			GrpAnnexureK.Visible = true;
			GrpAnnexureK.Width = this.Width;
			GrpAnnexureK.Height = this.Height;
			GrpAnnexureK.Left = this.Left;
			GrpAnnexureK.Top = this.Top;

			objSchedule.DesignAnnexureK(DGAnnexureK);
		}

		private void CmdExit_Click(object sender, EventArgs e)
		{
			GrpAnnexureK.Visible = false;
		}

		private void Cmdok_Click(object sender, EventArgs e)
		{
			string Result = "";
			int ij = 0;
			int rec = 0;
			ClsScheduleMain objSchedule = new ClsScheduleMain();
			// Yes hands datagridview1 to DeterminationTO and then writes from row 0. No appends,
			// starting at datagridview1's last row index. Cancel leaves both grids unchanged.
			Result = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "Bravetix eMVAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();

			if (Result == "Yes")
			{
				objSchedule.DeterminationTO(datagridview1);
				rec = 0;
				// With ChkBlank checked, 32 rows are added up front and every row index not
				// skipped is copied, including rows with zero amounts. If DGAnnexureK holds 38
				// rows, the loop visits indexes 0 to 36 and copies 32 of them, which fills exactly
				// the rows added.
				if (ChkBlank.Checked == true)
				{
					datagridview1.Rows.Add(32);
				}
				for (ij = 0; ij < DGAnnexureK.Rows.Count - 1; ij++)
				{
					if (ChkBlank.Checked == true)
					{
						// Indexes 1, 27, 28, 34 and 36 are never copied. Rows 27 and 34 hold the
						// sums that DGAnnexureK_CellValueChanged writes.
						if (ij != 1 && ij != 27 && ij != 28 && ij != 34 && ij != 36)
						{
							datagridview1[1, rec].Value = DGAnnexureK[1, ij].Value;
							datagridview1[2, rec].Value = DGAnnexureK[2, ij].Value;
							datagridview1[3, rec].Value = DGAnnexureK[3, ij].Value;
							rec += 1;
						}
					}
					else
					{
						// Without ChkBlank, a target row is added only when column 2 or column 3
						// parses above zero, so all-zero rows are left out.
						if (Program.val(DGAnnexureK[2, ij].Value + "") > 0 || Program.val(DGAnnexureK[3, ij].Value + "") > 0)
						{
							if (ij != 1 && ij != 27 && ij != 28 && ij != 34 && ij != 36)
							{
								datagridview1.Rows.Add(1);
								datagridview1[1, rec].Value = DGAnnexureK[1, ij].Value;
								datagridview1[2, rec].Value = DGAnnexureK[2, ij].Value;
								datagridview1[3, rec].Value = DGAnnexureK[3, ij].Value;
								rec += 1;
							}
						}
					}
				}
			}
			else if (Result == "No")
			{
				rec = datagridview1.Rows.Count - 1;
				if (ChkBlank.Checked == true)
				{
					datagridview1.Rows.Add(32);
				}
				for (ij = 0; ij < DGAnnexureK.Rows.Count - 1; ij++)
				{
					if (ChkBlank.Checked == true)
					{
						if (ij != 1 && ij != 27 && ij != 28 && ij != 34 && ij != 36)
						{
							datagridview1[1, rec].Value = DGAnnexureK[1, ij].Value;
							datagridview1[2, rec].Value = DGAnnexureK[2, ij].Value;
							datagridview1[3, rec].Value = DGAnnexureK[3, ij].Value;
							rec += 1;
						}
					}
					else
					{
						if (Program.val(DGAnnexureK[2, ij].Value + "") > 0 || Program.val(DGAnnexureK[3, ij].Value + "") > 0)
						{
							if (ij != 1 && ij != 27 && ij != 28 && ij != 34 && ij != 36)
							{
								datagridview1.Rows.Add(1);
								datagridview1[1, rec].Value = DGAnnexureK[1, ij].Value;
								datagridview1[2, rec].Value = DGAnnexureK[2, ij].Value;
								datagridview1[3, rec].Value = DGAnnexureK[3, ij].Value;
								rec += 1;
							}
						}
					}
				}
			}
			else if (Result == "Cancel")
				return;

			// Renumbers column 0 from 1 across every row, so appended rows continue the existing
			// sequence.
			for (ij = 0; ij < datagridview1.Rows.Count; ij++)
			{
				datagridview1[0, ij].Value = ij + 1;
			}

			GrpAnnexureK.Visible = false;
		}

		private void DGAnnexureK_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Fills the serial column with the new row's index plus one.
			DGAnnexureK.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
		}

		private void DGAnnexureK_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Only edits to column 2 or 3 recompute the totals, and only within the column that
			// changed.
			if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
			{
				// Row 27 becomes the sum of rows 2 through 26 in the edited column.
				DGAnnexureK[e.ColumnIndex, 27].Value = val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 2].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 3].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 4].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 5].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 6].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 7].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 8].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 9].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 10].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 11].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 12].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 13].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 14].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 15].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 16].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 17].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 18].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 19].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 20].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 21].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 22].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 23].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 24].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 25].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 26].Value));

				// Row 34 becomes the sum of rows 29 through 33.
				DGAnnexureK[e.ColumnIndex, 34].Value = val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 29].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 30].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 31].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 32].Value)) +
													val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 33].Value));

				// Row 35 is row 0 plus row 27 minus row 34; for example, 100 + 50 - 30 gives 120.
				DGAnnexureK[e.ColumnIndex, 35].Value = val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 0].Value)) + val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 27].Value)) - val(Convert.ToString(DGAnnexureK[e.ColumnIndex, 34].Value));
			}
		}

		private void datagridview1_KeyPress(object sender, KeyPressEventArgs e)
		{

		}

		private void LnkDetails1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{

		}

		private void button1_Click_1(object sender, EventArgs e)
		{
			// ik starts at 2, the first table row the loop writes into.
			int ik = 03 - 1;
			KDKWord.KDKWord objWord = new KDKWord.KDKWord();


			objWord.SetReg(clsCommon.IsRegister.ToString());
			objWord.FileOpen(Application.StartupPath.ToString() + "\\reports\\" + "NewReport.BRAVETIX");
			objWord.SetCaption( "MVAT", Program.MdiObj.Icon);
			for (int ij = 0; ij < DGAnnexureK.Rows.Count; ij++)
			{
				// The cursor goes to column 4 of row ik - 1 of table 103 so that the new row is
				// added behind it. Row ik then receives the four grid columns.
				objWord.ctl.Selection.Start = objWord.ctl.Tables.GetItem(103).Cells.GetItem(ik - 1, 4).Start;
				objWord.ctl.Tables.GetItem(103).Rows.Add(TXTextControl.TableAddPosition.Behind, 1);
				objWord.TableText(103, ik, 1, Convert.ToString(DGAnnexureK[0, ij].Value));
				objWord.TableText(103, ik, 2, Convert.ToString(DGAnnexureK[1, ij].Value));
				objWord.TableText(103, ik, 3, Convert.ToString(DGAnnexureK[2, ij].Value));
				objWord.TableText(103, ik, 4, Convert.ToString(DGAnnexureK[3, ij].Value));
				ik++;
			}
			objWord.ShowWord();
		}

		private void GrpAnnexureK_Enter(object sender, EventArgs e)
		{

		}

		private void datagridview1_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Setting Cancel handles the grid's data error here, so the grid does not go on with
			// the failing operation.
			e.Cancel = true;
		}
	}
}
