/*
 * Imports rows from the second worksheet of an Excel workbook into three database tables, scoped
 * by clsCommon.vCodeNo and clsCommon.nFyear. Two methods copy RAO and challan rows from a given
 * row range and skip rows whose amount is not above zero. The third maps fixed sheet rows 130 to
 * 147 onto row ids of the tax payable computation schedule. With overwrite set, each method first
 * deletes its stored rows for that scope and then inserts fresh ones; otherwise it appends or
 * merges with what is stored.
 */
using System;
using System.Data;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using TXTextControl;
using Excel=Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
	public partial class FrmRemSch3 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads the RAO number, date and amount from caller-given columns for each row from
		/// nFromRow to nToRow inclusive. Both branches of the overwrite check read the same cells,
		/// so overwrite only decides whether old rows are deleted first. Without overwrite, rows
		/// are appended, so importing the same range twice stores them twice.
		/// </summary>
		void SchRAOImport( Excel.Workbook xBook, clsDBConnection obcon,bool vOverwrite,string vGrdType,int nFromRow,int nToRow,int nColRaoNo,int nColAmount,int nColDate)
		{
			// dr-var declaration
			string vRaoNo = "";
			string vDate = "";
			double nAmount = 0;
			
			DataTable dtTable = new DataTable();
			
			Excel.Worksheet vWSheet = (Excel.Worksheet) xBook.Worksheets[2];
			if ((vOverwrite))
			{
				// Only rows of this code number, financial year and table id vGrdType are removed;
				// rows of other grids stay.
				obcon.Execute("delete from tblTableRAOData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + vGrdType + "'");
			} 
			//insert whole table on overwrite..
			for (int dr = nFromRow; dr <= nToRow; dr++)
			{
				vRaoNo = "";
				vDate = "";
				nAmount = 0;
				
				if (! vOverwrite)
				{
					// string.Concat turns a null Value2, as from an empty cell, into an empty
					// string instead of throwing.
					vRaoNo = string.Concat(((Excel.Range)vWSheet.Cells[dr, nColRaoNo]).Value2);
					vDate = string.Concat(((Excel.Range)vWSheet.Cells[dr, nColDate]).Value2);
					nAmount = Program.val(string.Concat(((Excel.Range)vWSheet.Cells[dr, nColAmount]).Value2));
				}
				else
				{
				    vRaoNo = string.Concat(((Excel.Range)vWSheet.Cells[dr, nColRaoNo]).Value2);
					vDate = string.Concat(((Excel.Range)vWSheet.Cells[dr, nColDate]).Value2);
					nAmount =Program.val(string.Concat(((Excel.Range)vWSheet.Cells[dr, nColAmount]).Value2));
				}
				
				if (Program.val(nAmount.ToString())>0)
				{
					//insert record..
                    obcon.Execute("insert into tblTableRAOData(nCodeNo,nFinYear,cTableID,cRAONo,cAmtAdj,cRAODate)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + vGrdType + "','" + vRaoNo.Replace("'", "''") + "','" + Convert.ToDouble("0" + nAmount) + "','" + vDate.Replace("'", "''") + "')");
				}
			}
		}

		/// <summary>
		/// Works like the RAO import, but the sheet columns are fixed: the pay date comes from
		/// column 15 and the amount from column 7. Each stored row gets vType as its type, empty
		/// period and due dates, and a quantum of 0.
		/// </summary>
		void SchChallanImport(Excel.Workbook  xBook, clsDBConnection obcon,bool vOverwrite,string vGrdType,int nFromRow,int nToRow, string vType)
		{
			string vDate = "";
			double nAmount =0;
			
			DataTable dtTable = new DataTable();
			
			Excel.Worksheet vWSheet = (Excel.Worksheet) xBook.Worksheets[2];
			if ((vOverwrite))
			{
				obcon.Execute("delete from tblTableChallanData where nCodeNo=" + Convert.ToString(clsCommon.vCodeNo) + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + vGrdType + "'");				
			} 
			//insert whole table on overwrite..
			for (int dr = nFromRow; dr <= nToRow; dr++)
			{
			    vDate="";
			    nAmount=0;
				
				if (! vOverwrite)
				{
				    // These column numbers are fixed, unlike the RAO import, where the caller
				    // passes them.
				    vDate= string.Concat(((Excel.Range)vWSheet.Cells[dr, 15]).Value2);
				    nAmount = Program.val(string.Concat(((Excel.Range)vWSheet.Cells[dr, 7]).Value2));
					
				}
				else
				{
				    vDate= string.Concat(((Excel.Range)vWSheet.Cells[dr, 15]).Value2);
				    nAmount = Program.val(string.Concat(((Excel.Range)vWSheet.Cells[dr, 7]).Value2));
				}
				
				if (Program.val(nAmount.ToString())>0)
				{
					//insert record..
					obcon.Execute("insert into tblTableChallanData(nCodeNo,nFinYear,cTableID,cPeriodFrom,cPeriodTo,cType,cAmt,cPayDate,cDueDate,cQuantum)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + vGrdType + "','','','" + vType + "','" + Convert.ToDouble("0" + nAmount) + "','" + vDate.Replace("'", "''") + "','','0')");
				}
			}
		}

		/// <summary>
		/// Walks sheet rows 130 to 147 and reads column 22 of each. Only rows given a row id are
		/// written. ChkAsPerReturn drives cAmt1 and ChkAsPerAudit drives cAmt2. If neither box is
		/// checked and overwrite is off, both amounts stay 0 and nothing is written.
		/// </summary>
		void Sch3TaxPayable(Excel.Workbook xBook, bool vOverwrite, clsDBConnection obcon)
		{
			double vRid=0,vAmtA=0,vAmtB=0;
			
			Excel.Worksheet vWSheet = (Excel.Worksheet) xBook.Worksheets[2];
			DataTable dtTable =new DataTable(); 
			
			if ((vOverwrite))
			{
				obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule3'");
			}
			//insert whole table on overwrite..

			for (int dr = 130; dr <= 147; dr++)
			{
				//taking row value..
				vRid=-1;
				vAmtA=0;vAmtB=0;
				
				// Sheet row 131 maps to id 6, 132 to 2, 140 to 20 and 144 to 24. Rows such as 130,
				// 137 to 139, 143 and 145 to 147 keep -1 and are skipped below.
				if (dr == 131)
					vRid = 6;
				if (dr == 132)
					vRid = 2;
				if (dr == 133)
					vRid = 3;
				if (dr == 134)
					vRid = 4;
				if (dr == 135)
					vRid = 5;
				if (dr == 136)
					vRid = 7;
				if (dr == 140)
					vRid = 20;
				if (dr == 141)
					vRid = 21;
				if (dr == 142)
					vRid = 22;
				if (dr == 144)
					vRid = 24;

				// Merge mode: each amount is the cell value plus the stored sum for that row id.
				// For example, a stored cAmt1 of 1000 and a cell of 250 give 1250, so importing
				// twice adds the cell twice. The ?? "" covers a null result from ExecuteResult.
				if (! vOverwrite)
				{
					if ((ChkAsPerAudit.Checked && ChkAsPerReturn.Checked))
					{
						vAmtA = Program.val(string.Concat(((Excel.Range)vWSheet.Cells[dr, 22]).Value2))+ Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule3' and cRowid ='" + vRid + "'") ?? "");
						vAmtB =Program.val(string.Concat(( ((Excel.Range)vWSheet.Cells[dr, 22]).Value2)))+ Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule3' and cRowid ='" + vRid + "'") ?? "");
					} 
					else if (ChkAsPerReturn.Checked) 
					{
						vAmtA = Program.val(string.Concat(((Excel.Range)vWSheet.Cells[dr, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule3' and cRowid ='" + vRid + "'") ?? "");
					} 
					else if (ChkAsPerAudit.Checked) 
					{
						vAmtB = Program.val(string.Concat(((Excel.Range)vWSheet.Cells[dr, 22]).Value2)) + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule3' and cRowid ='" + vRid + "'") ?? "");
					}
				}
				else
				{
					// Overwrite mode puts the same cell value in both columns, whatever the
					// checkboxes say.
					vAmtA = Program.val(string.Concat(((Excel.Range)vWSheet.Cells[dr, 22]).Value2));
					vAmtB = Program.val(string.Concat(((Excel.Range)vWSheet.Cells[dr, 22]).Value2));
				}
				
				// A row is written when either amount is above zero and the row has a mapped id.
				if (Program.val(vAmtA.ToString())>0 ||Program.val(vAmtB.ToString())>0)
				{
					//insert rowdata..
					if (vRid != -1)
					{
						//insert record...
						if ((!vOverwrite))
						{
							if ((ChkAsPerAudit.Checked && ChkAsPerReturn.Checked))
							{
								// Both amounts already include the stored sums, so the old row is
								// deleted and one row is inserted with the merged totals.
								obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule3' and  cRowid ='" + Program.val(vRid.ToString()) + "'");
								obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule3','" + Program.val(vRid.ToString()) + "','','" + Program.val(vAmtA.ToString()) + "','" + Program.val(vAmtB.ToString()) + "','')");
							} 
							else if (ChkAsPerReturn.Checked) 
							{
								// With only ChkAsPerReturn checked, an existing row has just cAmt1
								// updated and keeps its cAmt2. A new row is inserted with cAmt2 of
								// 0, because vAmtB is not set in this case.
								dtTable = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule3' and  cRowid ='" + Program.val(vRid.ToString()) + "'","DATA");
								if (dtTable.Rows.Count > 0)
						 		{
									obcon.Execute("Update tblTableData Set cAmt1 = "+ Program.val(vAmtA.ToString()) +" where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule3' and  cRowid ='" + Program.val(vRid.ToString()) + "'");
							    }
								else 
								{
									obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule3','" + Program.val(vRid.ToString()) + "','','" + Program.val(vAmtA.ToString()) + "','" + Program.val(vAmtB.ToString()) + "','')");
								}
							} 
							else if (ChkAsPerAudit.Checked) 
							{
								// This mirrors the return case: only cAmt2 is updated, and a new
								// row gets cAmt1 of 0.
								dtTable = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule3' and  cRowid ='" + Program.val(vRid.ToString()) + "'","DATA");
								if (dtTable.Rows.Count > 0)
						 		{
									obcon.Execute("Update tblTableData Set cAmt2 = " + Program.val(vAmtB.ToString()) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule3' and  cRowid ='" + Program.val(vRid.ToString()) + "'");
							    }
								else 
								{
									obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule3','" + Program.val(vRid.ToString()) + "','','" + Program.val(vAmtA.ToString()) + "','" + Program.val(vAmtB.ToString()) + "','')");
								}
							}							
						} 
						else 
						{
							// The delete before the loop already cleared this table id, so a plain
							// insert cannot duplicate a stored row.
							obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule3','" + Program.val(vRid.ToString()) + "','','" + Program.val(vAmtA.ToString()) + "','" + Program.val(vAmtB.ToString()) + "','')");
						}
					}
				}
			}
		}
    }
}
