/*
 * Lays out the column-heading labels above datagridview1 for the grid type in use, and moves the
 * grid's amounts between the grid and the tables tblTableData and tblTableTaxPayData.
 * setmergefieldAnnexure1 first sizes the labels from the grid's column widths. It then places them
 * either in one row or in two tiers, where lblreturn and lblaudit span a pair of sub-labels each.
 * FilldataFromTblTable and SaveTblTable round-trip cells 2, 3 and 5, keyed by the row id in cell
 * 6. FillTableRatePayData and SavetblTableRatePayData round-trip cells 2–6 and 8, keyed by cell 9.
 * Every query is scoped by clsCommon.vCodeNo, clsCommon.nFyear and this.GrdType, and every save
 * deletes that scope before reinserting.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Data.OleDb;

namespace ValraNex
{
	public partial class FrmAuditReport : Form
	{
		/// <summary>
		/// The GrdType parameter hides the form's GrdType field inside this method. Widths are set
		/// before positions because each label's Left is the previous label's Left plus its Width.
		/// </summary>
		private void setmergefieldAnnexure1(string GrdType)
		{
			// Set-off grids have an extra Particulars column at index 2, so the later labels take
			// their widths from one column further right than in the other layouts.
			if (GrdType == "AmtSetoff" || GrdType == "AmtSetoffSch2" || GrdType == "AmtSetoffSch3" || GrdType == "AmtSetoffSch4" || GrdType == "AmtSetoffSch5")
			{
				this.lblsrno.Width = this.datagridview1.Columns[0].Width;
				this.lblrateoftax.Width = this.datagridview1.Columns[1].Width;
				this.lblParticulars.Width = this.datagridview1.Columns[2].Width;
				this.lblliable1.Width = this.datagridview1.Columns[3].Width;
				this.cqb1.Width = this.datagridview1.Columns[4].Width;

			}
			else if (GrdType == "Annex1Sch1" || GrdType == "Annex1Sch2" || GrdType == "Annex1Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex1Sch5")
			{
				this.lblsrno.Width = this.datagridview1.Columns[0].Width;
				this.lblrateoftax.Width = this.datagridview1.Columns[1].Width;
				this.lblliable1.Width = this.datagridview1.Columns[2].Width;
				// Annex1 grids fix the fourth column at 90 pixels and size it from cqb1, the
				// reverse of the other branches, so label and column still match.
				cqb1.Width = 90;
				this.datagridview1.Columns[3].Width = this.cqb1.Width;
				this.lblQuantity.Width = this.datagridview1.Columns[4].Width;
				lbldelete.Text = "Quantity";
			}
			else
			{
				this.lblsrno.Width = this.datagridview1.Columns[0].Width;
				this.lblrateoftax.Width = this.datagridview1.Columns[1].Width;
				this.lblliable1.Width = this.datagridview1.Columns[2].Width;
				this.cqb1.Width = this.datagridview1.Columns[3].Width;
			}
			
			// Annex1, Annex2 and Annex3 grids never show the second amount pair, so lblliable2 and
			// cqb2 keep whatever widths they already had.
			if (GrdType == "Annex2Sch1" || GrdType == "Annex3Sch1" || GrdType == "Annex1Sch1" || GrdType == "Annex2Sch2" || GrdType == "Annex3Sch2" || GrdType == "Annex1Sch2" || GrdType == "Annex2Sch3" || GrdType == "Annex3Sch3" || GrdType == "Annex1Sch3" || GrdType == "Annex2Sch4" || GrdType == "Annex3Sch4" || GrdType == "Annex1Sch4" || GrdType == "Annex2Sch5" || GrdType == "Annex3Sch5" || GrdType == "Annex1Sch5")
			{ 
			
			}else {

				// AmtSetoff alone reads columns 5 and 6 here; the other set-off schedules and the
				// remaining types read columns 4 and 5.
				if (GrdType == "AmtSetoff")
				{
					this.lblliable2.Width = this.datagridview1.Columns[5].Width;
					this.cqb2.Width = this.datagridview1.Columns[6].Width;
				}
				else
				{
					this.lblliable2.Width = this.datagridview1.Columns[4].Width;
					this.cqb2.Width = this.datagridview1.Columns[5].Width;
				}
				
			}
			// Group headings span the two sub-labels beneath them. For example, lblliable1 at 100
			// and cqb1 at 80 give lblreturn a width of 180.
			this.lblreturn.Width = this.lblliable1.Width + this.cqb1.Width;
			this.lblaudit.Width = this.lblliable2.Width + this.cqb2.Width;

			// Annex1Sch1 also appears in the next branch's list, but this branch is tested first,
			// so it takes its lbldelete width from column 6.
			if (GrdType == "AmtSetoff" || GrdType == "Annex1Sch1" || GrdType == "AmtSetoffSch2" || GrdType == "AmtSetoffSch3" || GrdType == "AmtSetoffSch4" || GrdType == "AmtSetoffSch5")
			{
				lbldelete.Width = this.datagridview1.Columns[6].Width;
				if (GrdType == "AmtSetoff")
				{
					lbldiff.Text = "Difference(d-e)";
				}
			}
			else if (GrdType == "Annex2Sch1" || GrdType == "Annex2Sch2" || GrdType == "Annex1Sch2" || GrdType == "Annex2Sch3" || GrdType == "Annex1Sch3" || GrdType == "Annex2Sch4" || GrdType == "Annex1Sch4" || GrdType == "Annex2Sch5" || GrdType == "Annex1Sch5")
			{
				lbldelete.Width = this.datagridview1.Columns[4].Width;
			}
			else if (GrdType == "Annex3Sch1" || GrdType == "Annex3Sch2" || GrdType == "Annex3Sch3" || GrdType == "Annex3Sch4" || GrdType == "Annex3Sch5")
			{
				// Annex3 grids use a single header row: every label is full height, the group
				// headings are hidden, and the method returns before the two-tier layout below.
				cqb2.Text = "Rule under Which the set off is not Admissible";
				lblliable1.Text = "Net Purchase Price";
				lblliable1.Top = lblsrno.Top;
				lblliable1.Height = lblsrno.Height;
				lblsrno.Width = this.datagridview1.Columns[0].Width;
				lblrateoftax.Width = this.datagridview1.Columns[1].Width;
				lblliable1.Width = this.datagridview1.Columns[2].Width;
				cqb1.Width = this.datagridview1.Columns[3].Width;
				cqb2.Width = this.datagridview1.Columns[4].Width;
				lbldelete.Width = this.datagridview1.Columns[5].Width;

				cqb1.Top = lblsrno.Top;
				cqb1.Height = lblsrno.Height;
				cqb2.Height = lblsrno.Height;

				lblsrno.Visible = true;
				lblrateoftax.Visible = true;
				lblliable1.Visible = true;
				cqb1.Visible = true;
				lbldelete.Visible = true;
				cqb2.Visible = true;


				lbldiff.Visible = false;
				lblliable2.Visible = false;
				lblremarks.Visible = false;
				lblreturn.Visible = false;
				lblaudit.Visible = false;
				lbldiff.Visible = false;
				lblremarks.Visible = false;


				// The header row starts just under LblCaption and lines up with the grid's left
				// edge. Each following label starts where the previous one ends.
				lblsrno.Top = LblCaption.Top + LblCaption.Height;
				lblsrno.Left = this.datagridview1.Left;

				lblrateoftax.Top = lblsrno.Top;
				lblrateoftax.Left = lblsrno.Left + lblsrno.Width;

				lblliable1.Top = lblsrno.Top;
				lblliable1.Left = lblrateoftax.Left + lblrateoftax.Width;

				cqb1.Top = lblsrno.Top;
				cqb1.Left = lblliable1.Left + lblliable1.Width;

				cqb2.Top = lblsrno.Top;
				cqb2.Left = cqb1.Left + cqb1.Width;

				lbldelete.Top = lblsrno.Top;
				lbldelete.Left = cqb2.Left + cqb2.Width;

				// The grid is pushed down under the header and shortened by the header's height,
				// so the labels do not cover its first rows.
				this.datagridview1.Height = this.datagridview1.Height - lblsrno.Height;
				this.datagridview1.Top = lblsrno.Top + lblsrno.Height;
				// The early return skips the shared two-tier layout and the Annex5, Annex1/2 and
				// set-off adjustments that follow.
				return;
			}else if (GrdType == "AnnexFullSetSch1" || GrdType == "AnnexFullSetSch2" || GrdType == "AnnexFullSetSch3" || GrdType == "AnnexFullSetSch4" || GrdType == "AnnexFullSetSch5")
			{
				// AnnexFullSet grids use the same single-row arrangement as Annex3, differing only
				// in the heading texts.
				cqb2.Text = "Gross Total";
				lblliable1.Text = "Net Purchase Price";
				cqb1.Text= "Tax Amount Calculation Will be there but changeable";

				lblliable1.Top = lblsrno.Top;
				lblliable1.Height = lblsrno.Height;
				lblsrno.Width = this.datagridview1.Columns[0].Width;
				lblrateoftax.Width = this.datagridview1.Columns[1].Width;
				lblliable1.Width = this.datagridview1.Columns[2].Width;
				cqb1.Width = this.datagridview1.Columns[3].Width;
				cqb2.Width = this.datagridview1.Columns[4].Width;
				lbldelete.Width = this.datagridview1.Columns[5].Width;
				cqb1.Top = lblsrno.Top;
				cqb1.Height = lblsrno.Height;
				cqb2.Height = lblsrno.Height;

				lblsrno.Visible = true;
				lblrateoftax.Visible = true;
				lblliable1.Visible = true;
				cqb1.Visible = true;
				lbldelete.Visible = true;
				cqb2.Visible = true;


				lbldiff.Visible = false;
				lblliable2.Visible = false;
				lblremarks.Visible = false;
				lblreturn.Visible = false;
				lblaudit.Visible = false;
				lbldiff.Visible = false;
				lblremarks.Visible = false;


				lblsrno.Top = LblCaption.Top + LblCaption.Height;
				lblsrno.Left = this.datagridview1.Left;

				lblrateoftax.Top = lblsrno.Top;
				lblrateoftax.Left = lblsrno.Left + lblsrno.Width;

				lblliable1.Top = lblsrno.Top;
				lblliable1.Left = lblrateoftax.Left + lblrateoftax.Width;

				cqb1.Top = lblsrno.Top;
				cqb1.Left = lblliable1.Left + lblliable1.Width;

				cqb2.Top = lblsrno.Top;
				cqb2.Left = cqb1.Left + cqb1.Width;

				lbldelete.Top = lblsrno.Top;
				lbldelete.Left = cqb2.Left + cqb2.Width;

				this.datagridview1.Height = this.datagridview1.Height - lblsrno.Height;
				this.datagridview1.Top = lblsrno.Top + lblsrno.Height;
				return;
			}
			else
			{
				// Types not matched above, including the Annex5 schedules, size lbldelete from
				// column 6.
				this.lbldelete.Width = this.datagridview1.Columns[6].Width;
			}


			// Shared two-tier layout. The top row holds lblsrno, lblrateoftax, lblreturn, lblaudit
			// and lbldelete. lblliable1 and cqb1 sit under lblreturn, and lblliable2 and cqb2 sit
			// under lblaudit.
			lblsrno.Top = LblCaption.Top + LblCaption.Height;
			lblsrno.Left = this.datagridview1.Left;

			lblrateoftax.Top = lblsrno.Top;
			lblrateoftax.Left = lblsrno.Left + lblsrno.Width;

			lblreturn.Top = lblsrno.Top;
			lblreturn.Left = lblrateoftax.Left + lblrateoftax.Width;

			lblaudit.Top = lblsrno.Top;
			lblaudit.Left = lblreturn.Left + lblreturn.Width;
			 
			lbldelete.Top = lblsrno.Top;
			lbldelete.Left = lblaudit.Left + lblaudit.Width;

			// Because lblreturn's width is lblliable1 plus cqb1, the second-row pair fills exactly
			// the span under its heading.
			lblliable1.Top = lblreturn.Top + lblreturn.Height;
			lblliable1.Left = lblreturn.Left;

			cqb1.Top = lblliable1.Top;
			cqb1.Left = lblliable1.Left + lblliable1.Width;

			lblliable2.Top = lblaudit.Top + lblaudit.Height;
			lblliable2.Left = lblaudit.Left;

			cqb2.Top = lblliable2.Top;
			cqb2.Left = lblliable2.Left + lblliable2.Width;


			this.datagridview1.Height = this.datagridview1.Height - lblsrno.Height;
			this.datagridview1.Top = lblsrno.Top + lblsrno.Height;

			

			lblliable1.Text = "Net Purchase Price";
			lblliable2.Text = "Net Purchase Price";

			cqb1.Text = "Tax Amount (Rs.)";
			cqb2.Text = "Tax Amount (Rs.)";



			lblsrno.Visible = true;
			lblrateoftax.Visible = true;
			lblliable1.Visible = true;
			cqb1.Visible = true;
			lblliable2.Visible = true;
			cqb2.Visible = true;
			lblreturn.Visible = true;
			lblaudit.Visible = true;
			lbldiff.Visible = false;
			lblremarks.Visible = false;
			lbldelete.Visible = true;
			// The lower tier takes whatever height is left under the group heading. For example, a
			// lblsrno height of 40 and a lblaudit height of 20 give the sub-labels 20, so both
			// tiers together match lblsrno.
			lblliable1.Height = lblsrno.Height - lblaudit.Height;		
			lblliable2.Height = lblsrno.Height - lblaudit.Height;
			cqb2.Height = lblsrno.Height - lblaudit.Height;
			cqb1.Height = lblsrno.Height - lblaudit.Height;

			// Annex5 grids flatten the two tiers into one full-height row. The four amount labels
			// keep the Left values set above, and since those spans are contiguous, lbldiff and
			// lblremarks are appended after cqb2, then lbldelete.
			if (GrdType == "Annex5Sch1" || GrdType == "Annex5Sch2" || GrdType == "Annex5Sch3" || GrdType == "Annex5Sch4" || GrdType == "Annex5Sch5")
			{
				this.lblliable2.Text = "Total (3a+3b)";
				this.cqb2.Text = "Rule under Which the set off is claimed";
				lblliable2.Visible = true;


				lbldiff.Visible = true;
				lblremarks.Visible = true;

				lbldiff.Top = lblliable2.Top;
				lbldiff.Left = cqb2.Left + cqb2.Width;

				lblliable1.Top = lblsrno.Top;
				lblliable1.Height = lblsrno.Height;
				lblliable2.Top = lblsrno.Top;
				lblliable2.Height = lblsrno.Height;
				cqb2.Top = lblsrno.Top;
				cqb2.Height = lblsrno.Height;
				cqb1.Top = lblsrno.Top;
				cqb1.Height = lblsrno.Height;		

			
				lbldiff.Text = "Reduction, if any";
				lbldiff.Top = lblsrno.Top;
				lbldiff.Height = lblsrno.Height;

				lbldiff.Left = cqb2.Left + cqb2.Width;

				lblremarks.Text = "Tax amount eligible for set -off ";
				lblremarks.Top = lblsrno.Top;
				lblremarks.Height = lblsrno.Height;

				lblremarks.Left = lbldiff.Left + lbldiff.Width;

				lbldelete.Top = lblsrno.Top;
				lbldelete.Left = lblremarks.Left + lblremarks.Width;
				lblreturn.Visible = false;
				lblaudit.Visible = false;
		}
			// Annex1 and Annex2 grids keep only the first pair, now full height, with lbldelete
			// placed directly after cqb1. lblliable1 keeps the Left it got from lblreturn, just
			// right of lblrateoftax.
			if (GrdType == "Annex2Sch1" || GrdType == "Annex1Sch1" || GrdType == "Annex2Sch2" || GrdType == "Annex1Sch2" || GrdType == "Annex2Sch3" || GrdType == "Annex1Sch3" || GrdType == "Annex2Sch4" || GrdType == "Annex1Sch4" || GrdType == "Annex2Sch5" || GrdType == "Annex1Sch5")
		{
				lblliable2.Visible = false;
				cqb2.Visible = false;
				lblaudit.Visible = false;
				lblreturn.Visible = false;

				lblliable1.Top = lblsrno.Top;
				lblliable1.Height = lblsrno.Height;

				lbldelete.Top = lblsrno.Top;
				lbldelete.Left = cqb1.Left + cqb1.Width;
				cqb1.Top = lblsrno.Top;
				cqb1.Height = lblsrno.Height;

		}
			
			// Set-off grids insert lblParticulars after the tax rate and chain Particulars,
			// lblliable1, cqb1, lblliable2 and lbldelete left to right, all full height. cqb2 and
			// the group headings stay hidden.
			if (GrdType == "AmtSetoff" || GrdType == "AmtSetoffSch2" || GrdType == "AmtSetoffSch3" || GrdType == "AmtSetoffSch4" || GrdType == "AmtSetoffSch5")
			{
				cqb2.Visible = false;
				lbldelete.Visible = true;
				if (GrdType == "AmtSetoff")
				{
					lblrateoftax.Text = "Tax Rate (%)";
					lblParticulars.Text = "Particulars";
					lblliable1.Text = "Amount of Set-off claimed by the dealer in Return";
					cqb1.Text = "Set-off determined by auditor";
					// Only the heading letters differ: AmtSetoff refers to columns d and e, while
					// the other set-off schedules refer to c and d.
					lblliable2.Text = "Difference (d-e)";
				}
				else
				{
					lblrateoftax.Text = "Tax Rate (%)";
					lblParticulars.Text = "Particulars";
					lblliable1.Text = "Amount of Set-off claimed by the dealer in Return";
					cqb1.Text = "Set-off determined by auditor";
					lblliable2.Text = "Difference (c-d)";
				}
				lblliable2.Visible = true;
				lblParticulars.Visible = true;
				lblliable1.Visible = true;
			
				lblrateoftax.Top = lblsrno.Top;
				lblrateoftax.Height = lblsrno.Height;

				lblParticulars.Top = lblsrno.Top;
				lblParticulars.Left = lblrateoftax.Left + lblrateoftax.Width;
				lblParticulars.Height = lblsrno.Height;

				lblliable1.Top = lblsrno.Top;
				lblliable1.Height = lblsrno.Height;
				lblliable1.Left = lblParticulars.Left + lblParticulars.Width;

				cqb1.Top = lblsrno.Top;
				cqb1.Height = lblsrno.Height;
				cqb1.Left = lblliable1.Left + lblliable1.Width;

				lblliable2.Top = lblsrno.Top;
				lblliable2.Height = lblsrno.Height;
				lblliable2.Left = cqb1.Left + cqb1.Width;

				lbldelete.Top = lblsrno.Top;
				lbldelete.Height = lblsrno.Height;
				lbldelete.Left = lblliable2.Left + lblliable2.Width;

				lblreturn.Visible = false;
				lblaudit.Visible = false;
			}
		}
		private void button2_Click(object sender, EventArgs e)
		{
			Close();
		}


		/// <summary>
		/// Loads stored amounts into the grid. Row 0 is skipped, and only rows whose cell 6 parses
		/// to a positive row id are looked up.
		/// </summary>
		private void FilldataFromTblTable()
		{


			DataTable dt = new DataTable();
			string s = "";
			for (int i = 1; i < datagridview1.Rows.Count; i++)
			{
				if (val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) > 0)
				{
					// The row id is passed through val, so a cell holding "3" queries cRowID='3'.
					// Text that does not start with a digit, '-' or '.' gives 0, and that row is
					// skipped.
					s = "select cAmt1,cAmt2,cRemarks,cRowID from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "' and cRowID='" + val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) + "'";
					dt = od.Execute(s, "tblTableData");
					if (dt.Rows.Count > 0)
					{
                        if (this.GrdType == "ComputationSch2")
                        {
                            // In ComputationSch2, stored rows 2 and 4 are not copied, so those
                            // grid rows keep the values they already show.
                            if ((dt.Rows[0]["cRowID"].ToString() != "2") && (dt.Rows[0]["cRowID"].ToString() != "4"))
                            {
                                datagridview1.Rows[i].Cells[2].Value = dt.Rows[0]["cAmt1"];
                                datagridview1.Rows[i].Cells[3].Value = dt.Rows[0]["cAmt2"];
                                datagridview1.Rows[i].Cells[5].Value = dt.Rows[0]["cRemarks"];
                            }
                            else
                            {

                            }
                        }
                        else
                        {
                            // In NetTurnoverofSalesLiableSchedule6, row id 13 is always shown as
                            // zero with blank remarks, whatever is stored.
                            if ((this.GrdType == "NetTurnoverofSalesLiableSchedule6") && ((dt.Rows[0]["cRowID"].ToString() == "13")))
                            {
                                datagridview1.Rows[i].Cells[2].Value = 0;
                                datagridview1.Rows[i].Cells[3].Value = 0;
                                datagridview1.Rows[i].Cells[5].Value = "";
                            }
                            else
                            {
                                datagridview1.Rows[i].Cells[2].Value = dt.Rows[0]["cAmt1"];
                                datagridview1.Rows[i].Cells[3].Value = dt.Rows[0]["cAmt2"];
                                datagridview1.Rows[i].Cells[5].Value = dt.Rows[0]["cRemarks"];
                            }
                        }
					}
					else
					{
						// A row with no stored record is reset to "0", "0" and blank remarks, so
						// values left from earlier input are cleared.
						datagridview1.Rows[i].Cells[2].Value = "0";
						datagridview1.Rows[i].Cells[3].Value = "0";
						datagridview1.Rows[i].Cells[5].Value = "";
					}
				}
			}
			if (this.GrdType == "NetTurnoverofSalesLiableSchedule1")
			{
				// IIF(ISNULL(SUM(...)),0,...) yields 0 instead of NULL when no tblAuditSpecify
				// rows match. The total goes into grid row 18, addressed by index rather than by
				// row id.
				s = "select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as `nAmount`,IIF(ISNULL(SUM(nAmount2)),0,SUM(nAmount2)) as `nAmount2` from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='NetTurnoverofSalesLiableSchedule1' ";
				dt = od.Execute(s, "tblTableData");
				if (dt.Rows.Count > 0)
				{
					datagridview1.Rows[18].Cells[2].Value = dt.Rows[0]["nAmount"];
					datagridview1.Rows[18].Cells[3].Value = dt.Rows[0]["nAmount2"];
				}
			}
			if (this.GrdType == "ComputationOfTaxPayableSchedule6")
			{
				// Same summing as above for ComputationOfTaxPayableSchedule6, written into grid
				// row 12.
				s = "select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as `nAmount`,IIF(ISNULL(SUM(nAmount2)),0,SUM(nAmount2)) as `nAmount2` from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule6' ";
				dt = od.Execute(s, "tblTableData");
				if (dt.Rows.Count > 0)
				{
					datagridview1.Rows[12].Cells[2].Value = dt.Rows[0]["nAmount"];
					datagridview1.Rows[12].Cells[3].Value = dt.Rows[0]["nAmount2"];
				}
			}
			if (this.GrdType == "NetTurnoverofSalesLiableSchedule1")
			{
				// Grid row 9 gets the sum of the stored amounts for row ids 8–14 and 17, read from
				// the table rather than from the grid.
				s = "select IIF(ISNULL(SUM(cAmt1)),0,SUM(cAmt1)) as `cAmt1`,IIF(ISNULL(SUM(cAmt2)),0,SUM(cAmt2)) as `cAmt2` from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "' and cRowID in( '8','9','10','11','12','13','14','17') ";
				dt = od.Execute(s, "tblTableData");
				if (dt.Rows.Count > 0)
				{
					datagridview1.Rows[9].Cells[2].Value = dt.Rows[0]["cAmt1"];
					datagridview1.Rows[9].Cells[3].Value = dt.Rows[0]["cAmt2"];
				}

			
				// Grid rows 10 to 16 are then shown as zero. This comes after the query, so it
				// does not change the total just placed in row 9.
				for (int i = 10; i < 17; i++)
				{
					datagridview1.Rows[i].Cells[2].Value = "0";
					datagridview1.Rows[i].Cells[3].Value = "0";
				}
			}

			

		}


		/// <summary>
		/// Loads tax-rate rows keyed by the id in cell 9, starting from row 0. Rows with no stored
		/// record keep their current cells.
		/// </summary>
		private void FillTableRatePayData()
		{
			DataTable dt = new DataTable();
			string s = "";
			for (int i = 0; i < datagridview1.Rows.Count; i++)
			{
				if (val(Convert.ToString(datagridview1.Rows[i].Cells[9].Value)) > 0)
				{
					s = "select * from tblTableTaxPayData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "' and cRowID='" + val(Convert.ToString(datagridview1.Rows[i].Cells[9].Value)) + "'";
					dt = od.setDataSet(s, "tblTableTaxPayData");
					if (dt.Rows.Count > 0)
					{
						// The rate is written only into an editable cell, so a read-only rate
						// already in the grid is kept.
						if (!datagridview1.Rows[i].Cells[2].ReadOnly) datagridview1.Rows[i].Cells[2].Value = dt.Rows[0]["cRate"];
						datagridview1.Rows[i].Cells[3].Value = dt.Rows[0]["cAmt1"];
						datagridview1.Rows[i].Cells[4].Value = dt.Rows[0]["cAmt2"];
						datagridview1.Rows[i].Cells[5].Value = dt.Rows[0]["cAmt3"];
						datagridview1.Rows[i].Cells[6].Value = dt.Rows[0]["cAmt4"];
						datagridview1.Rows[i].Cells[8].Value = dt.Rows[0]["cRemarks"];
					}
				}
			}
		}


		/// <summary>
		/// Replaces every stored rate row for this code, year and grid type. The delete runs first,
		/// then all inserts are collected and run together by exeSQLQueryFromArList after the loop.
		/// </summary>
		private void SavetblTableRatePayData()
		{
			string s = "";
			DataTable dt = new DataTable();
			ArrayList ar = new ArrayList();
			s = "delete from tblTableTaxPayData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + this.GrdType + "'";
			dt = od.setDataSet(s, "tblTableTaxPayData");
			double mRate = 0;
			for (int i = 0; i < datagridview1.Rows.Count; i++)
			{
				if (val(Convert.ToString(datagridview1.Rows[i].Cells[9].Value)) > 0)
				{
					// A leading "0" is added and "%" removed before parsing. For example, "12.5%"
					// becomes "012.5" and gives 12.5, and an empty cell becomes "0" and gives 0.
					mRate = val(("0" + datagridview1.Rows[i].Cells[2].Value).Replace("%",""));
					s = "insert into tblTableTaxPayData(nCodeNo,nFinYear,cTableID,cRowID,cRate,cAmt1,cAmt2,cAmt3,cAmt4,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + this.GrdType + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[9].Value)) + "','" + mRate + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[4].Value)) + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) + "','" + val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[8].Value)) + "')";
					ar.Add(s);
				}
			}

			od.exeSQLQueryFromArList(ar);
		}

		/// <summary>
		/// Doubles each single quote so the text fits inside a quoted SQL literal. For example,
		/// it's becomes it''s.
		/// </summary>
		private string datastr(string vstr)
		{
			return vstr.ToString().Replace("'", "''");
		}
		/// <summary>
		/// Deletes this grid type's stored rows, then inserts one row per grid row from row 1 whose
		/// cell 6 id is positive and whose cell 2 or cell 3 is not empty. cParticulars is always
		/// stored empty.
		/// </summary>
		private void SaveTblTable()
		{
			od.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'");
			for (int i = 1; i < datagridview1.Rows.Count; i++)
			{
				if (Program.val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) > 0)
				{
					if (Convert.ToString(datagridview1.Rows[i].Cells[2].Value) != "" || Convert.ToString(datagridview1.Rows[i].Cells[3].Value) != "")
					{

						od.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" + Program.val(Convert.ToString(datagridview1.Rows[i].Cells[6].Value)) + "','','" + Program.val(Convert.ToString(datagridview1.Rows[i].Cells[2].Value)) + "','" + Program.val(Convert.ToString(datagridview1.Rows[i].Cells[3].Value)) + "','" + datastr(Convert.ToString(datagridview1.Rows[i].Cells[5].Value)) + "')");
					}
				}
			}
		}

		/// <summary>
		/// Parses the leading run of digits, '-' and '.' and ignores the rest. "12.5%" gives 12.5,
		/// "%5" gives 0 because the first character is invalid, and an empty string gives 0.
		/// </summary>
		private double val(string vstr)
		{
			if (vstr == "") { return 0; }
			string s = "";
			char[] ch;
			ch = vstr.ToCharArray();

			for (int l = 0; l <= vstr.Length - 1; l++)
			{
				if (((ch[l] < 48) || (ch[l] > 57)) && (ch[l] != 45) && ch[l] != 46)
				{
					if (s == "")
					{
						return 0;
					}
					else
					{
						// The first invalid character after a valid prefix ends the scan, so "45
						// Rs" keeps only "45".
						break;
					}
				}
				else
				{
					s = s + vstr.Substring(l, 1);
				}
			}
			try
			{
				return Convert.ToDouble(s);
			}
			catch
			{
				return 0;
			}
		}
	}
}
