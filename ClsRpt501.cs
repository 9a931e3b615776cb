/*
 * Builds the 501 return report by opening a template document, filling its numbered tables and
 * fields from database rows, and then showing the result. Report501 loads the client master row,
 * the 501 record and its subsection rows for the code number, financial year and return id held in
 * clsCommon. From these it writes the header, preparer, signatory, bank, period and TIN cells. The
 * Annexure A, C and D tables are then filled with one row per record, each followed by a Total row
 * summed from the document's own column. A single DataSet is reused throughout and cleared before
 * each annexure query, so the table name PR can be loaded again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using KDKWord;
using Microsoft.VisualBasic.CompilerServices;

namespace ValraNex
{
	internal class ClsRpt501
	{

		/// <summary>
		/// Runs as one linear pass. Every query is keyed by clsCommon.vCodeNo, and most also by
		/// nFyear and nReturnId, so those must be set before this is called.
		/// </summary>
		public void Report501()
		{
			clsCommon objCommon = new clsCommon();
			clsDBConnection objCon = new clsDBConnection();
			KDKWord.KDKWord objDoc = new KDKWord.KDKWord();
			objDoc.SetReg(clsCommon.IsRegister.ToString());
			// The template is loaded from the reports folder beside the executable. Every later
			// TableText and SetFieldText call addresses cells and fields by the numeric ids this
			// template defines.
			objDoc.FileOpen(Application.StartupPath.ToString() + @"\reports\Rpt5011111.BRAVETIX");
			objDoc.SetCaption("MVAT", Program.MdiObj.Icon);
			DataSet ds = new DataSet();
			string Tin1 = "";
			string Tin2 = "";

			//for header Section
			ds.Merge(objCon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "CM"));
			// Only the first row of DATA is used for the single-valued cells below. The loop at
			// table 112 is the one place that uses every DATA row.
			ds.Merge(objCon.setDataSet("select * from `tbl501` where  nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear =" + clsCommon.nFyear + " and `nReturnID`=" + clsCommon.nReturnId + "", "DATA"));
			ds.Merge(objCon.setDataSet("select * from `tbl501Sub` where  nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear =" + clsCommon.nFyear + " and `nReturnID`=" + clsCommon.nReturnId + "", "DATASUB")); //for subsections
			// With no client master row, the whole header is skipped, including the return type
			// lookup and the date and city cells.
			if (ds.Tables["CM"].Rows.Count > 0)
			{
				objDoc.TableText(102, 1, 2, ds.Tables["CM"].Rows[0]["cClientName"].ToString());
				// The same TIN is written twice, once with the suffix V and once with C.
				objDoc.TableText(102, 2, 2, ds.Tables["CM"].Rows[0]["cTINNO"].ToString() + "V");
				objDoc.TableText(102, 3, 2, ds.Tables["CM"].Rows[0]["cTINNO"].ToString() + "C");
				objDoc.TableText(102, 6, 2, objCommon.FetchAddress(true));
				objDoc.SetFieldText(110, ds.Tables["CM"].Rows[0]["cClientName"].ToString());
				objDoc.SetFieldText(113, ds.Tables["CM"].Rows[0]["cClientName"].ToString());
				objDoc.TableText(109, 5, 2, ds.Tables["CM"].Rows[0]["cClientName"].ToString());
				objDoc.TableText(122, 5, 2, ds.Tables["CM"].Rows[0]["cClientName"].ToString());
				objDoc.TableText(118, 5, 2, ds.Tables["CM"].Rows[0]["cClientName"].ToString());
				objDoc.TableText(127, 5, 2, ds.Tables["CM"].Rows[0]["cClientName"].ToString());
				// The IIF maps nReturnType 0 to Original and 1 to Revised. Any other value,
				// including one outside 0 to 2, gives Fresh.
				string strRt = objCon.getResult("SELECT  IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised' ,'Fresh' )) as `Type of Return`   from tblReturnTaxPeriod Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " and `nReturnID`=" + clsCommon.nReturnId + " and nPeriod= " + clsCommon.nPeriodID + "");
				
				objDoc.TableText(104, 1, 2, strRt);

				objDoc.TableText(107, 1, 2, System.DateTime.Now.Date.ToString("dd/MM/yyyy"));
				objDoc.TableText(113, 1, 2, System.DateTime.Now.Date.ToString("dd/MM/yyyy"));
				objDoc.TableText(115, 1, 2, System.DateTime.Now.Date.ToString("dd/MM/yyyy"));
				objDoc.TableText(116, 1, 2, System.DateTime.Now.Date.ToString("dd/MM/yyyy"));
				objDoc.TableText(126, 1, 2, System.DateTime.Now.Date.ToString("dd/MM/yyyy"));
				objDoc.TableText(130, 1, 2, System.DateTime.Now.Date.ToString("dd/MM/yyyy"));
				objDoc.TableText(108, 1, 2, ds.Tables["CM"].Rows[0]["cCity"].ToString());
				objDoc.TableText(130, 2, 2, ds.Tables["CM"].Rows[0]["cCity"].ToString());
				objDoc.TableText(126, 2, 2, ds.Tables["CM"].Rows[0]["cCity"].ToString());
				objDoc.TableText(113, 2, 2, ds.Tables["CM"].Rows[0]["cCity"].ToString());
				objDoc.TableText(115, 2, 2, ds.Tables["CM"].Rows[0]["cCity"].ToString());
				objDoc.TableText(116, 2, 2, ds.Tables["CM"].Rows[0]["cCity"].ToString());
				objDoc.SetFieldText(121, ds.Tables["CM"].Rows[0]["cClientName"].ToString());
				objDoc.SetFieldText(134, ds.Tables["CM"].Rows[0]["cClientName"].ToString());
				// The designation and status are joined with a slash, for example Manager and
				// Active give Manager/Active. Cell (108, 2, 4) is overwritten later if a signatory
				// row is found.
				objDoc.TableText(108, 2, 4, ds.Tables["CM"].Rows[0]["cAuthDesignation"].ToString() + "/" + ds.Tables["CM"].Rows[0]["cStatus"].ToString());
				objDoc.SetFieldText(122, ds.Tables["CM"].Rows[0]["cAuthDesignation"].ToString() + "/" + ds.Tables["CM"].Rows[0]["cStatus"].ToString());
				objDoc.SetFieldText(135, ds.Tables["CM"].Rows[0]["cAuthDesignation"].ToString() + "/" + ds.Tables["CM"].Rows[0]["cStatus"].ToString());
			}

			//for Current Date
			System.DateTime SystemDateTime = System.DateTime.Now;
			// The ddMMyy format always gives six digit characters, so the loop below can index
			// positions 0 to 5 without a length check.
			string vDate = SystemDateTime.ToString("dd") + SystemDateTime.ToString("MM") + SystemDateTime.ToString("yy");
			string dtCst = SystemDateTime.Date.ToString("dd") + "/" + SystemDateTime.ToString("MM") + "/" + SystemDateTime.ToString("yy");
			if (vDate != "")
			{
				for (int J = 1; J < 7; J++)
				{
					// Character J-1 goes into column J+1. For example, the characters 0,5,0,3,2,4
					// land in columns 2 through 7, one digit per cell.
					objDoc.TableText(107, 1, J + 1, vDate.Substring(J - 1, 1));
					objDoc.SetFieldText(111, dtCst);
					objDoc.SetFieldText(112, dtCst);
				}
			}




			//for Preparer Details



			if (ds.Tables["DATA"].Rows.Count > 0)
			{
				// Convert.ToInt16 throws if nDealerType is empty or not numeric. Values 1 to 4
				// mark the column with the same number, 0 marks column 5 and 5 marks column 6. Any
				// other value marks nothing.
				switch (Convert.ToInt16(ds.Tables["DATA"].Rows[0]["nDealerType"].ToString()))
				{
					case 0:
						objDoc.TableText(101, 2, 5, "þ");
						break;
					case 1:
						objDoc.TableText(101, 2, 1, "þ");
						break;
					case 2:
						objDoc.TableText(101, 2, 2, "þ");
						break;
					case 3:
						objDoc.TableText(101, 2, 3, "þ");
						break;
					case 4:
						objDoc.TableText(101, 2, 4, "þ");
						break;
					case 5:
						objDoc.TableText(101, 2, 6, "þ");
						break;
				}

				objDoc.TableText(102, 4, 2, ds.Tables["DATA"].Rows[0]["cEnCerNo"].ToString());
				objDoc.TableText(102, 5, 2, ds.Tables["DATA"].Rows[0]["cCertificateNo"].ToString());

				objDoc.TableText(104, 2, 2, ds.Tables["DATA"].Rows[0]["cDateofFile"].ToString());
				objDoc.TableText(104, 3, 2, ds.Tables["DATA"].Rows[0]["nAmoutRefund"].ToString());
				objDoc.SetFieldText(115, ds.Tables["DATA"].Rows[0]["nAmoutRefund"].ToString());



				// An nISWhether of 0 prints No, and any other number prints Yes.
				objDoc.TableText(106, 1, 2, (Convert.ToInt16(ds.Tables["DATA"].Rows[0]["nISWhether"].ToString()) == 0 ? "No" : "Yes"));
				// The comparison is made on the upper-cased value, so proprietor or Partner also
				// match one of the four titles. A match prints the designation exactly as stored,
				// between the contact name and the phone numbers.
				if ((ds.Tables["DATA"].Rows[0]["cDesignation"].ToString().ToUpper() ?? "") == ("PROPRIETOR") || (ds.Tables["DATA"].Rows[0]["cDesignation"].ToString().ToUpper() ?? "") == ("PARTNER") || (ds.Tables["DATA"].Rows[0]["cDesignation"].ToString().ToUpper() ?? "") == ("DIRECTOR") || (ds.Tables["DATA"].Rows[0]["cDesignation"].ToString().ToUpper() ?? "") == ("AUTHORIZED PERSON"))
				{
					objDoc.TableText(106, 2, 2, ds.Tables["DATA"].Rows[0]["cContackPerson"].ToString() + "\n" + ds.Tables["DATA"].Rows[0]["cDesignation"].ToString() + "\n" + ds.Tables["DATA"].Rows[0]["cPhone"].ToString() + "\n" + ds.Tables["DATA"].Rows[0]["cMobile"].ToString());
				}
				else if ((ds.Tables["DATA"].Rows[0]["cDesignation"].ToString().ToUpper() ?? "") != "")
				{
					objDoc.TableText(106, 2, 2, ds.Tables["DATA"].Rows[0]["cContackPerson"].ToString() + "\nAuthorized Person\n" + ds.Tables["DATA"].Rows[0]["cPhone"].ToString() + "\n" + ds.Tables["DATA"].Rows[0]["cMobile"].ToString());
				}
				else
				{
					objDoc.TableText(106, 2, 2, ds.Tables["DATA"].Rows[0]["cContackPerson"].ToString() + "\n" + ds.Tables["DATA"].Rows[0]["cPhone"].ToString() + "\n" + ds.Tables["DATA"].Rows[0]["cMobile"].ToString());
				}

				// The query renames the status Authorized Signatory to Authorized Person, so the
				// case-sensitive check below accepts it. nSignId from the 501 record picks the
				// signatory row.
				ds.Merge(objCon.setDataSet("select cName,cEmail,cPhone,cMobile,iif(cStatus ='Authorized Signatory','Authorized Person',cStatus) as `cStatus` from `tblSignatory` where  nCodeNo = " + clsCommon.vCodeNo + " and `nID`=" + Program.val(ds.Tables["DATA"].Rows[0]["nSignId"].ToString()) + "", "DataSign"));


				if (ds.Tables["DataSign"].Rows.Count > 0)
				{
					// Unlike the designation check above, this comparison is case-sensitive. A
					// status such as PARTNER falls to the else branch and prints Authorized
					// Person.
					if ((ds.Tables["DataSign"].Rows[0]["cStatus"].ToString() ?? "") == ("Proprietor") || (ds.Tables["DataSign"].Rows[0]["cStatus"].ToString() ?? "") == ("Partner") || (ds.Tables["DataSign"].Rows[0]["cStatus"].ToString() ?? "") == ("Director") || (ds.Tables["DataSign"].Rows[0]["cStatus"].ToString() ?? "") == ("Authorized Person"))
					{
						objDoc.TableText(108, 2, 4, ds.Tables["DataSign"].Rows[0]["cStatus"].ToString());
						objDoc.TableText(113, 2, 4, ds.Tables["DataSign"].Rows[0]["cStatus"].ToString());
						objDoc.TableText(115, 2, 4, ds.Tables["DataSign"].Rows[0]["cStatus"].ToString());
						objDoc.TableText(116, 2, 4, ds.Tables["DataSign"].Rows[0]["cStatus"].ToString());
						objDoc.TableText(126, 2, 4, ds.Tables["DataSign"].Rows[0]["cStatus"].ToString());
						objDoc.TableText(130, 2, 4, ds.Tables["DataSign"].Rows[0]["cStatus"].ToString());
					}
					else
					{
						objDoc.TableText(108, 2, 4, "Authorized Person");
						objDoc.TableText(113, 2, 4, "Authorized Person");
						objDoc.TableText(115, 2, 4, "Authorized Person");
						objDoc.TableText(116, 2, 4, "Authorized Person");
						objDoc.TableText(126, 2, 4, "Authorized Person");
						objDoc.TableText(130, 2, 4, "Authorized Person");
					}
					// The signatory name is repeated in column 4 of the first row of each
					// declaration table that also received the status.
					objDoc.TableText(108, 1, 4, ds.Tables["DataSign"].Rows[0]["cName"].ToString());
					objDoc.TableText(108, 2, 2, ds.Tables["DataSign"].Rows[0]["cEmail"].ToString());
					objDoc.TableText(113, 1, 4, ds.Tables["DataSign"].Rows[0]["cName"].ToString());
					objDoc.TableText(115, 1, 4, ds.Tables["DataSign"].Rows[0]["cName"].ToString());
					objDoc.TableText(116, 1, 4, ds.Tables["DataSign"].Rows[0]["cName"].ToString());
					objDoc.TableText(126, 1, 4, ds.Tables["DataSign"].Rows[0]["cName"].ToString());
					objDoc.TableText(130, 1, 4, ds.Tables["DataSign"].Rows[0]["cName"].ToString());
				}
			}







			//for Bank Details


			if (ds.Tables["Data"].Rows.Count > 0)
			{
				// Data resolves to the DATA table because DataSet table lookup ignores case when
				// only one name matches. cNameofBank holds the nID of the bank row, not the bank's
				// name.
				ds.Merge(objCon.setDataSet("Select * from tblGeneralInfoBank Where nCodeNo = " + clsCommon.vCodeNo + " and nID =" + Program.val(ds.Tables["Data"].Rows[0]["cNameofBank"] + "") + "", "tblGeneralInfoBank"));
				if (ds.Tables["tblGeneralInfoBank"].Rows.Count > 0)
				{
					objDoc.TableText(102, 11, 2, ds.Tables["tblGeneralInfoBank"].Rows[0]["cBankName"].ToString() ?? "");
					objDoc.TableText(102, 12, 2, ds.Tables["tblGeneralInfoBank"].Rows[0]["cBranchName"].ToString());
					objDoc.TableText(102, 13, 2, ds.Tables["tblGeneralInfoBank"].Rows[0]["cAcNo"].ToString());
				}
			}

			//for Period

			objDoc.SetFieldText(114, Program.MdiObj.tsPeriod.Text.ToString());
			//date 1


			for (int I = 1; I < 5; I++)
			{
				// Characters 0 to 3 of StartDate fill columns 2 to 5, and characters 6 and 7 fill
				// columns 6 and 7. Positions 4 and 5 are not written, and the string must be at
				// least eight characters long or Substring throws.
				string strDate1 = clsCommon.StartDate().Substring(I - 1, 1);
				objDoc.TableText(105, 1, I + 1, strDate1);
			}
			objDoc.TableText(105, 1, 6, clsCommon.StartDate().Substring(6, 1));
			objDoc.TableText(105, 1, 7, clsCommon.StartDate().Substring(7, 1));


			for (int I = 7; I < 12; I++)
			{
				string strDate2 = clsCommon.EndDate().Substring(I - 7, 1);
				objDoc.TableText(105, 1, I + 1, strDate2);
			}
			objDoc.TableText(105, 1, 12, clsCommon.EndDate().Substring(6, 1));
			objDoc.TableText(105, 1, 13, clsCommon.EndDate().Substring(7, 1));


			//For six month Tax Invoice Pay
			for (int I = 0; I < (ds.Tables["DATASUB"].Rows.Count); I++)
			{
				objDoc.AddTableRow(110, I + 2, 1, TXTextControl.TableAddPosition.After);
				objDoc.TableText(110, I + 2, 2, ds.Tables["DATASUB"].Rows[I]["cPeriod"].ToString() + " " + ds.Tables["DATASUB"].Rows[I]["cPeriodTo"].ToString());
				objDoc.TableText(110, I + 2, 3, ds.Tables["DATASUB"].Rows[I]["nAmount"].ToString());
			}
			for (int I = 0; I < (ds.Tables["DATA"].Rows.Count); I++)
			{
				objDoc.AddTableRow(112, I + 2, 1, TXTextControl.TableAddPosition.After);
				objDoc.TableText(112, I + 2, 3, ds.Tables["DATA"].Rows[I]["nTaxPaid"].ToString());
				objDoc.TableText(112, I + 2, 4, ds.Tables["DATA"].Rows[I]["nRefund"].ToString());
			}
			// This reloads the same client master query as CM under a second table name. The TIN
			// is then read by column position 7 and the field 104 value by position 2, so both
			// depend on the table's column order.
			ds.Merge(objCon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
			if (ds.Tables["tblClientMaster"].Rows.Count > 0)
			{
				Tin1 = ds.Tables["tblClientMaster"].Rows[0][7].ToString();
				if (Tin1 != "")
				{
					// J runs from 2 to 12, copying characters 0 to 10 one per cell into four
					// tables. A non-empty TIN shorter than eleven characters makes Substring
					// throw.
					for (int J = 2; J <= 12; J++)
					{
						Tin2 = Tin1.Substring(J - 2, 1);
						objDoc.TableText(120, 1, J, Tin2);
						objDoc.TableText(121, 1, J, Tin2);
						objDoc.TableText(132, 1, J, Tin2);
						objDoc.TableText(128, 1, J, Tin2);
					}
				}
				Tin1 = "";
				objDoc.SetFieldText(104, ds.Tables["tblClientMaster"].Rows[0][2].ToString());
			}



			//For Annexure - A Annexre A sub

			ds.Clear();
			ds.Merge(objCon.setDataSet("Select nOthLocalTax from tbl501AnnexA Where nCodeNo = " + clsCommon.vCodeNo + "  and  nFinYear =" + clsCommon.nFyear + " and `nReturnID`=" + clsCommon.nReturnId + "", "tbl501AnnexA"));
			if (ds.Tables["tbl501AnnexA"].Rows.Count > 0)
			{
				// Only the first row's nOthLocalTax is shown when several rows exist.
				objDoc.TableText(114, 1, 2, ds.Tables["tbl501AnnexA"].Rows[0]["nOthLocalTax"].ToString() ?? "");
				
			}

			

			ds.Clear();
			ds.Merge(objCon.setDataSet("Select * From tbl501SubAnnexA where  nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear =" + clsCommon.nFyear + " and `nReturnID`=" + clsCommon.nReturnId + " order by nID ", "PR"));

			// i is declared outside the loop because its final value, the row count, is used after
			// the loop to place the Total row.
			int i = 0;
			for (i = 0; i < (ds.Tables["PR"].Rows.Count); i++)
			{
				objDoc.AddTableRow(111, i + 2, 1, TXTextControl.TableAddPosition.After);

				objDoc.TableText(111, i + 2, 1, (i + 1) + ".");
				objDoc.TableText(111, i + 2, 2, ds.Tables["PR"].Rows[i]["cTaxIno"].ToString());
				// An empty date stays blank. Any other value must parse with Convert.ToDateTime or
				// a FormatException stops the report, and it is shown as yyyy/MM/dd here.
				objDoc.TableText(111, i + 2, 3, (ds.Tables["PR"].Rows[i]["cTaxInoDt"].ToString() ?? "") == "" ? "" : System.Convert.ToDateTime(ds.Tables["PR"].Rows[i]["cTaxInoDt"] +"").ToString("yyyy/MM/dd"));
				// The V suffix is added only when a supplier TIN is present.
				objDoc.TableText(111, i + 2, 4, (ds.Tables["PR"].Rows[i]["cSuppTIN"].ToString() ?? "") == "" ? "" : ds.Tables["PR"].Rows[i]["cSuppTIN"].ToString() + "V");

				objDoc.TableText(111, i + 2, 5, System.Convert.ToString(Program.val(ds.Tables["PR"].Rows[i]["nNetTaxAmt"].ToString() ?? "")));
				objDoc.TableText(111, i + 2, 6, System.Convert.ToString(Program.val(ds.Tables["PR"].Rows[i]["nVATAmt"].ToString() ?? "")));
				// Column 7 is the sum of the two numeric values, for example a net tax of 100 and
				// VAT of 18 give 118.
				objDoc.TableText(111, i + 2, 7, System.Convert.ToString(Program.val(ds.Tables["PR"].Rows[i]["nNetTaxAmt"].ToString() ?? "") + Program.val(ds.Tables["PR"].Rows[i]["nVATAmt"].ToString() ?? "")));
			}
			// After the loop, i equals the record count, so Total lands on the row right after the
			// last record. With no records it lands on row 2.
			objDoc.TableText(111, i + 2, 2, "Total");
			// GetSum reads the column back from the document table, so the totals include whatever
			// the template already holds in that column.
			objDoc.TableText(111, i + 2, 5, objDoc.GetSum(111, 5).ToString());
			objDoc.TableText(111, i + 2, 6, objDoc.GetSum(111, 6).ToString());
			objDoc.TableText(111, i + 2, 7, objDoc.GetSum(111, 7).ToString());





			//For Anexure C

			ds.Clear();
			// Annexure C and D both come from tbl501SubAnnexCD and are split by cDecFormRec: 0 for
			// C here and 1 for D below.
			ds.Merge(objCon.setDataSet("Select * From tbl501SubAnnexCD where  nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear =" + clsCommon.nFyear + " and `nReturnID`=" + clsCommon.nReturnId + " and cDecFormRec =0 order by nID ", "PR"));

			for (i = 0; i < (ds.Tables["PR"].Rows.Count); i++)
			{
				objDoc.AddTableRow(125, i + 2, 1, TXTextControl.TableAddPosition.After);

				objDoc.TableText(125, i + 2, 1, (i + 1) + ".");
				objDoc.TableText(125, i + 2, 2, ds.Tables["PR"].Rows[i]["cDealerName"].ToString());
				objDoc.TableText(125, i + 2, 3, ds.Tables["PR"].Rows[i]["cDecForm"].ToString());
				objDoc.TableText(125, i + 2, 4, ds.Tables["PR"].Rows[i]["cInvNo"].ToString());
				// Invoice dates in Annexures C and D are printed as dd/MM/yyyy. Empty values stay
				// blank.
				objDoc.TableText(125, i + 2, 5, (ds.Tables["PR"].Rows[i]["cInvDate"].ToString() ?? "") == "" ? "" : System.Convert.ToDateTime(ds.Tables["PR"].Rows[i]["cInvDate"] +"").ToString("dd/MM/yyyy"));
				objDoc.TableText(125, i + 2, 6, System.Convert.ToString(Program.val(ds.Tables["PR"].Rows[i]["nNetAmt"].ToString() ?? "")));
				objDoc.TableText(125, i + 2, 7, System.Convert.ToString(Program.val(ds.Tables["PR"].Rows[i]["nTaxableAmt"].ToString() ?? "")));
				objDoc.TableText(125, i + 2, 8, System.Convert.ToString(Program.val(ds.Tables["PR"].Rows[i]["nRate"].ToString() ?? "")));
				objDoc.TableText(125, i + 2, 9, System.Convert.ToString(Program.val(ds.Tables["PR"].Rows[i]["nAmountTax"].ToString() ?? "")));
				objDoc.TableText(125, i + 2, 10, System.Convert.ToString(Program.val(ds.Tables["PR"].Rows[i]["nDiffTaxLib"].ToString() ?? "")));
			}
			// The rate in column 8 is not totalled. Only the amount columns 6, 7, 9 and 10 get
			// sums.
			objDoc.TableText(125, i + 2, 2, "Total");
			objDoc.TableText(125, i + 2, 6, objDoc.GetSum(125, 6).ToString());
			objDoc.TableText(125, i + 2, 7, objDoc.GetSum(125, 7).ToString());
			objDoc.TableText(125, i + 2, 9, objDoc.GetSum(125, 9).ToString());
			objDoc.TableText(125, i + 2, 10, objDoc.GetSum(125, 10).ToString());






			//For Anexure D

			ds.Clear();
			ds.Merge(objCon.setDataSet("Select * From tbl501SubAnnexCD where  nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear =" + clsCommon.nFyear + " and `nReturnID`=" + clsCommon.nReturnId + " and cDecFormRec =1 order by nID ", "PR"));

			for (i = 0; i < (ds.Tables["PR"].Rows.Count); i++)
			{
				// Annexure D has one column fewer than C, adding the declaration form number and
				// dropping the taxable amount, rate and difference columns. Its amount columns
				// therefore shift to 7 and 8.
				objDoc.AddTableRow(129, i + 2, 1, TXTextControl.TableAddPosition.After);

				objDoc.TableText(129, i + 2, 1, (i + 1) + ".");
				objDoc.TableText(129, i + 2, 2, ds.Tables["PR"].Rows[i]["cDealerName"].ToString());
				objDoc.TableText(129, i + 2, 3, ds.Tables["PR"].Rows[i]["cDecForm"].ToString());
				objDoc.TableText(129, i + 2, 4, ds.Tables["PR"].Rows[i]["cDecFormNo"].ToString());
				objDoc.TableText(129, i + 2, 5, ds.Tables["PR"].Rows[i]["cInvNo"].ToString());
				objDoc.TableText(129, i + 2, 6, (ds.Tables["PR"].Rows[i]["cInvDate"].ToString() ?? "") == "" ? "" : System.Convert.ToDateTime(ds.Tables["PR"].Rows[i]["cInvDate"] +"").ToString("dd/MM/yyyy"));
				objDoc.TableText(129, i + 2, 7, System.Convert.ToString(Program.val(ds.Tables["PR"].Rows[i]["nNetAmt"].ToString() ?? "")));
				objDoc.TableText(129, i + 2, 8, System.Convert.ToString(Program.val(ds.Tables["PR"].Rows[i]["nAmountTax"].ToString() ?? "")));
			}
			objDoc.TableText(129, i + 2, 2, "Total");
			objDoc.TableText(129, i + 2, 7, objDoc.GetSum(129, 7).ToString());
			objDoc.TableText(129, i + 2, 8, objDoc.GetSum(129, 8).ToString());

			// The document is shown only after every table and total has been written.
			objDoc.ShowWord();
		}

	}


}
