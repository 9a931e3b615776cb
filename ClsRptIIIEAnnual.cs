/*
 * Fills a return document from a template for the client, year, period and return held in
 * clsCommon (vCodeNo, nFyear, nPeriodID, nReturnId), writing numbered fields and table cells
 * through the KD object. ReportIIIEAnnual runs from top to bottom. It fills client details and
 * return status first. It then builds a period filter from every period of the year and uses it
 * for turnover table 109, rate tables 117 to 119, payment table 120, and the challan and RAO
 * listings in tables 121 and 122. Many cells are computed with KD.GetSum over cells written
 * earlier, so the order of the writes matters. The document is shown only at the very end.
 * No_To_Word_GivenPosition picks one digit or one two-digit group of a number and returns the word
 * clsCommon.No_To_Word gives for it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using KDKWord;

namespace ValraNex
{
	internal class ClsRptIIIEAnnual
	{

		/// <summary>
		/// One KD object per instance. Every field and table write in ReportIIIEAnnual goes to the
		/// template loaded into it. KD.ctl exposes the underlying TXTextControl, which is used to
		/// insert table rows.
		/// </summary>
		private KDKWord.KDKWord KD = new KDKWord.KDKWord();
		/// <summary>
		/// All the filling happens inside the client-row check, so with no client row nothing is
		/// written and the document is never shown. The method also returns early, without showing
		/// anything, when the year has no return periods.
		/// </summary>
		public void  ReportIIIEAnnual()
		{
			DataSet DS = new DataSet();
			DataTable DT = new DataTable();

			// Running totals. Several of them are assigned more than once below, and only the last
			// assignment before a use decides the value.
			double dbTotTax = 0;
			double dbTotInput = 0;
			double dbTotSur = 0;
			double dbTurn = 0;
			double dbReturn = 0;
			double dbVat = 0;

			clsDBConnection dbConn = new clsDBConnection();
			clsCommon ObjClsCommon = new clsCommon();
			ClsCSTCalc ObjClsCSTCalc = new ClsCSTCalc();
			ClsAnnualCommon ObjClsAnnCommon = new ClsAnnualCommon();
			string strCodeno;
			string strCodenoCheck;

			DataView strPeriodID = new DataView();
			ClsVAT ObjClsvat = new ClsVAT();
			string sPeriod = "";
			// Holds nDTPlace from tblOption. Because the query filters on nDtPlace = 1, a value of
			// 1 means such a row exists.
			double OptDtPlace = 0;
			
			KD.SetReg(clsCommon.IsRegister.ToString());
			// The template is read from the reports folder under the application's start-up path.
			// Every field number and table number used below refers to this template.
			KD.FileOpen(Application.StartupPath + "\\reports\\Form-IIIAnnual.bravetix");

			KD.SetCaption("MVAT", Program.MdiObj.Icon);
			// Client master row for the selected code number. Later reads use column indexes 7 and
			// 2 as well as column names, so they depend on the table's column order.
			DS.Merge(dbConn.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
			//For Report Name
			if ((DS.Tables["tblClientMaster"].Rows.Count > 0))
			{
				strCodeno = DS.Tables["tblClientMaster"].Rows[0][7].ToString();
				// Column 7 is spread one character per cell: characters 0 to 10 go to columns 3 to
				// 13 of table 100, row 1. The value therefore needs at least 11 characters, or
				// Substring throws.
				for (int MyCnt = 3; MyCnt <= 13; MyCnt++)
				{
					strCodenoCheck = strCodeno.Substring(MyCnt - 3, 1);
					KD.TableText(100, 1, MyCnt, strCodenoCheck);
				}

				// The IIF chain maps nReturnType 0 to 'Original' and 2 to 'Fresh'. Types 1, 3 and
				// any other value map to a 'Revised u/s' label, and only those revised labels pass
				// the Contains check and are written to table 105.
				DT.Merge(dbConn.setDataSet("SELECT IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised u/s 20(4)(a)' ,IIF(nReturnType=2,'Fresh'  ,IIF(nReturnType=3,'Revised u/s 20(4)(b)' ,'Revised u/s 20(4)(c)'))))  as   Return from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
				if (((DT.Rows[0][0].ToString().Contains("u/s"))))
				{
					KD.TableText(105, 1, 8, DT.Rows[0][0].ToString());
				}

				// DT is cleared before reuse because Merge adds rows rather than replacing them.
				// Without the clear, row 0 would still hold the return-type label instead of
				// nEligiableAudit.
				DT.Clear();
				DT.Merge(dbConn.setDataSet("SELECT nEligiableAudit from tblReturnTaxPeriod  where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod= " + clsCommon.nPeriodID + " and nReturnid = " + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
				if ((DT.Rows.Count > 0))
				{
					KD.TableText(101, 1, 3, DT.Rows[0][0].ToString());
				}
				// Table 105, row 1, column 3 is marked with "a" for every return, whatever the
				// queries above returned.
				KD.TableText(105, 1, 3, "a");
				strCodeno = "";

				// Column index 2 of the client row goes to field 127. The address parts that
				// follow are read by column name, and field 130 is blanked.
				KD.SetFieldText(127, DS.Tables["tblClientMaster"].Rows[0][2].ToString());
				KD.SetFieldText(128, DS.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString());
				KD.SetFieldText(129, DS.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString());
				KD.SetFieldText(130, "");
				// The street goes into table 102 (row 2, column 2) rather than into a numbered
				// field.
				KD.TableText(102, 2, 2, DS.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString());
				KD.SetFieldText(131, DS.Tables["tblClientMaster"].Rows[0]["cArea"].ToString());
				KD.SetFieldText(132, DS.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
				KD.SetFieldText(133, DS.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString());
				KD.SetFieldText(134, DS.Tables["tblClientMaster"].Rows[0]["cPin"].ToString());
				KD.SetFieldText(135, DS.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString());
				KD.SetFieldText(137, DS.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
				// The client phone fills field 136 here and also field 150 in the signatory block
				// below.
				KD.SetFieldText(136, DS.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());



				// When no tblOption row has nDtPlace = 1, the client's city becomes the place in
				// field 146. Otherwise field 146 is filled later from the place entered in
				// FrmDatePlace.
				OptDtPlace = Program.val(dbConn.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") + "");
				if ((OptDtPlace == 0))
				{
					KD.SetFieldText(146, DS.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
				}

				KD.SetFieldText(147, DS.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
				KD.SetFieldText(148, DS.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
				KD.SetFieldText(149, DS.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString());
				KD.SetFieldText(150, DS.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
				KD.SetFieldText(155, DS.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString());

				// cSepretCode is split: its first character goes to field 144 and the remainder to
				// field 145. The empty check keeps Substring(0, 1) from throwing on a blank value.
				if ((DS.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString() != ""))
				{
					KD.SetFieldText(144, (DS.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(0, 1)));
					KD.SetFieldText(145, (DS.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(1)));
				}

				//Status of Return.   
				DS.Clear();
				  // Fields 111 and 112 are blanked first, so they carry "a" only when the
				  // first-return or last-return flag below equals 1.
				  KD.SetFieldText(111, "");
				   KD.SetFieldText(112, "");
			    DS.Merge(dbConn.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
				if ((DS.Tables["tblReturnTaxPeriod"].Rows.Count > 0))
				{
					// nReturnType picks one of three check fields: 0 marks 138, 1 marks 140 and 2
					// marks 139. Types 3 and 4 leave all three fields as the template has them.
					if ((DS.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0"))
					{
						KD.SetFieldText(138, "a");
						KD.SetFieldText(139, "");
						KD.SetFieldText(140, "");
					}
					else if ((DS.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1"))
					{
						KD.SetFieldText(138, "");
						KD.SetFieldText(139, "");
						KD.SetFieldText(140, "a");
					}
					else if ((DS.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2"))
					{
						KD.SetFieldText(138, "");
						KD.SetFieldText(139, "a");
						KD.SetFieldText(140, "");
					}

					// nFirstReturn and nLastRetrun go through ToString and then Convert.ToInt32. A
					// null column becomes an empty string, and that empty string, like any
					// non-numeric text, throws FormatException.
					if ((Convert.ToInt32(DS.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1))
					{
						KD.SetFieldText(111, "a");
					}
					if ((Convert.ToInt32(DS.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1))
					{
						KD.SetFieldText(112, "a");
					}
				}
				//For Return Tab.
				DS.Clear();
				DS.Merge(dbConn.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod"));
				if ((DS.Tables["tblReturnTaxPeriod"].Rows.Count > 0))
				{
					// nPeriod chooses the return-period check field: 1 to 12 marks field 141, 13
					// to 16 marks field 142, and 17 to 18 marks field 143. Any other value leaves
					// all three untouched.
					if ((Convert.ToInt32(DS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(DS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12))
					{
						KD.SetFieldText(141, "a");
						KD.SetFieldText(142, "");
						KD.SetFieldText(143, "");
					}
					if ((Convert.ToInt32(DS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(DS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16))
					{
						KD.SetFieldText(141, "");
						KD.SetFieldText(142, "a");
						KD.SetFieldText(143, "");
					}
					if ((Convert.ToInt32(DS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 17 && Convert.ToInt32(DS.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 18))
					{
						KD.SetFieldText(141, "");
						KD.SetFieldText(142, "");
						KD.SetFieldText(143, "a");
					}
				}
				// The period boxes take day, month and the last two digits of the year. For nFyear
				// 2023 the from string is "01042023": "0", "1", "0" and "4" go to columns 4 to 7,
				// and "2" and "3" go to columns 8 and 9 of table 108. The century digits at
				// indexes 4 and 5 are skipped.
				String strFromPeriod = ("0104" + clsCommon.nFyear);
				// The to string is built the same way from the year after nFyear and fills columns
				// 10 to 15 of the same row.
				String strToPeriod = ("3103" + Convert.ToInt32(clsCommon.nFyear + 1));
				if ((strFromPeriod != " "))
				{
				   
					for (int MyCnt = 0; MyCnt <= 3; MyCnt++)
					{
						KD.TableText(108, 1, (MyCnt + 4), strFromPeriod.Substring(MyCnt, 1));
						KD.TableText(108, 1, (MyCnt + 4), strFromPeriod.Substring(MyCnt, 1));
					}
					KD.TableText(108, 1, 8, strFromPeriod.Substring(6, 1));
					KD.TableText(108, 1, 9, strFromPeriod.Substring(7, 1));
				}

				if ((strToPeriod != ""))
				{
					
					for (int MyCnt = 0; MyCnt <= 3; MyCnt++)
					{
						KD.TableText(108, 1, (MyCnt + 10), strToPeriod.Substring(MyCnt, 1));
						KD.TableText(108, 1, (MyCnt + 10), strToPeriod.Substring(MyCnt, 1));
					}
				}
				KD.TableText(108, 1, 14, strToPeriod.Substring(6, 1));
				KD.TableText(108, 1, 15, strToPeriod.Substring(7, 1));

				int i = 0;
				// Reads every distinct period recorded for the client's year. The filter built
				// from them restricts every sum below.
				DT = dbConn.Execute( "Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblReturnTaxPeriod");
				i = 0;
				for (i = 0; i < DT.Rows.Count; i++)
				{
                    // Each period adds a clause that pairs it with the return ID FetchMaxReturnID
                    // gives for that period. With periods 1 and 13, the filter after wrapping is
                    // "((nPeriod = 1 and  nReturnid =a) or  (nPeriod = 13 and  nReturnid =b))", so
                    // later sums cover only that return in each period.
                    if (sPeriod.Length > 0)
                    {
                        sPeriod = sPeriod + " or  (nPeriod = " + Convert.ToDouble(DT.Rows[i]["nPeriod"]) + " and  nReturnid =" + ObjClsCommon.FetchMaxReturnID(Convert.ToDouble(DT.Rows[i]["nPeriod"])) + ")";
                    }
                    else
                    {
                        sPeriod = "(nPeriod = " + Convert.ToDouble(DT.Rows[i]["nPeriod"]) + " and  nReturnid =" + ObjClsCommon.FetchMaxReturnID(Convert.ToDouble(DT.Rows[i]["nPeriod"])) + ")";
                    }

				}
				// Without this return, every query below would end in a bare "and" with no
				// condition after it.
				if (sPeriod == "")
				{
					return;
				}
				// The outer parentheses keep the OR clauses together when the filter is appended
				// after the code-number and year conditions with AND.
				sPeriod = "(" + sPeriod + ")";
				//For Field No 9.1
				dbTurn = Program.val(ObjClsAnnCommon.SalesGoodsReturn(sPeriod, clsCommon.nFyear) + "") + Program.val(ObjClsAnnCommon.NetturnSalesAgTaxInc(sPeriod) + "") + Program.val(ObjClsAnnCommon.InterStateSaleTotalAnnual(sPeriod, clsCommon.nFyear) + "") + Program.val(ObjClsAnnCommon.TaxableInterState(sPeriod, clsCommon.nFyear) + "");
				double dbCalSales = Program.val(dbTurn + "");
                // Each SUM is wrapped in IIF(ISNULL(...),0,...), so a column with no matching rows
                // adds 0 instead of making the whole expression null.
                dbTurn = dbCalSales + Program.val(dbConn.ExecuteResult("Select IIF(ISNULL(SUM(nSalesBCTransfer)),0,SUM(nSalesBCTransfer)) + IIF(ISNULL(SUM(nSalesTaxFreeTurnover)),0,SUM(nSalesTaxFreeTurnover)) + IIF(ISNULL(SUM(nSalesJobWorkCharge)),0,SUM(nSalesJobWorkCharge)) +  IIF(ISNULL(SUM(nSalesOthAllowChrg)),0,SUM(nSalesOthAllowChrg)) + +  IIF(ISNULL(SUM(nSalesExemptTurnover)),0,SUM(nSalesExemptTurnover)) from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + "") + "");

				dbReturn = Program.val(dbConn.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtSalesTax)),0,SUM(nAmtSalesTax)) from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + "") + "");
				dbTotTax = Program.val(dbConn.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtSalesTax)),0,SUM(nAmtSalesTax)) from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + "") + "");
				// dbTotInput is the output tax total from tblSaleoutputDetails. It is the amount
				// subtracted when row 3 is computed.
				dbTotInput = Program.val(dbConn.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + "") + "");

				// Row 3, column 4 of table 109 is turnover plus CompSalesVATCollectedIIIE plus the
				// tax-free goods sale detail, minus output tax. For example, 1000 + 50 + 20 - 70
				// gives 1000.
				KD.TableText(109, 3, 4, Convert.ToString(clsCommon.NilReturn((Convert.ToDouble(dbTurn) + Convert.ToDouble(ObjClsAnnCommon.CompSalesVATCollectedIIIE(sPeriod)) + Program.val(ObjClsAnnCommon.vTaxFreeGoodsDetail("Sale", sPeriod, clsCommon.nFyear) + "") - Convert.ToDouble(dbTotInput)))));

				dbTotTax = Convert.ToDouble(dbTotTax) + Program.val(dbConn.ExecuteResult("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as vatpay from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + "") + "");
				double dcgoodrtn = 0;
				double dccolvattaxfree = 0;
				// Goods returned on sales. This value is added into row 4 further down.
				dcgoodrtn = Convert.ToDouble(ObjClsAnnCommon.SalesGoodsReturn(sPeriod, clsCommon.nFyear));
				dbTotTax = Program.val(dbConn.ExecuteResult("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as vatpay from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + "") + "");
				dbTotTax = Program.val(dbTotTax + "") + Program.val(dbConn.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtSalesTax)),0,SUM(nAmtSalesTax)) from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + "") + "");
                // Four of these columns feed row 4 through dccolvattaxfree. The exempt turnover
                // goes on its own to row 11.
                DT = dbConn.Execute("Select IIF(ISNULL(SUM(nSalesBCTransfer)),0,SUM(nSalesBCTransfer)) as `nSalesBCTransfer`,IIF(ISNULL(SUM(nSalesTaxFreeTurnover)),0,SUM(nSalesTaxFreeTurnover)) as `nSalesTaxFreeTurnover`,IIF(ISNULL(SUM(nSalesJobWorkCharge)),0,SUM(nSalesJobWorkCharge)) as `nSalesJobWorkCharge`,IIF(ISNULL(SUM(nSalesOthAllowChrg)),0,SUM(nSalesOthAllowChrg)) as `nSalesOthAllowChrg` ,IIF(ISNULL(SUM(nSalesExemptTurnover)),0,SUM(nSalesExemptTurnover)) as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + "", "tblSalesPurchases");
				if ((DT.Rows.Count > 0))
				{
					dccolvattaxfree = Program.val(DT.Rows[0]["nSalesBCTransfer"] + "") + Program.val(DT.Rows[0]["nSalesTaxFreeTurnover"] + "") + Program.val(DT.Rows[0]["nSalesJobWorkCharge"] + "") + Program.val(DT.Rows[0]["nSalesOthAllowChrg"] + "");
					KD.TableText(109, 11, 4, Convert.ToString(clsCommon.NilReturn(DT.Rows[0]["nSalesExemptTurnover"].ToString())));
				}
				else
				{
					KD.TableText(109, 11, 4, "NIL");
				}
				double dcSaleOutput = 0;
				dcSaleOutput = Convert.ToDouble(Program.val(dbConn.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + "") + ""));

				// Row 4 adds the four tblSalesPurchases columns, NetturnSalesAgTaxInc, goods
				// returned, CompSalesVATCollectedIIIE and the tax-free goods detail. It then
				// subtracts output tax, the same deduction used for row 3.
				dccolvattaxfree = Program.val(dccolvattaxfree + "") + Program.val(ObjClsAnnCommon.NetturnSalesAgTaxInc(sPeriod) + "") + Convert.ToDouble(dcgoodrtn) + Program.val(ObjClsAnnCommon.CompSalesVATCollectedIIIE(sPeriod) + "") + Program.val(ObjClsAnnCommon.vTaxFreeGoodsDetail("Sale", sPeriod, clsCommon.nFyear) + "") - Convert.ToDouble(dcSaleOutput);

				KD.TableText(109, 4, 4, Convert.ToString(clsCommon.NilReturn(dccolvattaxfree)));
                DT = dbConn.Execute("Select IIF(ISNULL(SUM(nSalesTurnoverAgI)),0,SUM(nSalesTurnoverAgI)) as `nSalesTurnoverAgI`,IIF(ISNULL(SUM(nSalesTurnoverAgJ)),0,SUM(nSalesTurnoverAgJ)) as `nSalesTurnoverAgJ`,IIF(ISNULL(SUM(nSalesOthExmptTurnover)),0,SUM(nSalesOthExmptTurnover)) as `nSalesOthExmptTurnover`,IIF(ISNULL(SUM(nSalesOutState)),0,SUM(nSalesOutState)) as `nSalesOutState`,IIF(ISNULL(SUM(nSalesExTurnover)),0,SUM(nSalesExTurnover)) as `nSalesExTurnover`,IIF(ISNULL(SUM(nSalesDirectImport)),0,SUM(nSalesDirectImport)) as `nSalesDirectImport`,IIF(ISNULL(SUM(nSalesBrTrans)),0,SUM(nSalesBrTrans)) as `nSalesBrTrans` from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + "", "tblInterStateTurnover");

				if ((DT.Rows.Count > 0))
				{
					// Interstate turnover fills rows 5 to 10 of column 4. Row 6 combines
					// nSalesTurnoverAgJ with nSalesOthExmptTurnover, but it is written again
					// further down.
					KD.TableText(109, 5, 4, Convert.ToString(clsCommon.NilReturn(DT.Rows[0]["nSalesTurnoverAgI"].ToString())));
					KD.TableText(109, 6, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(DT.Rows[0]["nSalesTurnoverAgJ"]) + Convert.ToDouble(DT.Rows[0]["nSalesOthExmptTurnover"]))));
					KD.TableText(109, 7, 4, Convert.ToString(clsCommon.NilReturn(DT.Rows[0]["nSalesOutState"].ToString())));
					KD.TableText(109, 8, 4, Convert.ToString(clsCommon.NilReturn(DT.Rows[0]["nSalesExTurnover"].ToString())));
					KD.TableText(109, 9, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToString(DT.Rows[0]["nSalesDirectImport"]))));
					KD.TableText(109, 10, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(DT.Rows[0]["nSalesBrTrans"]))));
				}
				else
				{
					KD.TableText(109, 5, 4, "NIL");
					KD.TableText(109, 6, 4, "NIL");
					KD.TableText(109, 7, 4, "NIL");
					KD.TableText(109, 8, 4, "NIL");
					KD.TableText(109, 9, 4, "NIL");
					KD.TableText(109, 10, 4, "NIL");
				}
				//For Row 9.2 & Table(117)
                DT = dbConn.Execute("Select IIF(ISNULL(SUM(nFreight)),0,SUM(nFreight)) as  Freight ,IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  as GoodReturned , IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable)) as VatPayable from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + "", "tblTaxableInterstateSale");

				if ((DT.Rows.Count > 0))
				{
					KD.SetFieldText(108, Convert.ToString(clsCommon.NilReturn(DT.Rows[0]["Freight"].ToString())));
					// dbReturn is replaced here by goods returned on taxable interstate sales.
					// Together with the tax-excluded sales return read next, it gives the final
					// value of row 6.
					dbReturn = Convert.ToDouble(DT.Rows[0]["GoodReturned"]);
					dbVat = Convert.ToDouble(DT.Rows[0]["VatPayable"]);
				}
				else
				{
					KD.SetFieldText(108, "NIL");
				}
                // Only rows with nTaxIncluded = 0 count toward this sales-return total.
                DT = dbConn.Execute("Select IIF(ISNULL(sum(nTaxSalesReturn)),0,sum(nTaxSalesReturn)) as Tot from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + " and nTaxIncluded = 0", "tblTaxableInterstateSale");

				if ((DT.Rows.Count > 0))
				{
					// This overwrites the row 6 value written above. Row 13 and the later sums
					// therefore see goods returned plus this return total.
					KD.TableText(109, 6, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(dbReturn) + Convert.ToDouble(DT.Rows[0]["Tot"]))));
				}
				else
				{
					KD.TableText(109, 6, 4, "NIL");
				}

				// Row 13 is row 3 minus rows 4 to 11 of column 4, with GetSum taking table,
				// column, first row and last row. Because it reads back cells already written,
				// every row in that range must be filled before this line. For example, 5000 in
				// row 3 and 1200 across rows 4 to 11 gives 3800.
				KD.TableText(109, 13, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(KD.GetSum(109, 4, 3, 3)) - (Convert.ToDouble(KD.GetSum(109, 4, 4, 11))))));

				// Field 113 is row 12 minus rows 13 to 17. It uses the cells as they stand at this
				// point, before rows 15 to 17 are written below.
				KD.SetFieldText(113, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(KD.GetSum(109, 4, 12, 12)) - Convert.ToDouble(KD.GetSum(109, 4, 13, 17)))));

				double dblCalTaxExcluded = 0;
                DT = dbConn.Execute("Select IIF(ISNULL(sum(nSalesTurnoverAgJ)),0,sum(nSalesTurnoverAgJ)) as `nSalesTurnoverAgJ`,IIF(ISNULL(sum(nSalesTurnoverAgCE)),0,sum(nSalesTurnoverAgCE)) as `nSalesTurnoverAgCE`,IIF(ISNULL(sum(nSalesOthExmptTurnover)),0,sum(nSalesOthExmptTurnover)) as `nSalesOthExmptTurnover`,IIF(ISNULL(sum(nSalesTurnoverExmpt)),0,sum(nSalesTurnoverExmpt)) as `nSalesTurnoverExmpt` from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + "", "tblInterStateTurnover");

				if ((DT.Rows.Count > 0))
				{
					// Row 15 totals nSalesTurnoverAgJ, nSalesTurnoverExmpt and
					// nSalesOthExmptTurnover. nSalesTurnoverAgCE goes alone to row 16.
					dblCalTaxExcluded = Program.val(DT.Rows[0]["nSalesTurnoverAgJ"].ToString() + "") + Program.val(DT.Rows[0]["nSalesTurnoverExmpt"].ToString() + "") + Program.val(DT.Rows[0]["nSalesOthExmptTurnover"].ToString() + "");
					KD.TableText(109, 16, 4, Convert.ToString(clsCommon.NilReturn(DT.Rows[0]["nSalesTurnoverAgCE"].ToString())));
				}
				else
				{
					KD.TableText(109, 16, 4, "NIL");
				}
				KD.TableText(109, 15, 4, Convert.ToString(clsCommon.NilReturn(dblCalTaxExcluded)));

				// Row 17 repeats row 13's subtraction (row 3 minus rows 4 to 11) and then also
				// removes rows 14 to 16.
				KD.TableText(109, 17, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(KD.GetSum(109, 4, 3, 3)) - Convert.ToDouble(KD.GetSum(109, 4, 4, 11)) - Convert.ToDouble(KD.GetSum(109, 4, 14, 16)))));


				double dbCSTExcess = 0;
                DT = dbConn.Execute("Select IIF(ISNULL(sum(nTaxCollected)),0,sum(nTaxCollected)) as `nTaxCollected`,IIF(ISNULL(sum(nExcessCredit)),0,sum(nExcessCredit)) as `nExcessCredit` from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + " ", "tblCSTDetails");
				if ((DT.Rows.Count > 0))
				{
					dbTotSur = Program.val(DT.Rows[0]["nTaxCollected"].ToString() + "");
					dbCSTExcess = Program.val(DT.Rows[0]["nExcessCredit"].ToString() + "");
				}

				// Field 114 is all CST collected on taxable interstate sales in the filtered
				// periods.
				KD.SetFieldText(114, Convert.ToString(clsCommon.NilReturn(dbConn.ExecuteResult("SELECT IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + ""))));
				// Field 115 is row 18 of table 109 minus the CST collected on sales with
				// nTaxIncluded = 0.
				KD.SetFieldText(115, Convert.ToString(clsCommon.NilReturn((Program.val(KD.GetSum(109, 4, 18, 18) + "") - Program.val(dbConn.ExecuteResult("SELECT IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + " And nTaxIncluded=0 ") + "")))));

				//For Sr No 19
				KD.TableText(109, 19, 4, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(KD.GetSum(109, 4, 3, 3)) - Convert.ToDouble(KD.GetSum(109, 4, 4, 11)) - Convert.ToDouble(KD.GetSum(109, 4, 14, 16)) - Convert.ToDouble(KD.GetSum(109, 4, 18, 18)))));
				//For Table 117


                DT = dbConn.Execute("Select IIF(ISNULL(sum(nNetTurnOver)),0,sum(nNetTurnOver)) as `nNetTurnOver`,IIF(ISNULL(sum(nVatPayable)),0,sum(nVatPayable)) as `nVatPayable`,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + " and cSection='8(1)' group by nRate  ", "tblTaxableInterstateSale");

				if ((DT.Rows.Count > 0))
				{
					// There is one row per rate in section 8(1). Row MyCnt+2 gets serial MyCnt+1,
					// the rate followed by " %", net turnover and VAT payable, so two rates fill
					// rows 2 and 3 with serials 1 and 2.
					for (int MyCnt = 0; MyCnt <= DT.Rows.Count - 1; MyCnt++)
					{
						KD.TableText(117, MyCnt + 2, 1, Convert.ToString(MyCnt + 1));
						KD.TableText(117, MyCnt + 2, 2, Convert.ToString(clsCommon.NilReturn(DT.Rows[MyCnt]["nRate"].ToString()) + " %"));
						KD.TableText(117, MyCnt + 2, 3, Convert.ToString(clsCommon.NilReturn(DT.Rows[MyCnt]["nNetTurnOver"].ToString())));
						KD.TableText(117, MyCnt + 2, 4, Convert.ToString(clsCommon.NilReturn(DT.Rows[MyCnt]["nVatPayable"].ToString())));
					}
					// Totals go in row 9 and sum rows 2 to 8, so the rate rows are expected to
					// stay within rows 2 to 8.
					KD.TableText(117, 9, 3, Convert.ToString(clsCommon.NilReturn(KD.GetSum(117, 3, 2, 8))));
					KD.TableText(117, 9, 4, Convert.ToString(clsCommon.NilReturn(KD.GetSum(117, 4, 2, 8))));
				}
				else
				{
					// With no section 8(1) rates, row 2 shows "1." with NIL entries, and both
					// totals read NIL.
					KD.TableText(117, 2, 1, "1.");
					KD.TableText(117, 2, 2, "NIL");
					KD.TableText(117, 2, 3, "NIL");
					KD.TableText(117, 2, 4, "NIL");
					KD.TableText(117, 9, 3, "NIL");
					KD.TableText(117, 9, 4, "NIL");

				}
                DT = dbConn.Execute("Select IIF(ISNULL(sum(nNetTurnOver)),0,sum(nNetTurnOver)) as `nNetTurnOver`,IIF(ISNULL(sum(nVatPayable)),0,sum(nVatPayable)) as `nVatPayable`,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + " and cSection='8(2)' group by nRate  ", "tblTaxableInterstateSale");

				// Section 8(2) rates go to table 118 in the same layout. Its totals sit in row 10
				// and sum rows 2 to 9.
				if ((DT.Rows.Count > 0))
				{
					for (int MyCnt = 0; MyCnt <= DT.Rows.Count - 1; MyCnt++)
					{
						KD.TableText(118, MyCnt + 2, 1, Convert.ToString(MyCnt + 1));
						KD.TableText(118, MyCnt + 2, 2, Convert.ToString(clsCommon.NilReturn(DT.Rows[MyCnt]["nRate"].ToString()) + " %"));
						KD.TableText(118, MyCnt + 2, 3, Convert.ToString(clsCommon.NilReturn(DT.Rows[MyCnt]["nNetTurnOver"].ToString())));
						KD.TableText(118, MyCnt + 2, 4, Convert.ToString(clsCommon.NilReturn(DT.Rows[MyCnt]["nVatPayable"].ToString())));
					}
					KD.TableText(118, 10, 3, Convert.ToString(KD.GetSum(118, 3, 2, 9)));
					KD.TableText(118, 10, 4, Convert.ToString(KD.GetSum(118, 4, 2, 9)));
				}
				else
				{
					KD.TableText(118, 2, 1, "1.");
					KD.TableText(118, 2, 2, "NIL");
					KD.TableText(118, 2, 3, "NIL");
					KD.TableText(118, 2, 4, "NIL");
					KD.TableText(118, 10, 3, "NIL");
					KD.TableText(118, 10, 4, "NIL");
				}
                DT = dbConn.Execute("Select IIF(ISNULL(sum(nNetTurnOver)),0,sum(nNetTurnOver)) as `nNetTurnOver`,IIF(ISNULL(sum(nVatPayable)),0,sum(nVatPayable)) as `nVatPayable`,nRate from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + " and cSection='8(5)' group by nRate  ", "tblTaxableInterstateSale");

				if ((DT.Rows.Count > 0))
				{
					// Section 8(5) rates go to table 119. Its rate, turnover and VAT cells are
					// written as raw values, not through NilReturn.
					for (int MyCnt = 0; MyCnt <= DT.Rows.Count - 1; MyCnt++)
					{
						KD.TableText(119, MyCnt + 2, 1, Convert.ToString(MyCnt + 1));
						KD.TableText(119, MyCnt + 2, 2, Convert.ToString(DT.Rows[MyCnt]["nRate"]) + " %");
						KD.TableText(119, MyCnt + 2, 3, Convert.ToString(DT.Rows[MyCnt]["nNetTurnOver"]));
						KD.TableText(119, MyCnt + 2, 4, Convert.ToString(DT.Rows[MyCnt]["nVatPayable"]));
					}
					KD.TableText(119, 10, 3, Convert.ToString(KD.GetSum(119, 3, 2, 9)));
					KD.TableText(119, 10, 4, Convert.ToString(KD.GetSum(119, 4, 2, 9)));
				}
				else
				{
					KD.TableText(119, 2, 1, "1.");
					KD.TableText(119, 2, 2, "NIL");
					KD.TableText(119, 2, 3, "NIL");
					KD.TableText(119, 2, 4, "NIL");
					KD.TableText(119, 10, 3, "NIL");
					KD.TableText(119, 10, 4, "NIL");
				}
				double dbtotDef = 0;
				double dbtotExcess = 0;
                // From tblCSTDetails, nExcessCredit becomes dbtotExcess, which is used for rows 15
                // and 16 of table 120. nLessDeffered and nAddInterest go to fields 118 and 120.
                DT = dbConn.Execute("Select IIF(ISNULL(sum(nTaxCollected)),0,sum(nTaxCollected)) as `nTaxCollected`,IIF(ISNULL(sum(nExcessCredit)),0,sum(nExcessCredit)) as `nExcessCredit`,IIF(ISNULL(sum(nLessDeffered)),0,sum(nLessDeffered)) as `nLessDeffered`,IIF(ISNULL(sum(nAddInterest)),0,sum(nAddInterest)) as `nAddInterest`,IIF(ISNULL(sum(nExcess)),0,sum(nExcess)) as `nExcess` from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + "  ", "tblCSTDetails");

				if ((DT.Rows.Count > 0))
				{
					dbtotDef = Convert.ToDouble(DT.Rows[0]["nTaxCollected"]);
					dbtotExcess = Convert.ToDouble(DT.Rows[0]["nExcessCredit"]);
					KD.SetFieldText(118, Convert.ToString(DT.Rows[0]["nLessDeffered"]));
					KD.SetFieldText(120, Convert.ToString(DT.Rows[0]["nAddInterest"]));
				}
				else
				{
					KD.SetFieldText(118, "NIL");
					KD.SetFieldText(120, "NIL");
					KD.SetFieldText(122, "NIL");
				}
				// Field 122 ends up holding CompCredit whatever the branch above wrote into it.
				KD.SetFieldText(122, Convert.ToString(Program.val(ObjClsAnnCommon.CompCredit() + "")));
				
				// Field 116 is row 18 of table 109 minus the VAT-payable totals of table 117 (row
				// 9) and tables 118 and 119 (row 10). Field 117 holds that combined total. Both
				// lines need the three rate tables filled first.
				KD.SetFieldText(116, Convert.ToString(Program.val(KD.GetSum(109, 4, 18, 18) + "") - (Program.val(KD.GetSum(117, 4, 9, 9) + "") + Program.val(KD.GetSum(118, 4, 10, 10) + "") + Program.val(KD.GetSum(119, 4, 10, 10) + ""))));
				KD.SetFieldText(117, Convert.ToString(Program.val(KD.GetSum(117, 4, 9, 9) + "") + Program.val(KD.GetSum(118, 4, 10, 10) + "") + Program.val(KD.GetSum(119, 4, 10, 10) + "")));
				ClsCST ObjClsCST = new ClsCST();
				// In column 3 of table 120, row 6 copies row 1, row 7 takes the late fee from
				// ClsCST, and field 119 is row 2 minus row 3.
				KD.TableText(120, 6, 3, Convert.ToString(KD.GetSum(120, 3, 1, 1)));
				KD.TableText(120, 7, 3, Convert.ToString(ObjClsCST.CSTTaxChallanLateFees()));
				KD.SetFieldText(119, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(KD.GetSum(120, 3, 2, 2))-Convert.ToDouble( KD.GetSum(120, 3, 3, 3)))));
				// Row 12 adds deposits and interest from advance CST challans. Row 13 adds the RAO
				// adjustments recorded for CST.
				KD.TableText(120, 12, 3, Convert.ToString(clsCommon.NilReturn(Program.val(dbConn.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + " And  cNature='CST' and cChallanType='Advance' ") + ""))));
				KD.TableText(120, 13, 3, Convert.ToString(clsCommon.NilReturn(Program.val(dbConn.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + " And  cNature='CST' ") + ""))));
				// Field 121 is rows 4, 5 and 1 of column 3 added together.
				KD.SetFieldText(121, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(Convert.ToDouble(KD.GetSum(120, 3, 4, 4)) + Convert.ToDouble(KD.GetSum(120, 3, 5, 5)) + Convert.ToDouble(KD.GetSum(120, 3, 1,1))))));
				KD.SetFieldText(123, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(ObjClsCSTCalc.CalOfAdsutmentTowardsCSTforSchedule2()))));
				double dbTotAdd = 0;
				double dbTotLess = 0;
				double dbTotBalTowards = 0;
				double dbClassLessCredit = 0;
				double dbBalAmt = 0;
				double dbRefClaim = 0;
				
				// dbTotAdd sums rows 10 to 12, and dbTotLess sums rows 4 and 5. The balance is
				// dbTotAdd minus dbTotLess and minus row 1.
				dbTotAdd = Convert.ToDouble(KD.GetSum(120, 3, 10, 12));
				dbTotLess = Convert.ToDouble(Convert.ToDouble(Convert.ToDouble(KD.GetSum(120, 3, 4, 4)) + Convert.ToDouble(KD.GetSum(120, 3, 5,5))));
				
				dbTotBalTowards = Convert.ToDouble(dbTotAdd) - (Convert.ToDouble(dbTotLess) + Convert.ToDouble(KD.GetSum(120, 3, 1, 1)));
				KD.TableText(120, 15, 3, Convert.ToString(clsCommon.NilReturn(dbtotExcess)));
				// A positive balance is shown in row 14, and row 16 shows it less the excess
				// credit. For example, 1000 - (300 + 200) = 500 with an excess of 150 gives 500
				// and 350, and row 17 reads NIL.
				if ((dbTotBalTowards > 0))
				{
					KD.TableText(120, 14, 3, Convert.ToString(clsCommon.NilReturn(dbTotBalTowards)));
					KD.TableText(120, 16, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(dbTotBalTowards) - Convert.ToDouble(dbtotExcess))));
					KD.TableText(120, 17, 3, "NIL");
					dbRefClaim = 0;
					dbClassLessCredit = 0;
				}
				else
				{

					// A zero or negative balance appears as its absolute value in row 17. For
					// example, 400 - (300 + 200) = -100 shows 100, and that amount is carried in
					// dbClassLessCredit for row 19.
					KD.TableText(120, 17, 3, Convert.ToString(clsCommon.NilReturn(Math.Abs(dbTotBalTowards))));
					KD.TableText(120, 14, 3, "NIL");

					dbBalAmt = Math.Abs(dbTotBalTowards);
					dbClassLessCredit = dbBalAmt;
				}

				double dbTotCSTChallan = 0;
				double dbTotCSTRAO = 0;
				// Row 18 sums CST challans deposited along with an original return or with a fresh
				// or revised return.
				dbTotCSTChallan = Program.val(dbConn.ExecuteResult("SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited))  from tblVATTaxChallanDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + " And  cNature='CST' and cChallanType='Alongwith Original Return' OR  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + sPeriod + " And  cNature='CST' and cChallanType='With Fresh or Revised Return'") + "");
				KD.TableText(120, 18, 3, Convert.ToString(clsCommon.NilReturn(Program.val(dbTotCSTChallan + ""))));
				// Row 19 is the credit left after those challans. A credit of 100 and challans of
				// 40 give 60 through clsCommon.CheckNegative. When the challans reach the credit,
				// or the balance was positive, row 19 is 0.
				if ((dbClassLessCredit > Convert.ToDouble(dbTotCSTChallan)))
				{
					dbTotCSTRAO = clsCommon.CheckNegative(Convert.ToDouble(dbClassLessCredit) - Program.val(dbTotCSTChallan + ""));
				}
				else
				{
					dbTotCSTRAO = 0;
				}
				KD.TableText(120, 19, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(dbTotCSTRAO))));

                // Each advance CST challan gets its own newly inserted row in table 121.
                DT = dbConn.Execute("Select nAmtDeposited, nIntAmount,cChallanNo,cDateofPayment,cNameofBank,cNameofBranch from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + " and cNature ='CST' and cChallanType='Advance' ", "tblVATTaxChallanDtl");
				
				int i1 = 2;
				if ((DT.Rows.Count > 0))
				{
					double dtclChallan = 0;
					for (int MyCnt = 0; MyCnt < DT.Rows.Count; MyCnt++)
					{
						// The selection is placed in row i1-1 and a row is added after it, so row
						// i1 exists before it is written. i1 starts at 2, so the first new row
						// follows row 1.
						KD.ctl.Selection.Start = KD.ctl.Tables.GetItem(121).Cells.GetItem(i1 - 1, 5).Start;
						KD.ctl.Tables.GetItem(121).Rows.Add(TXTextControl.TableAddPosition.After, 1);
						KD.TableText(121, i1, 1, DT.Rows[MyCnt]["cChallanNo"].ToString());
						// The amount column shows deposit plus interest, and dtclChallan keeps the
						// same running total for the total cell.
						KD.TableText(121, i1, 2, Convert.ToString((Program.val((DT.Rows[MyCnt]["nAmtDeposited"]).ToString()) + Program.val((DT.Rows[MyCnt]["nIntAmount"]).ToString()))));
						KD.TableText(121, i1, 3, DT.Rows[MyCnt]["cDateofPayment"].ToString());
						KD.TableText(121, i1, 4, DT.Rows[MyCnt]["cNameofBank"].ToString());
						KD.TableText(121, i1, 5, DT.Rows[MyCnt]["cNameofBranch"].ToString());
						dtclChallan = dtclChallan + Program.val((DT.Rows[MyCnt]["nAmtDeposited"]).ToString()) + Program.val((DT.Rows[MyCnt]["nIntAmount"]).ToString());
						i1 = i1 + 1;
					}
					// The total is written at row i1, the row after the last challan row.
					KD.TableText(121, i1, 2, Convert.ToString(clsCommon.NilReturn(dtclChallan)));
				}
				else
				{
					// With no advance challans, one row is added with NIL, and the row after it is
					// labelled Total with NIL.
					KD.ctl.Selection.Start = KD.ctl.Tables.GetItem(121).Cells.GetItem(i1 - 1, 5).Start;
					KD.ctl.Tables.GetItem(121).Rows.Add(TXTextControl.TableAddPosition.After, 1);
					KD.TableText(121, i1, 2, "NIL");
					i1 = i1 + 1;
					KD.TableText(121, i1, 1, "Total");
					KD.TableText(121, i1, 2, "NIL");
				}
				// i1 is reset, so table 122 also starts inserting after row 1.
				i1 = 2;
                DT = dbConn.Execute("Select nAmtAdj,cRAONo,cDateofPaymentRAO from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and " + sPeriod + "  AND cNature = 'CST' ", "tblVATTaxRAODetails");
				if ((DT.Rows.Count > 0))
				{
					double dtclRao = 0;
					for (int MyCnt = 0; MyCnt < DT.Rows.Count; MyCnt++)
					{
						// Rows are inserted in table 122 the same way, using the last column, 3.
						KD.ctl.Selection.Start = KD.ctl.Tables.GetItem(122).Cells.GetItem(i1 - 1, 3).Start;
						KD.ctl.Tables.GetItem(122).Rows.Add(TXTextControl.TableAddPosition.After, 1);
						KD.TableText(122, i1, 1, DT.Rows[MyCnt]["cRAONo"].ToString());
						KD.TableText(122, i1, 2, clsCommon.NilReturn(DT.Rows[MyCnt]["nAmtAdj"].ToString()));
						KD.TableText(122, i1, 3, DT.Rows[MyCnt]["cDateofPaymentRAO"].ToString());
						// RAO amounts are summed with their fractional parts.
						dtclRao = dtclRao + Convert.ToDouble(DT.Rows[MyCnt]["nAmtAdj"].ToString());
						i1 = i1 + 1;
					}
					// After the loop, i1 points past the last RAO row, where the label and total
					// are written.
					KD.TableText(122, i1, 1, "Total");
					KD.TableText(122, i1, 2, Convert.ToString(clsCommon.NilReturn(dtclRao)));
				}
				else
				{
					// With no CST RAO entries, two rows are added: one holding NIL and one
					// labelled Total with NIL.
					KD.ctl.Selection.Start = KD.ctl.Tables.GetItem(122).Cells.GetItem(i1 - 1, 3).Start;
					KD.ctl.Tables.GetItem(122).Rows.Add(TXTextControl.TableAddPosition.After, 1);
					KD.TableText(122, i1, 2, "NIL");
					i1 = i1 + 1;
					KD.ctl.Selection.Start = KD.ctl.Tables.GetItem(122).Cells.GetItem(i1 - 1, 3).Start;
					KD.ctl.Tables.GetItem(122).Rows.Add(TXTextControl.TableAddPosition.After, 1);
					KD.TableText(122, i1, 1, "Total");
					KD.TableText(122, i1, 2, "NIL");
				}
				// nDTPlace is read again. When it is set, FrmDatePlace is shown modally, and the
				// place and date it leaves in clsCommon.cPlace and clsCommon.cDate are used.
				// Otherwise today's date is used and the place keeps the city written earlier.
				OptDtPlace = Program.val(dbConn.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") + "");

				if ((OptDtPlace == 1))
				{
					FrmDatePlace objDatePlace = new FrmDatePlace();
					objDatePlace.ShowDialog();
					KD.SetFieldText(146, (clsCommon.cPlace.ToString()));
					// An empty cDate leaves the date boxes of table 110 as the template has them.
					if ((clsCommon.cDate != ""))
					{
						DateTime dtDate = Convert.ToDateTime(clsCommon.cDate);
						// The date is written as six characters, two each for day, month and
						// two-digit year, into columns 2 to 7 of table 110, row 1.
						string dtDate1 = dtDate.Date.ToString("dd") + dtDate.Date.ToString("MM") + dtDate.Date.ToString("yy");
						for (int MyCnt = 0; MyCnt <= 5; MyCnt++)
						{
							KD.TableText(110, 1, MyCnt + 2, dtDate1.Substring(MyCnt, 1));
						}
					}
				}
				else
				{
					DateTime dtDate = DateTime.Now;
					string dtDate1 = dtDate.Date.ToString("dd") + dtDate.Date.ToString("MM") + dtDate.Date.ToString("yy");
					if ((dtDate1 != ""))
					{
						for (int MyCnt = 0; MyCnt <= 5; MyCnt++)
						{
							KD.TableText(110, 1, MyCnt + 2, dtDate1.Substring(MyCnt, 1));
						}
					}
				}

				string thi = "";
				string strConsultant = "";

				DS.Clear();
				// The nID of the first tblOption row selects the consultant. The firm name fills
				// field 500 and the page header.
				DS.Merge(dbConn.setDataSet("Select * from tblOption ", "tblOption"));
				if ((DS.Tables["tblOption"].Rows.Count > 0))
				{
					DS.Merge(dbConn.setDataSet("Select * from tblConsultant where nID = " + DS.Tables["tblOption"].Rows[0]["nID"].ToString() + " ", "tblConsultant"));
					if ((DS.Tables["tblConsultant"].Rows.Count > 0))
					{
						KD.SetFieldText(500, DS.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString());

						thi = DS.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString();
						strConsultant = DS.Tables["tblConsultant"].Rows[0]["cPhone"].ToString();
					}
				}
				String Heading = "";
				// The phone is added after " -- Ph: " only when it is not empty, so the header
				// reads, for example, "A & Co -- Ph: 123" or just "A & Co".
				if (strConsultant != "")
				{
					Heading = " -- Ph: ";
				}

				// The first-page header is the firm name, the optional phone, six tabs and then
				// "Page No.".
				KD.SetPageNo(TXTextControl.HeaderFooterType.FirstHeader, thi.ToString() + Heading.ToString() + strConsultant.ToString() + "\t\t\t\t\t\tPage No.", 1, TXTextControl.HorizontalAlignment.Center);
				// The letterhead is applied and the document shown last, after every field and
				// table has been written.
				FrmLetterHeadMaster obj = new FrmLetterHeadMaster();
				obj.SetHeader(KD);
				KD.ShowWord();
			}
		}
		/// <summary>
		/// Returns the word for one part of inputNum chosen by pos. With pos 1 it takes the last
		/// digit, for example 4567 gives 7.
		/// </summary>
		public string No_To_Word_GivenPosition(long inputNum, int pos)
		{
			if ((pos == 1))
			{
				return (clsCommon.No_To_Word(inputNum % 10));
			}
			else if ((pos < 4))
			{
				// For pos 2 and 3 it takes the digit in that place: 4567 with pos 2 gives (4567 %
				// 100) / 10 = 6.7, which floors to 6.
				return (clsCommon.No_To_Word(Convert.ToInt32(Math.Floor((inputNum % Math.Pow(10, pos)) / Math.Pow(10, pos - 1)))));
			}
			else
			{
				// From pos 4 on it takes two digits at a time. With 1234567, pos 4 gives (1234567
				// % 10^5) / 10^3 = 34.567, which floors to 34, and pos 5 gives (1234567 % 10^7) /
				// 10^5, which floors to 12.
				return (clsCommon.No_To_Word(Convert.ToInt32(Math.Floor((inputNum % Math.Pow(10, (pos * 2 - 3))) / Math.Pow(10, (pos * 2 - 5))))));

			}
		}
	}
}
