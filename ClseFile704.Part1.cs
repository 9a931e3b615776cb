/*
 * Fills the third worksheet of an open Excel workbook with one client's audit report for one
 * financial year, reading from many tables keyed by clsCommon.vCodeNo and clsCommon.nFyear.
 * Nothing is written unless the client master row exists. The sections then run in a fixed order:
 * header and audit certification, auditor firm and member, yes/no flags and return frequency, Part
 * E texts, table amounts, specified additions, qualifications, VAT/CST totals, and enclosure
 * flags. Several cells are running totals or label lists built by reading back the cell's current
 * Value2 and adding to it. Because of this, values already in the sheet and the order of the
 * sections change the result, and cell rows 112, 139 and 141 are fed by more than one section.
 */
using System;
using System.Data;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;

namespace ValraNex
{
	partial class ClseFile704
	{
		/// <summary>
		/// Writes straight into the workbook and returns nothing. Excel cells are addressed as
		/// [row, column], both 1-based. Appending "" to a column value (x+"") turns DBNull into "",
		/// so missing values take the empty-string branches of the comparisons below.
		/// </summary>
		public void EFile704Part1(Workbook xBook, clsDBConnection obcon)
		{
			DataTable dtClient=new DataTable();
			DataTable dtAudit=new DataTable();
			DataTable dtData=new DataTable();
			// Worksheets is indexed from 1 in Excel interop, so this is the third sheet of the
			// workbook.
			Worksheet objworksheet=(Worksheet) xBook.Worksheets[(object) 3];
			// v1, v2 and vfldname are scratch values reused by several sections. vfldname in
			// particular keeps its last value from one loop to the next.
			string vfldname="",vNames="";
			int i=0;
			string v1="",v2="";
			
			// The client master lookup decides whether anything is written at all. With no
			// matching row the method returns before touching the sheet.
			dtClient=obcon.setDataSet("Select * from tblClientMaster where ncodeNo= "+clsCommon.vCodeNo,"tblClientMaster");
			dtAudit =obcon.setDataSet("Select * from tblAuditCertification  where nCodeNo = "+clsCommon.vCodeNo+"  and nFinYear="+clsCommon.nFyear+" ","tblAuditCertification");
			if(dtClient.Rows.Count==0)
				return;
			
			// The location cell is set only for a non-empty value, so an empty one leaves the
			// template's content in place.
			if(dtClient.Rows[0]["cLocationSales"].ToString()!="")
			{
				objworksheet.Cells[4,8]=(dtClient.Rows[0]["cLocationSales"].ToString());
			}
			objworksheet.Cells[6,4]="01/04/"+(clsCommon.nFyear.ToString().Substring(2,2));
			objworksheet.Cells[6,8]="31/03/"+(clsCommon.nFyear+1 ).ToString().Substring(2,2);
			objworksheet.Cells[7,3]=(dtClient.Rows[0]["cClientName"].ToString());
			// The same TIN is written twice, with the suffix "V" in row 8 and "C" in row 9.
			objworksheet.Cells[8,8]=dtClient.Rows[0]["cTINNO"]+"V";
			objworksheet.Cells[9,8]=dtClient.Rows[0]["cTINNO"]+"C";

			// The audit certification block, including pending references and the auditor details,
			// runs only when a tblAuditCertification row exists for the client and year.
			if(dtAudit.Rows.Count>0)
			{
				// The branches are chosen by nADone and cNameAct. nADone "0" with the Income Tax
				// Act fills rows 11–14. nADone "0" with any other act fills rows 15–17. nADone "1"
				// fills rows 19–20. Any other nADone value fills none of them.
				if(dtAudit.Rows[0]["nADone"]+""=="0" && dtAudit.Rows[0]["cNameAct"]+""=="Income Tax Act 1961")
				{
					// When nADoneAnother is "1", the firm name comes from tblConsultant,
					// restricted to Chartered Accountant or Cost Accountant status. Otherwise it
					// comes from cNameActOther, together with its date.
					if(dtAudit.Rows[0]["nADoneAnother"]+""=="1")
					{
						objworksheet.Cells[11,8]=obcon.ExecuteResult("Select cFirmName from tblConsultant where (cPStatus='Chartered Accountant' or cPStatus= 'Cost Accountant') and nID="+dtAudit.Rows[0]["nFirmID"]);
					}
					else
					{
						objworksheet.Cells[11,8]=dtAudit.Rows[0]["cNameActOther"];
						// An empty or null date gives an empty cell. Any other value is converted
						// with Convert.ToDateTime and shown as dd/MM/yy.
						objworksheet.Cells[12,8]= dtAudit.Rows[0]["cAuditDateOther"]+""==""?"":Convert.ToDateTime(dtAudit.Rows[0]["cAuditDateOther"]).ToString("dd/MM/yy");
					}
					objworksheet.Cells[13,8]="31/03/"+(clsCommon.nFyear+1 ).ToString().Substring(2,2);
					objworksheet.Cells[14,8]="31/03/"+(clsCommon.nFyear+1 ).ToString().Substring(2,2);
				}
				else if(dtAudit.Rows[0]["nADone"]+""=="0" && dtAudit.Rows[0]["cNameAct"]+""!="Income Tax Act 1961")
				{
					objworksheet.Cells[15,8]=dtAudit.Rows[0]["cNameAct"];
					objworksheet.Cells[16,8]=dtAudit.Rows[0]["cAuditDateOther"]+""==""?"":Convert.ToDateTime(dtAudit.Rows[0]["cAuditDateOther"]).ToString("dd/MM/yy");
					objworksheet.Cells[17,8]="31/03/"+(clsCommon.nFyear+1 ).ToString().Substring(2,2);
				}
				else if(dtAudit.Rows[0]["nADone"]+""=="1")
				{
					objworksheet.Cells[19,8]="31/03/"+(clsCommon.nFyear+1 ).ToString().Substring(2,2);
					objworksheet.Cells[20,8]="31/03/"+(clsCommon.nFyear+1 ).ToString().Substring(2,2);
				}
				// Cell (12,8) is written here after every branch, so its final value is always the
				// cAuditDateOther date or empty. Cell (164,9) receives the main audit date.
				objworksheet.Cells[12,8]= dtAudit.Rows[0]["cAuditDateOther"]+""==""?"":Convert.ToDateTime(dtAudit.Rows[0]["cAuditDateOther"]).ToString("dd/MM/yy");
				objworksheet.Cells[164,9]= dtAudit.Rows[0]["cAuditDate"]+""==""?"":Convert.ToDateTime(dtAudit.Rows[0]["cAuditDate"]).ToString("dd/MM/yy");
			
				// Pending references fill rows from 160 downward, with a 1-based serial in column
				// 1. Three rows, for example, land in rows 160, 161 and 162 with serials 1, 2 and
				// 3.
				dtData=obcon.setDataSet("Select * from tblPendingRef where nCodeNo = "+clsCommon.vCodeNo+" and nFinYear = "+clsCommon.nFyear+"","CONS");
				for(i=0;i<dtData.Rows.Count;i++)
				{
					if(dtData.Rows.Count>0)
					{
						objworksheet.Cells[160+i,1]=(i+1);
						objworksheet.Cells[160+i,2]=dtData.Rows[i]["nAppealNumber"];
						objworksheet.Cells[160+i,5]=dtData.Rows[i]["cNameDealer"];
					}
				}

				v2="";
				// vNames holds the auditor ID, used below to pick the member within the firm.
				vNames=dtAudit.Rows[0]["nAuditorID"]+"";
				dtData=obcon.setDataSet("Select * from tblConsultant where nID="+dtAudit.Rows[0]["nFirmID"],"CONS");
				if(dtData.Rows.Count>0)
				{
					objworksheet.Cells[167,3]=dtData.Rows[0]["cFirmName"]+"";
					// v2 starts empty and is passed through GetAddressValue once for each address
					// column. The order is building number, building name, area, city, PIN and
					// state, and the result goes to cell (169,3).
					v2=GetAddressValue(v2,dtData.Rows[0]["cBuildNo"].ToString());
					v2=GetAddressValue(v2,dtData.Rows[0]["cBuildName"].ToString());
					v2=GetAddressValue(v2,dtData.Rows[0]["cArea"].ToString());
					v2=GetAddressValue(v2,dtData.Rows[0]["cCity"].ToString());
					v2=GetAddressValue(v2,dtData.Rows[0]["cPIN"].ToString());
					v2=GetAddressValue(v2,dtData.Rows[0]["cState"].ToString());
					objworksheet.Cells[169,3]=v2;
					objworksheet.Cells[170,3]=dtData.Rows[0]["cEMail"]+"";
					objworksheet.Cells[171,3]=dtData.Rows[0]["cMobile"]+"";
					objworksheet.Cells[171,7]=dtData.Rows[0]["cPhone"]+"";
					objworksheet.Cells[168,3]=dtData.Rows[0]["cRegiNo"]+"";
			
					// The firm's nID is read from the consultant row while the query string is
					// built, before dtData is replaced by the member result. The member is then
					// matched on both the auditor ID and the firm ID.
					dtData=obcon.setDataSet("Select ncid,cName,cMemberNo,cStatus  from tblConsultantMember where  nID="+vNames +" and nCID ="+dtData.Rows[0]["nID"],"CMEM");
					if(dtData.Rows.Count>0)
					{
						objworksheet.Cells[165,3]=dtData.Rows[0]["cName"]+"";
						objworksheet.Cells[166,3]=dtData.Rows[0]["cMemberNo"]+"";
					}
				}
			}
			
			// The flag grid in rows 26–28, columns 5, 6, 8 and 9, starts as "NO". Only (26,5),
			// (27,5) and (28,5) are changed later.
			objworksheet.Cells[26,5]="NO";
			objworksheet.Cells[27,5]="NO";
			objworksheet.Cells[28,5]="NO";

			objworksheet.Cells[26,6]="NO";
			objworksheet.Cells[27,6]="NO";
			objworksheet.Cells[28,6]="NO";

			objworksheet.Cells[26,8]="NO";
			objworksheet.Cells[27,8]="NO";
			objworksheet.Cells[28,8]="NO";

			objworksheet.Cells[26,9]="NO";
			objworksheet.Cells[27,9]="NO";
			objworksheet.Cells[28,9]="NO";

			// The period ID sets the return frequency: below 13 is Monthly, 13–16 is Quarterly,
			// 17–18 is Six-monthly, and anything higher is Annual. For example, nPeriodID = 14
			// gives "Quarterly".
			if (clsCommon.nPeriodID<13)
			{
				objworksheet.Cells[26,5]="Monthly";
			}
			else if (clsCommon.nPeriodID<=16)
			{
				objworksheet.Cells[26,5]="Quarterly";
			}
			else if (clsCommon.nPeriodID<=18)
			{
				objworksheet.Cells[26,5]="Six-monthly";
			}
			else 
			{
				objworksheet.Cells[26,5]="Annual";
			}
			// dtAudit is reused for tblAuditTable1. When no row exists, (27,5) and (28,5) keep
			// "NO", and rows 30–32 in column 9 are left untouched.
			dtAudit=obcon.setDataSet("Select * from tblAuditTable1 where  nCodeNo = "+clsCommon.vCodeNo+" and  nFinYear ="+clsCommon.nFyear,"tblAuditTable1");
			if(dtAudit.Rows.Count>0)
			{
				// In this table "0" means YES. Any other value, including empty, gives NO.
				objworksheet.Cells[27,5]=dtAudit.Rows[0]["nDealerFreq"]+""=="0"?"YES":"NO";
				objworksheet.Cells[28,5]=dtAudit.Rows[0]["nStockMaintain"]+""=="0"?"YES":"NO";

				// For the return flags, "0" gives "All". For nReturnAct2002 every other value
				// gives "Available". The other two give "Available" only for "1" and "Not
				// Applicable" otherwise.
				objworksheet.Cells[30,9]=dtAudit.Rows[0]["nReturnAct2002"]+""=="0"?"All":"Available";
				objworksheet.Cells[31,9]=dtAudit.Rows[0]["nForm405"]+""=="0"?"All":(dtAudit.Rows[0]["nForm405"]+""=="1"?"Available":"Not Applicable");
				objworksheet.Cells[32,9]=dtAudit.Rows[0]["nReturnAct1956"]+""=="0"?"All":(dtAudit.Rows[0]["nReturnAct1956"]+""=="1"?"Available":"Not Applicable");
			}
			#region Part E
			// Part E takes description nID 1 to 16 into column 2, rows 60 to 75, so nID n lands in
			// row 59+n. An empty result writes "N.A." instead.
			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 1 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[60,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[60,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 2 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[61,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[61,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 3 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[62,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[62,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 4 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[63,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[63,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 5 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[64,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[64,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 6 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[65,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[65,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 7 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[66,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[66,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 8 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[67,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[67,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 9 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[68,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[68,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 10 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[69,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[69,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 11 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[70,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[70,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 12 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[71,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[71,2]=v1;
			}
	
			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 13 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[72,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[72,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 14 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[73,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[73,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 15 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[74,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[74,2]=v1;
			}

			v1=obcon.ExecuteResult("Select cDesc From tblAuditSpecify  where cTableID='Tab1NegCert' and nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nID = 16 order by nID");
			if(v1=="")
			{
				objworksheet.Cells[75,2]="N.A.";
			}
			else
			{
				objworksheet.Cells[75,2]=v1;
			}

			#endregion

			// Rows come ordered by table ID and then row ID, and each row is sent by its cTableID
			// to one cell group. Row IDs not listed in a case are ignored.
			dtData=obcon.setDataSet("select * from tblTableData where nCodeNo= "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and (cTableID='parta' or cTableID='partb' or cTableID='table5') order by cTableID,cRowID ","tblTableData");
			for(i=0;i<dtData.Rows.Count;i++)
			{
				
				switch (dtData.Rows[i]["cTableID"]+"")
				{

					#region Table parta

					case "parta":


						
						switch (dtData.Rows[i]["cRowID"]+"")
						{
							#region Include ITC forfeited, not fulfilling conditions of Section 13 of the OST Act

							// Row 16 is matched but writes nothing.
							case "16":
								
								break;

							#endregion

							#region Table ET

							case "6":
							case "7":
							case "8":
							case "9":
								// The label is chosen and added only when one of the two amounts
								// is non-zero.
								if (Program.val(dtData.Rows[i]["cAmt1"]+"")!=0 || Program.val(dtData.Rows[i]["cAmt2"]+"")!=0)
								{
									if (dtData.Rows[i]["cRowID"]+""=="6") { vfldname="ET Payable"; }
									else  if (dtData.Rows[i]["cRowID"]+""=="7") { vfldname="Excess Credit Excess Credit(as per Form 234)"; }
									else  if (dtData.Rows[i]["cRowID"]+""=="8") { vfldname="Credit Brought Forward"; }
									else  if (dtData.Rows[i]["cRowID"]+""=="9") { vfldname="If Any Other"; }

									// The label list in (89,3) grows with ", " between entries.
									// For example, non-zero rows 6 and 8 give "ET Payable, Credit
									// Brought Forward".
									v1=objworksheet.Cells[89,3].Value2+"";
									objworksheet.Cells[89,3]=v1+(v1==""?"":", ")+vfldname;
								}

								// The amounts are added only when (89,5) or (89,7) already holds
								// something. An empty cell stays empty whatever this row's amounts
								// are.
								v1=objworksheet.Cells[89,5].Value2+"";	
								if (v1!="")
									objworksheet.Cells[89,5]=Program.val(v1)+Program.val(dtData.Rows[i]["cAmt1"]+"");

								v1=objworksheet.Cells[89,7].Value2+"";	
								if (v1!="")
									objworksheet.Cells[89,7]=Program.val(v1)+Program.val(dtData.Rows[i]["cAmt2"]+"");


								break;

							#endregion

							#region Table ET(Only Turnover Tax) Amount

							case "12":
								// Row 12 copies the amount text as it stands, skipping only an
								// empty value and the exact text "0".
								if (dtData.Rows[i]["cAmt2"]+""!="" && dtData.Rows[i]["cAmt2"]+""!="0")
								{
									objworksheet.Cells[94,7]=dtData.Rows[i]["cAmt2"]+"";
								}


								break;
							#endregion

							#region Table ET Credit-Excess Input Tax

							case "13":
								// Rows 13, 15, 5, 4 and 20 write a cell only when Program.val of
								// the amount is positive. Zero or negative amounts leave the cell
								// unchanged.
								if (Program.val(dtData.Rows[i]["cAmt2"]+"")>0)
								{
									objworksheet.Cells[96,7]=dtData.Rows[i]["cAmt2"];
								}

								break;
							#endregion

							#region Table ET Output Tax

							case "15":
								if (Program.val(dtData.Rows[i]["cAmt1"]+"")>0)
								{
									objworksheet.Cells[98,5]=dtData.Rows[i]["cAmt1"];
								}
								break;

							#endregion

							#region Table ET RAO & 10P1 RAO

							case "5":
								if (Program.val(dtData.Rows[i]["cAmt1"]+"")>0)
								{
									objworksheet.Cells[88,5]=dtData.Rows[i]["cAmt1"];
								}
								break;

							#endregion

							#region Table ET Transitional Adjustments

							case "4":
								if (Program.val(dtData.Rows[i]["cAmt1"]+"")>0)
								{
									objworksheet.Cells[87,5]=dtData.Rows[i]["cAmt1"];
								}
								break;

							#endregion

							#region Table ET Any other

							case "20":
								if (Program.val(dtData.Rows[i]["cAmt1"]+"")>0)
								{
									objworksheet.Cells[99,5]=dtData.Rows[i]["cAmt1"];
								}
								if (Program.val(dtData.Rows[i]["cAmt2"]+"")>0)
								{
									objworksheet.Cells[99,7]=dtData.Rows[i]["cAmt2"];
								}
								break;
							#endregion

							#region Table ET Excess Tax charged/recovered from customers

							case "22":
								// Row 22 is the opposite case: a cell is written only when its
								// amount is negative.
								if (Program.val(dtData.Rows[i]["cAmt1"]+"")<0)
								{
									objworksheet.Cells[95,5]=dtData.Rows[i]["cAmt1"];
								}
								if (Program.val(dtData.Rows[i]["cAmt2"]+"")<0)
								{
									objworksheet.Cells[95,7]=dtData.Rows[i]["cAmt2"];
								}
								break;
							#endregion

						}
						break;
					#endregion

					#region Table partb

					case "partb":
						v2="";
						switch (dtData.Rows[i]["cRowID"]+"")
						{
							#region Table ET RAO & 10P1 RAO

							case "3":
								if (Program.val(dtData.Rows[i]["cAmt1"]+"")>0)
								{
									objworksheet.Cells[110,5]=dtData.Rows[i]["cAmt1"];
								}

								break;

							#endregion

							#region RAO

							case "5":
							case "6":
								// Row 5 is labelled "Excess Credit Brought Forward" and row 6
								// "RAO". The label is appended to (112,3) with a space, and both
								// amounts are added to row 112, only when either amount is
								// positive.
								if (dtData.Rows[i]["cRowID"].ToString()=="5")
									v2="Excess Credit Brought Forward";
								else
									v2="RAO";

								if (Program.val(dtData.Rows[i]["cAmt1"]+"")>0 || Program.val(dtData.Rows[i]["cAmt2"]+"")>0)
								{
									// Row 112 is shared with the UCST entries handled later. Those
									// append with ", " instead of a space, after the labels
									// written here.
									objworksheet.Cells[112,3]=objworksheet.Cells[112,3].Value2+" "+v2;

									v1=objworksheet.Cells[112,5].Value2+"";	
									objworksheet.Cells[112,5]=Program.val(v1)+Program.val(dtData.Rows[i]["cAmt1"]+"");														
								
									v1=objworksheet.Cells[112,7].Value2+"";	
									objworksheet.Cells[112,7]=Program.val(v1)+Program.val(dtData.Rows[i]["cAmt2"]+"");	
								}

								break;

							#endregion

							#region Interest paid


							case "9":
								
								if( Program.val(dtData.Rows[i]["cAmt1"]+"")>0 )
								{
									objworksheet.Cells[114,5]=dtData.Rows[i]["cAmt1"];
								}

								break;
							

							#endregion

							#region Penelty paid


							case "12":
								
								if( Program.val(dtData.Rows[i]["cAmt1"]+"")>0 )
								{
									objworksheet.Cells[115,5]=dtData.Rows[i]["cAmt1"];
								}

								if( Program.val(dtData.Rows[i]["cAmt2"]+"")>0 )
								{
									objworksheet.Cells[115,7]=dtData.Rows[i]["cAmt2"];
								}

								break;
							

							#endregion
						}
						break;

					#endregion

					#region Other Tables

					case "table5":

						// Prefixing "0" lets an empty row ID convert to 0 instead of throwing; "3"
						// becomes "03", which is 3. A non-numeric ID still makes Convert.ToInt16
						// throw.
						if(Convert.ToInt16("0"+dtData.Rows[i]["cRowID"]) > 0 && Convert.ToInt16("0"+dtData.Rows[i]["cRowID"])<8)
						{
							// Rows 1–7 land in sheet rows 129–135 (128+n), in columns 5 and 8, and
							// are summed into row 139. Row 8 goes to row 140.
							objworksheet.Cells[128+Convert.ToInt16("0"+dtData.Rows[i]["cRowID"]),5]=dtData.Rows[i]["cAmt1"];
							objworksheet.Cells[128+Convert.ToInt16("0"+dtData.Rows[i]["cRowID"]),8]=dtData.Rows[i]["cAmt2"];

							v1=objworksheet.Cells[139,5].Value2+"";	
							objworksheet.Cells[139,5]=Program.val(v1)+Program.val(dtData.Rows[i]["cAmt1"]+"");

							v1=objworksheet.Cells[139,8].Value2+"";	
							objworksheet.Cells[139,8]=Program.val(v1)+Program.val(dtData.Rows[i]["cAmt2"]+"");
						}
						else if(Convert.ToInt16("0"+dtData.Rows[i]["cRowID"]) == 8)
						{
							objworksheet.Cells[140,5]=dtData.Rows[i]["cAmt1"];
							objworksheet.Cells[140,8]=dtData.Rows[i]["cAmt2"];
						}
						// Rows 1–8 are also summed into row 141. After the next loop, row 141 is
						// set again as row 139 plus row 140.
						if(Convert.ToInt16("0"+dtData.Rows[i]["cRowID"]) > 0 && Convert.ToInt16("0"+dtData.Rows[i]["cRowID"])<=8)
						{
							v1=objworksheet.Cells[141,5].Value2+"";	
							objworksheet.Cells[141,5]=Program.val(v1)+Program.val(dtData.Rows[i]["cAmt1"]+"");

							v1=objworksheet.Cells[141,8].Value2+"";	
							objworksheet.Cells[141,8]=Program.val(v1)+Program.val(dtData.Rows[i]["cAmt2"]+"");
						}
						break;
					#endregion
				}
			
			}

			// These specified additions are joined to the label and amount cells filled above, so
			// this query must run after the table-data loop.
			dtData=obcon.setDataSet("select * From tblAuditSpecify  where (cTableID='DisANC' or cTableID='UCST' or cTableID='Anyotherparta' or cTableID='AddLessAnyotherparta') and nCodeNo= "+clsCommon.vCodeNo
				+" and nFinYear ="+clsCommon.nFyear,"tblTableData");
			
			for(i=0;i<dtData.Rows.Count;i++)
			{
				v1="";
				// vfldname is refreshed only when either amount is non-zero. For a zero row it
				// keeps the previous description, or even the label left by the table-data loop,
				// and that value is the one appended.
				if (Program.val(dtData.Rows[i]["nAmount"]+"")!=0 || Program.val(dtData.Rows[i]["nAmount2"]+"")!=0)
					vfldname=dtData.Rows[i]["cDesc"]+"";
				switch (dtData.Rows[i]["cTableID"]+"")
				{
					case "DisANC":

						// The first DisANC row goes to row 137. Once (137,2) is non-empty, every
						// later one goes to row 138, and labels there are joined with ", ". v2
						// holds the offset as the text "0" or "1".
						v1=objworksheet.Cells[137,2].Value2+"";	
						v2=0.ToString();
						if (v1!="")
						{
							v2=1.ToString();
							v1=objworksheet.Cells[137+Convert.ToInt16(v2),2].Value2+"";	
						}
						objworksheet.Cells[137+Convert.ToInt16(v2),2]=v1+(v1==""?"":", ")+vfldname;	

						v1=objworksheet.Cells[137+Convert.ToInt16(v2),5].Value2+"";	
						objworksheet.Cells[137+Convert.ToInt16(v2),5]=Program.val(v1)+Program.val(dtData.Rows[i]["nAmount"]+"");

						v1=objworksheet.Cells[137+Convert.ToInt16(v2),8].Value2+"";	
						objworksheet.Cells[137+Convert.ToInt16(v2),8]=Program.val(v1)+Program.val(dtData.Rows[i]["nAmount2"]+"");


						// Each DisANC amount is also added to the row 139 totals. These feed the
						// recomputed row 141.
						v1=objworksheet.Cells[139,5].Value2+"";	
						objworksheet.Cells[139,5]=Program.val(v1)+Program.val(dtData.Rows[i]["nAmount"]+"");

						v1=objworksheet.Cells[139,8].Value2+"";	
						objworksheet.Cells[139,8]=Program.val(v1)+Program.val(dtData.Rows[i]["nAmount2"]+"");

						break;

					case "UCST":

						v1=objworksheet.Cells[112,3].Value2+"";	
						objworksheet.Cells[112,3]=v1+(v1==""?"":", ")+vfldname;	

						v1=objworksheet.Cells[112,5].Value2+"";	
						objworksheet.Cells[112,5]=Program.val(v1)+Program.val(dtData.Rows[i]["nAmount"]+"");

						v1=objworksheet.Cells[112,7].Value2+"";	
						objworksheet.Cells[112,7]=Program.val(v1)+Program.val(dtData.Rows[i]["nAmount2"]+"");

						break;

					// Anyotherparta rows are read but write nothing.
					case "Anyotherparta":
						break;

					case "AddLessAnyotherparta":

						v1=objworksheet.Cells[91,3].Value2+"";	
						objworksheet.Cells[91,3]=v1+(v1==""?"":", ")+vfldname;	

						v1=objworksheet.Cells[91,5].Value2+"";	
						objworksheet.Cells[91,5]=Program.val(v1)+Program.val(dtData.Rows[i]["nAmount"]+"");

						v1=objworksheet.Cells[91,7].Value2+"";	
						objworksheet.Cells[91,7]=Program.val(v1)+Program.val(dtData.Rows[i]["nAmount2"]+"");

						break;
				}
			}

			// Row 141 is rebuilt as row 139 plus row 140. This replaces the running sums added to
			// it earlier.
			objworksheet.Cells[141,5]=Program.val(objworksheet.Cells[139,5].Value2+"")+Program.val(objworksheet.Cells[140,5].Value2+"");
			objworksheet.Cells[141,8]=Program.val(objworksheet.Cells[139,8].Value2+"")+Program.val(objworksheet.Cells[140,8].Value2+"");

			dtData=obcon.setDataSet("select * From tblQualification where nCodeNo="+clsCommon.vCodeNo
				+" and nFinYear="+clsCommon.nFyear,"tblTableData");
			for(i=0;i<dtData.Rows.Count;i++)
			{
				// At most five qualifications are written, with i from 0 to 4 into rows 143–147.
				// Any further rows are dropped.
				if (i>4) { break; }
				objworksheet.Cells[143+i,2]=dtData.Rows[i]["cDesc"];
			}

			dtData=obcon.setDataSet("select sum(nPayAdd)as nPayAdd,sum(nPayBack)as nPayBack,sum(nClaimAdd)as nClaimAdd,sum(nReduceClaim)as nReduceClaim,"
				+"sum(nReduceTax)as nReduceTax,sum(nReviseCQB)as nReviseCQB,sum(nPayInt302)as nPayInt302,sum(nPayInt304)as nPayInt304,cActApp "
				+"From tblAuditTable2 where (cActApp='VAT' or cActApp='CST') and nCodeNo="+clsCommon.vCodeNo
				+" and nFinYear="+clsCommon.nFyear+" Group by cActApp","tblTableData");
			for(i=0;i<dtData.Rows.Count;i++)
			{
				// The VAT sums go to column 5 and the CST sums to column 8 (offset 3). vfldname
				// carries that offset as text. Rows 150–157 take the eight summed fields in query
				// order.
				vfldname=(dtData.Rows[i]["cActApp"]+""=="VAT"?0:3).ToString();

				objworksheet.Cells[150,5+Convert.ToInt16(vfldname)]=dtData.Rows[i]["nPayAdd"];
				objworksheet.Cells[151,5+Convert.ToInt16(vfldname)]=dtData.Rows[i]["nPayBack"];
				objworksheet.Cells[152,5+Convert.ToInt16(vfldname)]=dtData.Rows[i]["nClaimAdd"];
				objworksheet.Cells[153,5+Convert.ToInt16(vfldname)]=dtData.Rows[i]["nReduceClaim"];
				objworksheet.Cells[154,5+Convert.ToInt16(vfldname)]=dtData.Rows[i]["nReduceTax"];
				objworksheet.Cells[155,5+Convert.ToInt16(vfldname)]=dtData.Rows[i]["nReviseCQB"];
				objworksheet.Cells[156,5+Convert.ToInt16(vfldname)]=dtData.Rows[i]["nPayInt302"];
				objworksheet.Cells[157,5+Convert.ToInt16(vfldname)]=dtData.Rows[i]["nPayInt304"];
			}

			dtData=obcon.setDataSet("Select * From tblAuditEnclSch  where  nCodeNo= "+clsCommon.vCodeNo
				+" and nFinYear ="+clsCommon.nFyear+" ","tblAuditEnclSch");
			if(dtData.Rows.Count>0)
			{
				// Rows 173–176 in column 9 show "NO" for "0" and "YES" for anything else,
				// including empty. Row 175 is "NO" only when both nBalPL and nBalIE are "0".
				if(dtData.Rows[0]["nStatAudit"].ToString()=="0")
					objworksheet.Cells[173,9]="NO";
				else
					objworksheet.Cells[173,9]="YES";

				if(dtData.Rows[0]["nTaxAudit"].ToString()=="0")
					objworksheet.Cells[174,9]="NO";
				else
					objworksheet.Cells[174,9]="YES";

				if(dtData.Rows[0]["nBalPL"].ToString()=="0" && dtData.Rows[0]["nBalIE"].ToString()=="0")
					objworksheet.Cells[175,9]="NO";
				else
					objworksheet.Cells[175,9]="YES";

				if(dtData.Rows[0]["nTrialBal"].ToString()=="0")
					objworksheet.Cells[176,9]="NO";
				else
					objworksheet.Cells[176,9]="YES";

				// The schedule and annexure flags fill a grid of "TRUE"/"FALSE" in columns 4, 6, 8
				// and 10. nSch1–4 fill row 38 and nSch5–6 fill row 39. For nANXk the row is
				// 41+(k-1)/4 and the column is 4+2*((k-1)%4), so nANX5 lands in (42,4) and nANX16
				// in (44,10).
				if(dtData.Rows[0]["nSch1"].ToString()=="0")
					objworksheet.Cells[38,4]="FALSE";
				else
					objworksheet.Cells[38,4]="TRUE";

				if(dtData.Rows[0]["nSch2"].ToString()=="0")
					objworksheet.Cells[38,6]="FALSE";
				else
					objworksheet.Cells[38,6]="TRUE";
				
				if(dtData.Rows[0]["nSch3"].ToString()=="0")
					objworksheet.Cells[38,8]="FALSE";
				else
					objworksheet.Cells[38,8]="TRUE";

				if(dtData.Rows[0]["nSch4"].ToString()=="0")
					objworksheet.Cells[38,10]="FALSE";
				else
					objworksheet.Cells[38,10]="TRUE";
				
				if(dtData.Rows[0]["nSch5"].ToString()=="0")
					objworksheet.Cells[39,4]="FALSE";
				else
					objworksheet.Cells[39,4]="TRUE";

				if(dtData.Rows[0]["nSch6"].ToString()=="0")
					objworksheet.Cells[39,6]="FALSE";
				else
					objworksheet.Cells[39,6]="TRUE";
				
				if(dtData.Rows[0]["nANX1"].ToString()=="0")
					objworksheet.Cells[41,4]="FALSE";
				else
					objworksheet.Cells[41,4]="TRUE";

				if(dtData.Rows[0]["nANX2"].ToString()=="0")
					objworksheet.Cells[41,6]="FALSE";
				else
					objworksheet.Cells[41,6]="TRUE";
				
				if(dtData.Rows[0]["nANX3"].ToString()=="0")
					objworksheet.Cells[41,8]="FALSE";
				else
					objworksheet.Cells[41,8]="TRUE";

				if(dtData.Rows[0]["nANX4"].ToString()=="0")
					objworksheet.Cells[41,10]="FALSE";
				else
					objworksheet.Cells[41,10]="TRUE";
				
				if(dtData.Rows[0]["nANX5"].ToString()=="0")
					objworksheet.Cells[42,4]="FALSE";
				else
					objworksheet.Cells[42,4]="TRUE";

				if(dtData.Rows[0]["nANX6"].ToString()=="0")
					objworksheet.Cells[42,6]="FALSE";
				else
					objworksheet.Cells[42,6]="TRUE";
				
				if(dtData.Rows[0]["nANX7"].ToString()=="0")
					objworksheet.Cells[42,8]="FALSE";
				else
					objworksheet.Cells[42,8]="TRUE";

				if(dtData.Rows[0]["nANX8"].ToString()=="0")
					objworksheet.Cells[42,10]="FALSE";
				else
					objworksheet.Cells[42,10]="TRUE";
				
				if(dtData.Rows[0]["nANX9"].ToString()=="0")
					objworksheet.Cells[43,4]="FALSE";
				else
					objworksheet.Cells[43,4]="TRUE";

				if(dtData.Rows[0]["nANX10"].ToString()=="0")
					objworksheet.Cells[43,6]="FALSE";
				else
					objworksheet.Cells[43,6]="TRUE";
				
				if(dtData.Rows[0]["nANX11"].ToString()=="0")
					objworksheet.Cells[43,8]="FALSE";
				else
					objworksheet.Cells[43,8]="TRUE";

				if(dtData.Rows[0]["nANX12"].ToString()=="0")
					objworksheet.Cells[43,10]="FALSE";
				else
					objworksheet.Cells[43,10]="TRUE";

				if(dtData.Rows[0]["nANX13"].ToString()=="0")
					objworksheet.Cells[44,4]="FALSE";
				else
					objworksheet.Cells[44,4]="TRUE";

				if(dtData.Rows[0]["nANX14"].ToString()=="0")
					objworksheet.Cells[44,6]="FALSE";
				else
					objworksheet.Cells[44,6]="TRUE";
				
				if(dtData.Rows[0]["nANX15"].ToString()=="0")
					objworksheet.Cells[44,8]="FALSE";
				else
					objworksheet.Cells[44,8]="TRUE";

				if(dtData.Rows[0]["nANX16"].ToString()=="0")
					objworksheet.Cells[44,10]="FALSE";
				else
					objworksheet.Cells[44,10]="TRUE";
			}
		}
	}
}
