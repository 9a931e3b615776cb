/*
 * Fills the annual VAT return form in Excel. It opens a new workbook from the FORM-233 template
 * and writes client details, return flags and period dates from tblClientMaster and
 * tblReturnTaxPeriod. It then writes year totals from many tables into fixed cells on the second
 * sheet. Before any figures are read, it builds one bracketed filter that pairs each period
 * recorded for the year with the return ID FetchMaxReturnID gives for it, and most figure queries
 * add that filter to the client code and year from clsCommon. Some cells are read back or
 * overwritten by later blocks, so the order of the blocks matters. On success the filled workbook
 * is saved as a copy under the given name, Excel is quit and the copy is opened; on failure the
 * Excel objects go to clsCommon.DisposeExcelInstance and the exception is rethrown.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
	/// <summary>
	/// Writes the annual VAT return figures into the FORM-233 spreadsheet template.
	/// </summary>
	internal class ClsEFile233Annual
	{
		/// <summary>
		/// Fills FORM-233 for the client, year, period and return held in clsCommon, saves a copy
		/// to vFileName and opens it. Figures cover every period of the year, each taken from its
		/// highest return ID.
		/// </summary>
		public void Efiling233Annual(string vFileName)
		{
			// One connection helper serves every query in the method. Results of setDataSet are
			// merged into dataSet or assigned straight to a table, Execute returns a table that is
			// read by column name, and ExecuteResult returns a single value that is passed to
			// Program.val.
			clsDBConnection clsDBConnection = new clsDBConnection();
			clsCommon clsCommon = new clsCommon();
			// dataSet holds only the client and return-period lookups, which are read by table
			// name. dataTable is reassigned by nearly every query below and always holds just the
			// latest result, so a value must be read from it before the next query runs.
			DataSet dataSet = new DataSet();
			System.Data.DataTable dataTable = new System.Data.DataTable();
			// Starts a separate Excel instance through COM interop. The success path closes its
			// workbooks and quits it at the end, and the catch block hands it to
			// DisposeExcelInstance, so every exit after the try begins has a step that deals with
			// it.
			ApplicationClass applicationClass = new ApplicationClass();
			Worksheet worksheet = new WorksheetClass();
			// Workbooks.Add opens a new workbook based on the template under the startup folder,
			// so the template file itself is never modified.
			Microsoft.Office.Interop.Excel.Workbook workbook = null;
			try
			{
			// StartupPath is the folder of the running executable, so an ExlFile folder holding
			// FORM-233.xls has to sit next to it. Otherwise Workbooks.Add throws and control goes
			// to the catch block before anything is written.
			workbook = applicationClass.Workbooks.Add(System.Windows.Forms.Application.StartupPath.ToString() + "\\ExlFile\\FORM-233.xls");
			// The form is filled on the second sheet of the template.
			worksheet = (Worksheet)applicationClass.Worksheets[2];
			// vWhy ends up as the bracketed period and return-ID filter that the later queries add
			// after " and ". It stays empty only when the year has no periods on record, and that
			// case ends the method early.
			string vWhy = "";
			// These helpers supply figures that are not single aggregates in this method. Most
			// ClsAnnualCommon methods take vWhy, and some also take the year, so they work over
			// the same set of returns as the inline queries.
			ClsAnnualCommon clsAnnualCommon = new ClsAnnualCommon();
			ClsCSTCalc clsCSTCalc = new ClsCSTCalc();
			DateTime dateTime;
			// vItemPer and vOtherItemPer hold the two non-standard sale rates chosen for rows 85
			// and 86. An empty string means no rate has been found yet, and the branches near the
			// end test for exactly that to decide which query filter to use.
			string vItemPer = "";
			string vOtherItemPer = "";
			// dTotItem adds up the amounts for the current non-standard rate. It is filled for row
			// 85 first, then set back to zero and filled again for row 86.
			double dTotItem = 0.0;
			// These four sums come from tblSalesPurchases for the selected returns. They are
			// written later to column 22: dSalesBC to row 35, dSaleExmpt to row 42, dJobWork to
			// row 43 and dAllowance to row 44.
			double dSalesBC = 0.0;
			double dJobWork = 0.0;
			double dAllowance = 0.0;
			double dSaleExmpt = 0.0;
			// The client code goes into the SQL text without quotes, so it has to be numeric text
			// for the query to parse. Only the first matching client row is used, and with no
			// match the header and signature cells keep what the template holds.
			dataSet.Merge(clsDBConnection.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
			if (dataSet.Tables["tblClientMaster"].Rows.Count > 0)
			{
				// Column 7 of the client row is read by position rather than by name, so this cell
				// depends on the column order of tblClientMaster.
				worksheet.Cells[4, 8] = dataSet.Tables["tblClientMaster"].Rows[0][7].ToString();

				// A value of "0" in column 5 of the client master is shown as "Yes"; any other
				// value, including empty, is shown as "No".
				if (dataSet.Tables["tblClientMaster"].Rows[0][5].ToString() == "0")
				{
					worksheet.Cells[4, 24] = "Yes";
				}
				else
				{
					worksheet.Cells[4, 24] = "No";
				}
				// The remaining client fields are read by column name. cPhone fills two cells, one
				// in the header at row 12 and one in the signature block at row 183.
				worksheet.Cells[11, 14] = dataSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString();
				worksheet.Cells[11, 24] = dataSet.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString();
				worksheet.Cells[182, 10] = dataSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString();
				worksheet.Cells[182, 25] = dataSet.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString();
				worksheet.Cells[183, 10] = dataSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString();
				worksheet.Cells[184, 10] = dataSet.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString();
				worksheet.Cells[183, 25] = dataSet.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();
				worksheet.Cells[12, 24] = dataSet.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();
				worksheet.Cells[181, 25] = dataSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString();
			}
			// Clear removes the client rows but keeps the tables. Merge then adds the
			// tblReturnTaxPeriod rows, so Rows[0] of that table comes from this query alone.
			dataSet.Clear();
			// Looks up the single return being filed, using the period and return ID held in
			// clsCommon rather than the year-wide filter. The values are joined into the SQL text
			// as they are.
			dataSet.Merge(clsDBConnection.setDataSet(string.Concat(new object[]
			{
				"Select * from tblReturnTaxPeriod where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and nPeriod=",
				clsCommon.nPeriodID,
				"  and nReturnID =",
				clsCommon.nReturnId
			}), "tblReturnTaxPeriod"));
			if (dataSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
			{
				// nReturnType is compared as text. The values 0, 1 and 2 give Original, Revised
				// and Fresh, and any other value leaves cell (14,16) as the template has it.
				if (dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
				{
					worksheet.Cells[14, 16] = "Original";
				}
				else if (dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1")
				{
					worksheet.Cells[14, 16] = "Revised";
				}
				else if (dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
				{
					worksheet.Cells[14, 16] = "Fresh";
				}
				// Convert.ToInt32 throws if the flag column is empty or not numeric.
				if (Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
				{
					worksheet.Cells[14, 29] = "Yes";
				}
				else
				{
					worksheet.Cells[14, 29] = "No";
				}
				// Each flag here goes through Convert.ToInt32. For the first-return and
				// last-return flags, 1 gives Yes and any other number gives No.
				if (Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
				{
					worksheet.Cells[16, 29] = "Yes";
				}
				else
				{
					worksheet.Cells[16, 29] = "No";
				}
				// For each business-nature flag, only the value 1 writes a label into row 23, in
				// columns 5, 10, 14, 18, 22 and 26. The labels in columns 14, 18, 22 and 26 are
				// later compared word for word by the sale-output block, so changing the text here
				// changes which turnover rows get filled.
				if (Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nWorkContract"].ToString()) == 1)
				{
					worksheet.Cells[23, 5] = "Execution of works contracts  including  works contract under composition option  ";
				}
				if (Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nLeasingActivity"].ToString()) == 1)
				{
					worksheet.Cells[23, 10] = "Leasing business";
				}
				if (Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nRetailer"].ToString()) == 1)
				{
					worksheet.Cells[23, 14] = "Retailer";
				}
				if (Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nRestaurent"].ToString()) == 1)
				{
					worksheet.Cells[23, 18] = "Restaurant Club Caterer etc.";
				}
				if (Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nBaker"].ToString()) == 1)
				{
					worksheet.Cells[23, 22] = "Baker";
				}
				if (Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nSecondHand"].ToString()) == 1)
				{
					worksheet.Cells[23, 26] = "Second hand motor vehicles dealer";
				}
			}
			// Period start and end dates are built as ddMMyyyy strings, which assumes a four-digit
			// nFyear. For 2014, "01042014" and "31032015" give "14" and "15" from position 6.
			string text = "0104" + clsCommon.nFyear;
			string text2 = "3103" + Convert.ToInt32(clsCommon.nFyear + 1);
			// The start-date cells get 01, 04 and the last two year digits, and the end-date cells
			// get 31, 03 and the year digits taken from text2. The dates are fixed at 1 April and
			// 31 March and don't depend on the period being filed.
			worksheet.Cells[19, 14] = text.Substring(0, 2);
			worksheet.Cells[19, 16] = text.Substring(2, 2);
			worksheet.Cells[19, 18] = text.Substring(6, 2);
			worksheet.Cells[19, 24] = text2.Substring(0, 2);
			worksheet.Cells[19, 26] = text2.Substring(2, 2);
			worksheet.Cells[19, 28] = text2.Substring(6, 2);
			// The signing date comes from the system clock when the method runs, not from a date
			// stored with the return.
			dateTime = Convert.ToDateTime(System.DateTime.Now);
			// The ddMMyy format always yields six digits, so the three two-character slices below
			// are always in range.
			string text3 = dateTime.Date.ToString("dd") + dateTime.Date.ToString("MM") + dateTime.Date.ToString("yy");
			if (text3 != "")
			{
				// Day, month and two-digit year go into three separate cells of row 181, in
				// columns 11, 16 and 21.
				worksheet.Cells[181, 11] = text3.Substring(0, 2);
				worksheet.Cells[181, 16] = text3.Substring(2, 2);
				worksheet.Cells[181, 21] = text3.Substring(4, 2);
			}
			// Runs the same return-period query again after dataSet was cleared, this time to read
			// nPeriod and label the return frequency in cell (16,16).
			dataSet.Clear();
			dataSet.Merge(clsDBConnection.setDataSet(string.Concat(new object[]
			{
				"Select * from tblReturnTaxPeriod where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and nPeriod=",
				clsCommon.nPeriodID,
				"  and nReturnID =",
				clsCommon.nReturnId
			}), "tblReturnTaxPeriod"));
			if (dataSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
			{
				// Period codes 1 to 12 are months, 13 to 16 quarters, and 17 or 18 half-years. Any
				// other code leaves the cell as in the template.
				if (Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
				{
					worksheet.Cells[16, 16] = "Monthly";
				}
				if (Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
				{
					worksheet.Cells[16, 16] = "Quarterly";
				}
				if (Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(dataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
				{
					worksheet.Cells[16, 16] = "Six-monthly";
				}
			}
			int num = 0;
			// Collects every period that has a return for this client and year, each listed once.
			// FetchMaxReturnID is then called for each period to pick the return whose figures
			// count.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo =",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear
			}), "tblReturnTaxPeriod");
			// Builds one OR clause per period in the year, pairing the period with its highest
			// return ID. Later revisions replace earlier ones instead of being added to them. Two
			// periods give "(nPeriod = 1 and  nReturnid =2) or  (nPeriod = 2 and  nReturnid =1)".
			num = 0;
			while (num < dataTable.Rows.Count)
			{
				// The first clause is written without a leading " or ", and each later one is
				// added with it. vWhy being empty is how the loop tells it is at the first period.
				if (vWhy.Length > 0)
				{
					vWhy = string.Concat(new object[]
					{
						vWhy,
						" or  (nPeriod = ",
						Convert.ToDouble(dataTable.Rows[num]["nPeriod"]),
						" and  nReturnid =",
						clsCommon.FetchMaxReturnID(Convert.ToDouble(dataTable.Rows[num]["nPeriod"])),
						")"
					});
				}
				else
				{
					vWhy = string.Concat(new object[]
					{
						"(nPeriod = ",
						Convert.ToDouble(dataTable.Rows[num]["nPeriod"]),
						" and  nReturnid =",
						clsCommon.FetchMaxReturnID(Convert.ToDouble(dataTable.Rows[num]["nPeriod"])),
						")"
					});
				}
				num++;
			}
			// With no periods on record for the year, the method ends here, before any figures are
			// written and before the workbook is saved or opened.
			if (vWhy == "")
			{
				return;
			}
			// The OR chain is wrapped in brackets so that the surrounding "and" conditions apply
			// to every period, not just the last one.
			vWhy = "(" + vWhy + ")";
			// text4 and text5 are scratch strings for cutting payment dates down to dd/MM/yy in
			// the challan and RAO loops. Both are set back to empty at the start of each pass.
			string text4 = "";
			string text5 = "";
			// Reads every VAT challan in the selected returns. The cNature filter keeps challans
			// of other natures out of this list and out of the row-132 total further down.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select nAmtDeposited, nIntAmount,cChallanNo,cDateofPayment,cNameofBank,cNameofBranch from tblVATTaxChallanDtl where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and cNature ='VAT' "
			}), "tblVATTaxChallanDtl");
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				text4 = "";
				text5 = "";
				// Challan rows start at row 156, one row per record. The form has twelve of them
				// (rows 156..167, as the periodic 233 fills at most 12 on the same template), so
				// further challans would run into the RAO section above row 171.
				if (i >= 12)
				{
					break;
				}
				// Each challan fills five cells of its row: number in column 2, deposit plus
				// interest in column 7, date in column 15, bank in column 20 and branch in column
				// 25.
				worksheet.Cells[156 + i, 2] = dataTable.Rows[i]["cChallanNo"].ToString();
				worksheet.Cells[156 + i, 7] = Program.val(dataTable.Rows[i]["nAmtDeposited"].ToString()) + Program.val(dataTable.Rows[i]["nIntAmount"].ToString());
				text4 = dataTable.Rows[i]["cDateofPayment"].ToString();
				// Turns the payment date into dd/MM/yy by keeping the first five characters and
				// the two year digits at offset 8. "15/06/2014" becomes "15/06/14". The date text
				// must be at least ten characters long.
				text5 = text4.Substring(8, 2);
				text4 = text4.Substring(0, 5) + "/" + text5;
				worksheet.Cells[156 + i, 15] = text4;
				worksheet.Cells[156 + i, 20] = dataTable.Rows[i]["cNameofBank"].ToString();
				worksheet.Cells[156 + i, 25] = dataTable.Rows[i]["cNameofBranch"].ToString();
			}
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select nAmtAdj,cRAONo,cDateofPaymentRAO from tblVATTaxRAODetails where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				"  AND cNature = 'VAT' "
			}), "tblVATTaxRAODetails");
			// Unlike the challan loop, this loop has no row limit. Each record takes the next row
			// down from 171, writing the RAO number in column 2, the amount in column 11 and the
			// date in column 21.
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				text4 = "";
				text5 = "";
				// RAO adjustment rows start at row 171, one per record.
				worksheet.Cells[171 + i, 2] = dataTable.Rows[i]["cRAONo"].ToString();
				worksheet.Cells[171 + i, 11] = Program.val(dataTable.Rows[i]["nAmtAdj"].ToString() ?? "");
				text4 = dataTable.Rows[i]["cDateofPaymentRAO"].ToString();
				// Same dd/MM/yy reduction as for challan dates. A date shorter than ten
				// characters is written as stored.
				if (text4.Length >= 10)
				{
					text5 = text4.Substring(8, 2);
					text4 = text4.Substring(0, 5) + "/" + text5;
				}
				worksheet.Cells[171 + i, 21] = text4;
			}
			ClsCalc clsCalc = new ClsCalc();
			// num2 holds the summed nTaxSalesReturn for invoices with nTaxIncluded = 0 in the
			// selected returns.
			double num2 = 0.0;
			// The IIF(ISNULL(SUM)) form makes the aggregate yield 0 instead of NULL when no rows
			// match, so the value parses as a number.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn)) as TaxSum from tblSalesWithinInvoice where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nTaxIncluded =0"
			}), "tblSalesWithinInvoice");
			if (dataTable.Rows.Count > 0)
			{
				num2 = Program.val(dataTable.Rows[0]["TaxSum"].ToString() ?? "");
			}
			// num3 is the goods-return figure from ClsAnnualCommon. It is written to row 28
			// together with the tax-free goods sale detail.
			double num3 = Convert.ToDouble(clsAnnualCommon.SalesGoodsReturn(vWhy, clsCommon.nFyear));
			double num4 = 0.0;
			// num4 is the summed nAmtSalesTax from tblInputTaxCredit for the selected returns. The
			// IIF wrapper makes it 0 when no rows match.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nAmtSalesTax)),0,SUM(nAmtSalesTax)) as `nAmtSalesTax` from tblInputTaxCredit where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy
			}), "tblInputTaxCredit");
			if (dataTable.Rows.Count > 0)
			{
				num4 = Program.val(dataTable.Rows[0]["nAmtSalesTax"].ToString() ?? "");
			}
			// num5 is the VAT collected on invoices for the year. It feeds row 34 together with
			// vatPay and num10.
			double num5 = Program.val(clsDBConnection.ExecuteResult(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice  where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" "
			})) ?? "");
			// num6 holds the annual inter-state sale total and num7 the net turnover with tax
			// included. The dtotsale expression below calls both helpers again for its own sum.
			double num6 = clsAnnualCommon.InterStateSaleTotalAnnual(vWhy, clsCommon.nFyear);
			double num7 = clsAnnualCommon.NetturnSalesAgTaxInc(vWhy);
			// Reads five sales sums in one query. The tax-free turnover column is selected but not
			// kept, and the other four go into the d-variables declared at the top.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nSalesBCTransfer)),0,SUM(nSalesBCTransfer)) as `nSalesBCTransfer`,IIF(ISNULL(SUM(nSalesJobWorkCharge)),0,SUM(nSalesJobWorkCharge)) as `nSalesJobWorkCharge`,IIF(ISNULL(SUM(nSalesOthAllowChrg)),0,SUM(nSalesOthAllowChrg)) as `nSalesOthAllowChrg`,IIF(ISNULL(SUM(nSalesTaxFreeTurnover)),0,SUM(nSalesTaxFreeTurnover)) as `nSalesTaxFreeTurnover`,IIF(ISNULL(SUM(nSalesExemptTurnover)),0,SUM(nSalesExemptTurnover)) as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy
			}), "tblSalesPurchases");
			if (dataTable.Rows.Count > 0)
			{
				dSalesBC = Program.val(dataTable.Rows[0]["nSalesBCTransfer"].ToString() ?? "");
				dJobWork = Program.val(dataTable.Rows[0]["nSalesJobWorkCharge"].ToString() ?? "");
				dAllowance = Program.val(dataTable.Rows[0]["nSalesOthAllowChrg"].ToString() ?? "");
				dSaleExmpt = Program.val(dataTable.Rows[0]["nSalesExemptTurnover"].ToString() ?? "");
			}
			// Each helper result is turned into text with string.Concat and read back with
			// Program.val before it is added. The same pattern is used for most sums in the rest
			// of the method.
			double dtotsale = 0.0;
			// Gross sales combine goods returns, net turnover with tax included, and inter-state
			// totals and taxable inter-state figures from ClsAnnualCommon.
			dtotsale = Program.val(string.Concat(clsAnnualCommon.SalesGoodsReturn(vWhy, clsCommon.nFyear))) + Program.val(string.Concat(clsAnnualCommon.NetturnSalesAgTaxInc(vWhy))) + Program.val(string.Concat(clsAnnualCommon.InterStateSaleTotalAnnual(vWhy, clsCommon.nFyear))) + Program.val(string.Concat(clsAnnualCommon.TaxableInterState(vWhy, clsCommon.nFyear)));
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nSalesBCTransfer)),0,SUM(nSalesBCTransfer)) as `nSalesBCTransfer`,IIF(ISNULL(SUM(nSalesJobWorkCharge)),0,SUM(nSalesJobWorkCharge)) as `nSalesJobWorkCharge`,IIF(ISNULL(SUM(nSalesOthAllowChrg)),0,SUM(nSalesOthAllowChrg)) as `nSalesOthAllowChrg`,IIF(ISNULL(SUM(nSalesExemptTurnover)),0,SUM(nSalesExemptTurnover)) as `nSalesExemptTurnover` from tblSalesPurchases where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy
			}), "tblSalesPurchases");
			if (dataTable.Rows.Count > 0)
			{
				// Adds branch transfers, job-work charges, other allowances and exempt turnover.
				// Tax-free turnover is not read in this query.
				dtotsale = Program.val(dtotsale.ToString()) + Program.val(dataTable.Rows[0]["nSalesBCTransfer"].ToString()) + Program.val(dataTable.Rows[0]["nSalesJobWorkCharge"].ToString()) + Program.val(dataTable.Rows[0]["nSalesOthAllowChrg"].ToString()) + Program.val(dataTable.Rows[0]["nSalesExemptTurnover"].ToString() ?? "");
			}
			// num8 starts from the input-tax-credit sales tax and then has VAT payable on invoices
			// added to it. The addition is done through the copy held in num9.
			double num8 = 0.0;
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				" SELECT IIF(ISNULL(SUM(nAmtSalesTax)),0,SUM(nAmtSalesTax)) as `nAmtSalesTax` from tblInputTaxCredit where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" "
			}), "tblInputTaxCredit");
			if (dataTable.Rows.Count > 0)
			{
				num8 = Program.val(dataTable.Rows[0]["nAmtSalesTax"].ToString());
			}
			double num9 = Convert.ToDouble(num8);
			num8 = num9 + Program.val(clsDBConnection.ExecuteResult(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSaleswithIninvoice  where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" "
			})) ?? "");
			// num10, the tax in sale output details, is subtracted twice: from the net sales
			// figure for row 27, and from the VAT figure for row 34.
			double num10 = 0.0;
			num10 = Program.val(clsDBConnection.ExecuteResult(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy
			})) ?? "");
			double num11 = 0.0;
			// dTotalSale is dtotsale passed through text and back. It is the starting value of
			// num11.
			double dTotalSale = Program.val(string.Concat(dtotsale));
			// Net figure equals total sales plus VAT collected on invoices minus tax in sale
			// output details, e.g. 100000 + 5000 - 2000 = 103000.
			num11 = dTotalSale + Program.val(clsDBConnection.ExecuteResult(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSaleswithIninvoice where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy
			})) ?? "") - Program.val(string.Concat(num10));
			// Row 27 adds VAT payable and both tax-free sale details to the net figure.
			worksheet.Cells[27, 22] = Program.val(string.Concat(num11)) + Program.val(string.Concat(clsAnnualCommon.vatPay(vWhy, clsCommon.nFyear))) + Program.val(string.Concat(clsAnnualCommon.vTaxFreeGoodsDetail("Sale", vWhy, clsCommon.nFyear))) + Program.val(string.Concat(clsAnnualCommon.vTaxFreeDetail("Sale", vWhy)));
			worksheet.Cells[28, 22] = Program.val(string.Concat(num3)) + Program.val(string.Concat(clsAnnualCommon.vTaxFreeGoodsDetail("Sale", vWhy, clsCommon.nFyear)));
			// The row-30 turnover adds the retailer, second-hand vehicle, restaurant and baker
			// totals from tblSaleoutput. Each column is wrapped on its own, so a column with no
			// values adds 0 instead of making the whole sum NULL.
			double dTotalTurnOver = Program.val(clsDBConnection.ExecuteResult(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nTotalTurnOverRet)),0,SUM(nTotalTurnOverRet))+IIF(ISNULL(SUM(nTotalTrunOverSHV)),0,SUM(nTotalTrunOverSHV))+IIF(ISNULL(SUM(nTotalTrunOverRest)),0,SUM(nTotalTrunOverRest))+IIF(ISNULL(SUM(nTotalTrunOverBaker)),0,SUM(nTotalTrunOverBaker))  from tblSaleoutput  where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" "
			})) ?? "");
			// Works-contract and lease turnover are read separately by cNature. They are the
			// starting amounts for rows 31 and 32.
			double dWorkTurnOver = Program.val(clsDBConnection.ExecuteResult(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and cNature ='Work' "
			})) ?? "");
			double dLeaseTurnOver = Program.val(clsDBConnection.ExecuteResult(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and cNature ='Lease' "
			})) ?? "");
			// These two sums cover every nature in tblOnGoing, works and lease together, and fill
			// rows 39 and 40.
			double dLessSubContract = Program.val(clsDBConnection.ExecuteResult(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(sum(nLesssubContract)),0,sum(nLesssubContract))  from tblOnGoing  where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and  ",
				vWhy
			})) ?? "");
			double dLessNonTaxable = Program.val(clsDBConnection.ExecuteResult(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(sum(nLessNonTaxable)),0,sum(nLessNonTaxable))  from tblOnGoing  where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" "
			})) ?? "");
			worksheet.Cells[30, 22] = Convert.ToDouble(dTotalTurnOver);
			// num12 and num13 are used twice: first for the works-contract deductions, then set
			// back to zero and reused for the lease deductions.
			double num12 = 0.0;
			double num13 = 0.0;
			// Unlike the year-wide deduction sums above, this query keeps only cNature 'Work'.
			// Here setDataSet is assigned straight to a table instead of being merged into
			// dataSet.
			dataTable = clsDBConnection.setDataSet(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nLessSubContract)),0,SUM(nLessSubContract)) as `nLessSubContract`, IIF(ISNULL(SUM(nLessNonTaxable)),0,SUM(nLessNonTaxable)) as `nLessNonTaxable` from tblOnGoing where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and cNature = 'Work'"
			}), "tblOnGoing");
			if (dataTable.Rows.Count > 0)
			{
				num12 = Convert.ToDouble(dataTable.Rows[0]["nLessSubContract"]);
				num13 = Convert.ToDouble(dataTable.Rows[0]["nLessNonTaxable"]);
			}
			// Works-contract turnover excluding tax, less subcontract and non-taxable deductions
			// for works only, e.g. 500000 - 50000 - 20000 = 430000.
			worksheet.Cells[31, 22] = Convert.ToDouble(dWorkTurnOver) - Convert.ToDouble(num12) - Convert.ToDouble(num13);
			// Clears the works figures so that a lease query without a row would leave zero
			// deductions, not the works values.
			num12 = 0.0;
			num13 = 0.0;
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nLessSubContract)),0,SUM(nLessSubContract)) as `nLessSubContract`,IIF(ISNULL(SUM(nLessNonTaxable)),0,SUM(nLessNonTaxable)) as `nLessNonTaxable` from tblOnGoing where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and cNature = 'Lease'"
			}), "tblOnGoing");
			if (dataTable.Rows.Count > 0)
			{
				num12 = Convert.ToDouble(dataTable.Rows[0]["nLessSubContract"]);
				num13 = Convert.ToDouble(dataTable.Rows[0]["nLessNonTaxable"]);
			}
			// Same deduction as row 31, using lease records.
			worksheet.Cells[32, 22] = Convert.ToDouble(dLeaseTurnOver) - Convert.ToDouble(num12) - Convert.ToDouble(num13);
			// VAT collected plus VAT payable, less tax in sale output details.
			worksheet.Cells[34, 22] = Program.val(string.Concat(num5)) + Program.val(string.Concat(clsAnnualCommon.vatPay(vWhy, clsCommon.nFyear))) - Convert.ToDouble(num10);
			// Row 35 takes the nSalesBCTransfer sum read into dSalesBC at the start of the sales
			// block.
			worksheet.Cells[35, 22] = Convert.ToDouble(dSalesBC);
			// Inter-state sales total plus taxable inter-state sales.
			worksheet.Cells[36, 22] = Convert.ToDouble(clsAnnualCommon.InterStateSaleTotalAnnual(vWhy, clsCommon.nFyear)) + Convert.ToDouble(clsAnnualCommon.TaxableInterState(vWhy, clsCommon.nFyear));
			double num14 = 0.0;
			// Rows 37 and 38 are written in column 16, not 22. They take the nSalesExTurnover and
			// nSalesDirectImport sums from tblInterStateTurnover.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nSalesExTurnover)),0,SUM(nSalesExTurnover)) as `nSalesExTurnover` from tblInterStateTurnover where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy
			}), "tblInterStateTurnover");
			if (dataTable.Rows.Count > 0)
			{
				num14 = Program.val(dataTable.Rows[0]["nSalesExTurnover"].ToString());
			}
			worksheet.Cells[37, 16] = Convert.ToDouble(num14);
			double num15 = 0.0;
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nSalesDirectImport)),0,SUM(nSalesDirectImport)) as `nSalesDirectImport` from tblInterStateTurnover where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				"  "
			}), "tblInterStateTurnover");
			if (dataTable.Rows.Count > 0)
			{
				num15 = Program.val(dataTable.Rows[0]["nSalesDirectImport"].ToString());
			}
			worksheet.Cells[38, 16] = Convert.ToDouble(num15);
			worksheet.Cells[39, 22] = Convert.ToDouble(dLessNonTaxable);
			worksheet.Cells[40, 22] = Convert.ToDouble(dLessSubContract);
			// Row 41 is the tax-free sale detail from ClsAnnualCommon. Rows 42 to 44 take the
			// exempt, job-work and allowance sums read near the start of the sales block.
			worksheet.Cells[41, 22] = Convert.ToDouble(clsAnnualCommon.vTaxFreeDetail("Sale", vWhy));
			worksheet.Cells[42, 22] = Convert.ToDouble(dSaleExmpt);
			worksheet.Cells[43, 22] = Convert.ToDouble(dJobWork);
			worksheet.Cells[44, 22] = Convert.ToDouble(dAllowance);
			// Reads the retailer, restaurant, baker and second-hand vehicle totals in one query.
			// Each total is written only when its business-nature cell holds the matching label,
			// so a client without that activity leaves those rows blank.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nTotalTurnoverRet)),0,SUM(nTotalTurnoverRet)) as `nTotalTurnoverRet`,IIF(ISNULL(SUM(nLessSalesRet)),0,SUM(nLessSalesRet)) as `nLessSalesRet`,IIF(ISNULL(SUM(nLessAllowableRet)),0,SUM(nLessAllowableRet)) as `nLessAllowableRet`,IIF(ISNULL(SUM(nTotalTrunoverBaker)),0,SUM(nTotalTrunoverBaker)) as `nTotalTrunoverBaker`,IIF(ISNULL(SUM(nTotalTrunoverSHV)),0,SUM(nTotalTrunoverSHV)) as `nTotalTrunoverSHV`,IIF(ISNULL(SUM(nLessSalesSHV)),0,SUM(nLessSalesSHV)) as `nLessSalesSHV`,IIF(ISNULL(SUM(nTotalTrunoverRest)),0,SUM(nTotalTrunoverRest)) as `nTotalTrunoverRest` from tblSaleoutput where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy
			}), "tblSaleoutput");
			if (dataTable.Rows.Count > 0)
			{
				// Reads back the business-nature cells written earlier from tblReturnTaxPeriod, so
				// those writes must stay above this block. If that table had no row, the cells
				// keep whatever the template holds.
				if (string.Concat(((Range)worksheet.Cells[23, 14]).Value2) == "Retailer")
				{
					worksheet.Cells[51, 22] = Program.val(dataTable.Rows[0]["nTotalTurnoverRet"].ToString() ?? "");
					worksheet.Cells[52, 22] = Program.val(dataTable.Rows[0]["nLessSalesRet"].ToString() ?? "");
					worksheet.Cells[53, 22] = Program.val(dataTable.Rows[0]["nLessAllowableRet"].ToString() ?? "");
				}
				// string.Concat turns a null Value2 from an empty cell into an empty string, so
				// each label test gives false instead of throwing.
				if (string.Concat(((Range)worksheet.Cells[23, 18]).Value2) == "Restaurant Club Caterer etc.")
				{
					worksheet.Cells[56, 22] = Program.val(dataTable.Rows[0]["nTotalTrunoverRest"].ToString() ?? "");
				}
				if (string.Concat(((Range)worksheet.Cells[23, 22]).Value2) == "Baker")
				{
					worksheet.Cells[58, 22] = Program.val(dataTable.Rows[0]["nTotalTrunoverBaker"].ToString() ?? "");
				}
				if (string.Concat(((Range)worksheet.Cells[23, 26]).Value2) == "Second hand motor vehicles dealer")
				{
					worksheet.Cells[60, 22] = Program.val(dataTable.Rows[0]["nTotalTrunoverSHV"].ToString() ?? "");
					worksheet.Cells[61, 22] = Program.val(dataTable.Rows[0]["nLessSalesSHV"].ToString() ?? "");
				}
			}
			// Rows 68 to 70 take the works-contract deductions from tblOnGoing, filtered on
			// cNature 'Work'.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nLessTurnoverExe)),0,SUM(nLessTurnoverExe)) as `nLessTurnoverExe`,IIF(ISNULL(SUM(nLessDed6)),0,SUM(nLessDed6)) as `nLessDed6`,IIF(ISNULL(SUM(nDed6A)),0,SUM(nDed6A)) as `nDed6A`  from tblOnGoing where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and cNature='Work'"
			}), "tblOnGoing");
			if (dataTable.Rows.Count > 0)
			{
				worksheet.Cells[68, 22] = Program.val(dataTable.Rows[0]["nLessTurnoverExe"].ToString() ?? "");
				worksheet.Cells[69, 22] = Program.val(dataTable.Rows[0]["nLessDed6"].ToString() ?? "");
				worksheet.Cells[70, 22] = Program.val(dataTable.Rows[0]["nDed6A"].ToString() ?? "");
				worksheet.Cells[76, 22] = Program.val(dataTable.Rows[0]["nLessTurnoverExe"].ToString() ?? "");
			}
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nLessTurnoverExe)),0,SUM(nLessTurnoverExe)) as `nLessTurnoverExe` from tblOnGoing where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and cNature='Lease'"
			}), "tblOnGoing");
			if (dataTable.Rows.Count > 0)
			{
				// The aggregate query always returns one row, so the lease figure replaces the
				// works-contract value written to row 76 just above.
				worksheet.Cells[76, 22] = Program.val(dataTable.Rows[0]["nLessTurnoverExe"].ToString() ?? "");
			}
			// These purchase sums from tblSalesPurchases are read into locals here. Rows 99 to 104
			// are filled from a later run of the same query.
			double dpurgoodsSelf = 0.0;
			double dpurgoodsReg = 0.0;
			double dPurBrTrans = 0.0;
			double dPurTaxFree = 0.0;
			double dPurAllow = 0.0;
			double dPurExempt = 0.0;
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`,IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`,IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`,IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`,IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover)) as `nPurchaseTaxFreeTurnover`,IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg` from tblSalesPurchases where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" "
			}), "tblSalesPurchases");
			if (dataTable.Rows.Count > 0)
			{
				dpurgoodsSelf = Program.val(dataTable.Rows[0]["nPurchaseGoodsUnRegDealer"].ToString() ?? "");
				dpurgoodsReg = Program.val(dataTable.Rows[0]["nPurchaseGoodsRegDealer"].ToString() ?? "");
				dPurBrTrans = Program.val(dataTable.Rows[0]["nPurchaseBCTransfer"].ToString() ?? "");
				dPurTaxFree = Program.val(dataTable.Rows[0]["nPurchaseTaxFreeTurnover"].ToString() ?? "");
				dPurAllow = Program.val(dataTable.Rows[0]["nPurchaseOthAllowChrg"].ToString() ?? "");
				dPurExempt = Program.val(dataTable.Rows[0]["nPurchaseExemptTurnover"].ToString() ?? "");
			}
			// The inter-state purchase sums are read into locals the same way. Rows 95 to 98 are
			// filled from the next query, which selects the same columns.
			double dPurDirectImport = 0.0;
			double dPurHSeas = 0.0;
			double dpurTaxInterState = 0.0;
			double dPurInterBrTrans = 0.0;
			double dpurothexmptInterState = 0.0;
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) as `nPurchaseDirectImport`,IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) as `nPurchaseHighSeas`,IIF(ISNULL(SUM(nPurchaseOthExmptTurnover)),0,SUM(nPurchaseOthExmptTurnover)) as `nPurchaseOthExmptTurnover`,IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) as `nPurchaseBrTrans`,IIF(ISNULL(SUM(nPurchaseTaxInterState)),0,SUM(nPurchaseTaxInterState)) as `nPurchaseTaxInterState` from tblInterStateturnover where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" "
			}), "tblInterStateturnover");
			if (dataTable.Rows.Count > 0)
			{
				dPurInterBrTrans = Convert.ToDouble(dataTable.Rows[0]["nPurchaseBrTrans"].ToString());
				dPurDirectImport = Convert.ToDouble(dataTable.Rows[0]["nPurchaseDirectImport"].ToString());
				dPurHSeas = Convert.ToDouble(dataTable.Rows[0]["nPurchaseHighSeas"].ToString());
				dpurTaxInterState = Convert.ToDouble(dataTable.Rows[0]["nPurchaseTaxInterState"].ToString());
				dpurothexmptInterState = Convert.ToDouble(dataTable.Rows[0]["nPurchaseOthExmptTurnover"].ToString());
			}
			double dPurTotGstable = 0.0;

			// Purchase goods returns plus tax-free purchase details plus inter-state goods
			// returns.
			worksheet.Cells[94, 22] = Convert.ToString(Program.val(string.Concat(clsAnnualCommon.PurchaseGoodsReturn(vWhy, clsCommon.nFyear))) + Program.val(string.Concat(clsAnnualCommon.vTaxFreeGoodsDetail("Purchase", vWhy, clsCommon.nFyear))) + Program.val(string.Concat(clsAnnualCommon.vTaxInterStateGoodsReturn(vWhy, clsCommon.nFyear))));
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) as `nPurchaseDirectImport`,IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) as `nPurchaseHighSeas`,IIF(ISNULL(SUM(nPurchaseOthExmptTurnover)),0,SUM(nPurchaseOthExmptTurnover)) as `nPurchaseOthExmptTurnover`,IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) as `nPurchaseBrTrans`,IIF(ISNULL(SUM(nPurchaseTaxInterState)),0,SUM(nPurchaseTaxInterState)) as `nPurchaseTaxInterState` from tblInterStateturnover where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" "
			}), "tblInterStateturnover");
			if (dataTable.Rows.Count > 0)
			{
				// Rows 95 to 103 receive strings from Convert.ToString, while row 104 below
				// receives a double.
				worksheet.Cells[95, 22] = Convert.ToString(dataTable.Rows[0]["nPurchaseDirectImport"]);
				worksheet.Cells[96, 22] = Convert.ToString(dataTable.Rows[0]["nPurchaseHighSeas"]);
				// Taxable and other exempt inter-state purchases share row 97.
				worksheet.Cells[97, 22] = Convert.ToString(Program.val(string.Concat(dataTable.Rows[0]["nPurchaseTaxInterState"])) + Program.val(string.Concat(dataTable.Rows[0]["nPurchaseOthExmptTurnover"])));
				worksheet.Cells[98, 22] = Convert.ToString(Convert.ToDouble(dataTable.Rows[0]["nPurchaseBrTrans"]));
			}
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`,IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`,IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`,IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`,IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover)) as `nPurchaseTaxFreeTurnover`,IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg` from tblSalesPurchases where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" "
			}), "tblSalesPurchases");
			if (dataTable.Rows.Count > 0)
			{
				worksheet.Cells[99, 22] = Convert.ToString(Convert.ToDouble(dataTable.Rows[0]["nPurchaseBCTransfer"]));
				worksheet.Cells[100, 22] = Convert.ToString(Convert.ToDouble(dataTable.Rows[0]["nPurchaseGoodsUnRegDealer"]));
				worksheet.Cells[101, 22] = Convert.ToString(Convert.ToDouble(dataTable.Rows[0]["nPurchaseGoodsRegDealer"]));
				worksheet.Cells[102, 22] = Convert.ToString(Convert.ToDouble(dataTable.Rows[0]["nPurchaseExemptTurnover"]));
				worksheet.Cells[103, 22] = Convert.ToString(Convert.ToDouble(dataTable.Rows[0]["nPurchaseTaxFreeTurnover"]));
				worksheet.Cells[104, 22] = Convert.ToDouble(dataTable.Rows[0]["nPurchaseOthAllowChrg"]);
			}
			// Sums every local purchase category in one expression. The IIF wraps keep one empty
			// column from turning the total into NULL.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer))  + IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) + IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer)) + IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover)) + IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover)) + IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as `total` from tblSalesPurchases where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" "
			}), "tblSalesPurchases");
			if (dataTable.Rows.Count > 0)
			{
				dPurTotGstable = Convert.ToDouble(dataTable.Rows[0]["total"].ToString());
			}
			// dPurTotGstable starts from the local purchase total read just above. This query adds
			// the inter-state direct-import, high-seas and nPurchaseBrTrans sums to it.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) + IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) + IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans))  as `total` from tblInterStateturnover where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" "
			}), "tblInterStateturnover");
			if (dataTable.Rows.Count > 0)
			{
				dPurTotGstable = Program.val(string.Concat(dPurTotGstable)) + Program.val(dataTable.Rows[0]["total"].ToString() ?? "");
			}
			// Adds tax-included purchases, goods returns, tax-free purchase details and
			// inter-state net turnover to the local and inter-state purchase totals.
			dPurTotGstable = Convert.ToDouble(dPurTotGstable) + Convert.ToDouble(clsAnnualCommon.PurchaseTaxIncluded(vWhy)) + Program.val(string.Concat(clsAnnualCommon.PurchaseGoodsReturn(vWhy, clsCommon.nFyear))) + Program.val(string.Concat(clsAnnualCommon.vTaxFreeGoodsDetail("Purchase", vWhy, clsCommon.nFyear))) + Program.val(string.Concat(clsAnnualCommon.vTaxInterStateNetTurnDetail(vWhy)));
			// Row 93 is built from TotalCalcPurchase, PurchaseNetTaxTurn, the tax-free purchase
			// goods detail and inter-state goods returns. It does not use dPurTotGstable.
			worksheet.Cells[93, 22] = Program.val(string.Concat(clsAnnualCommon.TotalCalcPurchase(vWhy))) + Convert.ToDouble(clsAnnualCommon.PurchaseNetTaxTurn(vWhy)) + Convert.ToDouble(clsAnnualCommon.vTaxFreeGoodsDetail("Purchase", vWhy, clsCommon.nFyear)) + Convert.ToDouble(clsAnnualCommon.vTaxInterStateGoodsReturn(vWhy, clsCommon.nFyear));
			// num16 and num17 add up net purchases and net tax for one rate at a time and are set
			// back to zero before each rate. num18 is the row index into the result.
			double num16 = 0.0;
			double num17 = 0.0;
			int num18 = 0;
			// Grouping by a single rate returns no rows when nothing matches, so the loop then
			// leaves both totals at zero.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				"  and nRate= 12.5 group by nRate "
			}), "tblPurchaseRegister");
			for (num18 = 0; num18 < dataTable.Rows.Count; num18++)
			{
				num16 += Program.val(dataTable.Rows[num18]["nNetPurchases"].ToString() ?? "");
				num17 += Program.val(dataTable.Rows[num18]["nNetTax"].ToString() ?? "");
			}
			// Row 110 is the 12.5% purchase row and row 111 the 4% row. Column 10 takes net
			// purchases and column 22 net tax.
			worksheet.Cells[110, 10] = Convert.ToDouble(num16);
			worksheet.Cells[110, 22] = Convert.ToDouble(num17);
			num16 = 0.0;
			num17 = 0.0;
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				"  and nRate= 4 group by nRate "
			}), "tblPurchaseRegister");
			for (num18 = 0; num18 < dataTable.Rows.Count; num18++)
			{
				num16 += Program.val(dataTable.Rows[num18]["nNetPurchases"].ToString() ?? "");
				num17 += Program.val(dataTable.Rows[num18]["nNetTax"].ToString() ?? "");
			}
			worksheet.Cells[111, 10] = Convert.ToDouble(num16);
			worksheet.Cells[111, 22] = Convert.ToDouble(num17);
			double num21 = 2.0;
			System.Data.DataTable dataTable2 = new System.Data.DataTable();
			// Lists every other purchase rate used in the selected returns, each once. Each rate
			// then gets its own sum query and its own row from 112 down.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select Distinct nRate from tblPurchaseRegister where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and  ",
				vWhy,
				" and  nRate Not In (12.5,4) group By nRate"
			}), "tblPurchaseRegister");
			if (dataTable.Rows.Count > 0)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					// Rows 112 to 115 take at most four extra purchase rates. num21 starts at 2,
					// so the loop stops once 110 + num21 passes 115, and any further rates are
					// dropped.
					if (110.0 + num21 > 115.0)
					{
						break;
					}
					num16 = 0.0;
					num17 = 0.0;
					// Sums one extra rate alone, with the rate text put into the query as returned
					// by ToString. The result goes into a separate table name so the rate list in
					// dataTable is still there for the outer loop.
					dataTable2 = clsDBConnection.Execute(string.Concat(new object[]
					{
						"Select IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where ncodeNo= ",
						clsCommon.vCodeNo,
						" and nFinYear =",
						clsCommon.nFyear,
						" and ",
						vWhy,
						"  and nRate =",
						dataTable.Rows[i]["nRate"].ToString(),
						" group by nRate "
					}), "tblPurchaseRegister2");
					for (num18 = 0; num18 < dataTable2.Rows.Count; num18++)
					{
						num16 += Program.val(dataTable2.Rows[num18]["nNetPurchases"].ToString() ?? "");
						num17 += Program.val(dataTable2.Rows[num18]["nNetTax"].ToString() ?? "");
					}
					// The rate is stored as a fraction for the percent-formatted cell, e.g. 12.5
					// becomes 0.125.
					worksheet.Cells[110.0 + num21, 6] = Convert.ToDouble(dataTable.Rows[i]["nRate"].ToString()) / 100.0;
					worksheet.Cells[110.0 + num21, 10] = Convert.ToDouble(num16);
					worksheet.Cells[110.0 + num21, 22] = Convert.ToDouble(num17);
					// num21 moves on only after a row is written, so each extra rate takes the
					// next free row.
					num21 += 1.0;
				}
			}
			// Reduction-of-credit sums. Rows 121 to 123 take purchase amounts in column 19 and tax
			// in column 25, and rows 124 and 125 take nTaxAddAdj and nTaxLessAdj in column 25
			// only.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nPurLess531)),0,SUM(nPurLess531)) as `nPurLess531`,IIF(ISNULL(SUM(nTaxLess531)),0,SUM(nTaxLess531)) as `nTaxLess531`,IIF(ISNULL(SUM(nPurLess532)),0,SUM(nPurLess532)) as `nPurLess532`,IIF(ISNULL(SUM(nTaxLess532)),0,SUM(nTaxLess532)) as `nTaxLess532`,IIF(ISNULL(SUM(nPurLess53)),0,SUM(nPurLess53)) as `nPurLess53`,IIF(ISNULL(SUM(nTaxLess53)),0,SUM(nTaxLess53)) as `nTaxLess53`,IIF(ISNULL(SUM(nTaxAddAdj)),0,SUM(nTaxAddAdj)) as `nTaxAddAdj`,IIF(ISNULL(SUM(nTaxLessAdj)),0,SUM(nTaxLessAdj)) as `nTaxLessAdj` from tblReductionCredit where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy
			}), "tblReductionCredit");
			if (dataTable.Rows.Count > 0)
			{
				worksheet.Cells[121, 19] = Program.val(string.Concat(dataTable.Rows[0]["nPurLess531"]));
				worksheet.Cells[121, 25] = Program.val(string.Concat(dataTable.Rows[0]["nTaxLess531"]));
				worksheet.Cells[122, 19] = Program.val(string.Concat(dataTable.Rows[0]["nPurLess532"]));
				worksheet.Cells[122, 25] = Program.val(string.Concat(dataTable.Rows[0]["nTaxLess532"]));
				worksheet.Cells[123, 19] = Program.val(string.Concat(dataTable.Rows[0]["nPurLess53"]));
				worksheet.Cells[123, 25] = Program.val(string.Concat(dataTable.Rows[0]["nTaxLess53"]));
				worksheet.Cells[124, 25] = Program.val(string.Concat(dataTable.Rows[0]["nTaxAddAdj"]));
				worksheet.Cells[125, 25] = Program.val(string.Concat(dataTable.Rows[0]["nTaxLessAdj"]));
			}
			// Challan total counts deposited amount plus interest, matching the per-challan
			// amounts in rows 156 onward.
			worksheet.Cells[132, 22] = Program.val(clsDBConnection.ExecuteResult(string.Concat(new object[]
			{
				"SELECT IIF(ISNULL(SUM(nAmtDeposited)),0,SUM(nAmtDeposited)) + IIF(ISNULL(SUM(nIntAmount)),0,SUM(nIntAmount)) from tblVATTaxChallanDtl  where nCodeNo = ",
				clsCommon.vCodeNo,
				" and nFinYear = ",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" And  cNature='VAT'"
			})) ?? "");

            // Row 135 sums the RAO adjustments listed from row 171 on, with the same VAT-nature
            // filter as that list.
            worksheet.Cells[135, 22] = Program.val(clsDBConnection.ExecuteResult(string.Concat(new object[]
            {
                "SELECT IIF(ISNULL(SUM(nAmtAdj)),0,SUM(nAmtAdj))  from tblVATTaxRAODetails  where nCodeNo = ",
                clsCommon.vCodeNo,
                " and nFinYear = ",
                clsCommon.nFyear,
                " and ",
                vWhy,
                " And  cNature='VAT' "
            })) ?? "");
            // The CST adjustment comes from ClsCSTCalc with no period filter passed in.
            worksheet.Cells[141, 22] = Convert.ToDouble(clsCSTCalc.CalOfAdsutmentTowardsCSTforSchedule2());
			// Reads the year's input-tax-credit sums. Each value kept is parsed with Program.val
			// and written to column 22, in rows 133, 134, 136, 140, 142 and 144.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nCreditBF)),0,SUM(nCreditBF)) as `nCreditBF`,IIF(ISNULL(SUM(nExcessCredit)),0,SUM(nExcessCredit)) as `nExcessCredit`,IIF(ISNULL(SUM(nEntryTax)),0,SUM(nEntryTax)) as `nEntryTax`,IIF(ISNULL(SUM(nTaxDeducted)),0,SUM(nTaxDeducted)) as `nTaxDeducted`,IIF(ISNULL(SUM(nAmtSalesTax)),0,SUM(nAmtSalesTax)) as `nAmtSalesTax`,IIF(ISNULL(SUM(nAdjMVAT)),0,SUM(nAdjMVAT)) as `nAdjMVAT`,IIF(ISNULL(SUM(nETPayable)),0,SUM(nETPayable)) as `nETPayable`,IIF(ISNULL(SUM(nInterestPayable)),0,SUM(nInterestPayable)) as `nInterestPayable`,IIF(ISNULL(SUM(nExcessCrFwd)),0,SUM(nExcessCrFwd)) as `nExcessCrFwd` from tblInputTaxCredit where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy
			}), "tblInputTaxCredit");
			if (dataTable.Rows.Count > 0)
			{
				double num22 = Program.val(dataTable.Rows[0]["nCreditBF"].ToString() ?? "");
				double num23 = Program.val(dataTable.Rows[0]["nExcessCredit"].ToString() ?? "");
				double num24 = Program.val(dataTable.Rows[0]["nEntryTax"].ToString() ?? "");
				double num25 = Program.val(dataTable.Rows[0]["nTaxDeducted"].ToString() ?? "");
				double num26 = Program.val(dataTable.Rows[0]["nAmtSalesTax"].ToString() ?? "");
				double num27 = Program.val(dataTable.Rows[0]["nAdjMVAT"].ToString() ?? "");
				double num28 = Program.val(dataTable.Rows[0]["nETPayable"].ToString() ?? "");
				double num29 = Program.val(dataTable.Rows[0]["nInterestPayable"].ToString() ?? "");
				// Row 131 uses CompCredit instead of the summed nCreditBF read above.
				worksheet.Cells[131, 22] = Program.val(string.Concat(clsAnnualCommon.CompCredit()));
				worksheet.Cells[133, 22] = Program.val(string.Concat(num23));
				worksheet.Cells[134, 22] = Program.val(string.Concat(num24));
				worksheet.Cells[136, 22] = Program.val(string.Concat(num25));
				worksheet.Cells[140, 22] = Program.val(string.Concat(dataTable.Rows[0]["nAdjMVAT"]));
				worksheet.Cells[142, 22] = Program.val(string.Concat(num28));
				worksheet.Cells[144, 22] = Program.val(string.Concat(dataTable.Rows[0]["nInterestPayable"]));
			}
            // The closing credit carried forward comes only from the last period's latest return,
            // not from a sum over the year.
            dataTable = clsDBConnection.Execute(string.Concat(new object[]
            {
                "Select IIF(ISNULL(SUM(nExcessCrFwd)),0,SUM(nExcessCrFwd)) as `nExcessCrFwd` from tblInputTaxCredit where ncodeNo= ",
                clsCommon.vCodeNo,
                " and nFinYear =",
                clsCommon.nFyear,
                " and  nPeriod= ",
                clsCommon.nMaxPeriod(),
                " and nReturnid = ",
                clsCommon.FetchMaxReturnID(clsCommon.nMaxPeriod()),
                " "
            }), "tblInputTaxCredit");
            if (dataTable.Rows.Count > 0)
            {
                worksheet.Cells[147, 22] = Program.val(dataTable.Rows[0]["nExcessCrFwd"].ToString() ?? "");
            }

            // Twelve amounts split by table and rate, each list in the order 12.5, 8, 4 and 5
            // percent: works-contract detail in num37, num40, num41 and num42; invoice turnover in
            // num39, num38, num31 and num32; sale output in num34, num33, num30 and num35.
            double num30 = 0.0;
			double num31 = 0.0;
			double num32 = 0.0;
			double num33 = 0.0;
			double num34 = 0.0;
			double num35 = 0.0;
			double num37 = 0.0;
			double num38 = 0.0;
			double num39 = 0.0;
			double num40 = 0.0;
			double num41 = 0.0;
			double num42 = 0.0;
			// With GROUP BY on a single rate, no matching rows means no result row, so the amount
			// stays at the 0 it was declared with.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt from tblOnGoingDtl where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRate=12.5 group By nRate"
			}), "tblOnGoingDtl");
			if (dataTable.Rows.Count > 0)
			{
				num37 = Program.val(dataTable.Rows[0]["nAmt"].ToString() ?? "");
			}
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt from tblOnGoingDtl where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRate=8 group by nRate"
			}), "tblOnGoingDtl");
			if (dataTable.Rows.Count > 0)
			{
				num40 = Program.val(dataTable.Rows[0]["nAmt"].ToString() ?? "");
			}
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt from tblOnGoingDtl where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRate=4 group by nRate"
			}), "tblOnGoingDtl");
			if (dataTable.Rows.Count > 0)
			{
				num41 = Program.val(dataTable.Rows[0]["nAmt"].ToString() ?? "");
			}
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt from tblOnGoingDtl where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRate=5  group by nRate "
			}), "tblOnGoingDtl");
			if (dataTable.Rows.Count > 0)
			{
				num42 = Program.val(dataTable.Rows[0]["nAmt"].ToString() ?? "");
			}
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver` from tblSalesWithinInvoice where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRate=12.5 group by nRate"
			}), "tblSalesWithinInvoice");
			if (dataTable.Rows.Count > 0)
			{
				num39 = Program.val(dataTable.Rows[0]["nNetTurnOver"].ToString() ?? "");
			}
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver` from tblSalesWithinInvoice where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRate=8 Group By nRate"
			}), "tblSalesWithinInvoice");
			if (dataTable.Rows.Count > 0)
			{
				num38 = Program.val(dataTable.Rows[0]["nNetTurnOver"].ToString() ?? "");
			}
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver` from tblSalesWithinInvoice where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRate= 4 Group By nRate"
			}), "tblSalesWithinInvoice");
			if (dataTable.Rows.Count > 0)
			{
				num31 = Program.val(dataTable.Rows[0]["nNetTurnOver"].ToString() ?? "");
			}
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver` from tblSalesWithinInvoice where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRate=5 Group By nRate "
			}), "tblSalesWithinInvoice");
			if (dataTable.Rows.Count > 0)
			{
				num32 = Program.val(dataTable.Rows[0]["nNetTurnOver"].ToString() ?? "");
			}
			// The rate column is named nRates in tblSaleoutputDetails but nRate in
			// tblSalesWithinInvoice and tblOnGoingDtl, so the filters for each table use a
			// different name.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt` from tblSaleoutputDetails where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRates=12.5 Group By nRates"
			}), "tblSaleoutputDetails");
			if (dataTable.Rows.Count > 0)
			{
				num34 = Program.val(dataTable.Rows[0]["nSalesAmt"].ToString() ?? "");
			}
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt` from tblSaleoutputDetails where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRates=8 Group By nRates"
			}), "tblSaleoutputDetails");
			if (dataTable.Rows.Count > 0)
			{
				num33 = Program.val(dataTable.Rows[0]["nSalesAmt"].ToString() ?? "");
			}
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt` from tblSaleoutputDetails where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRates=4 group By nRates"
			}), "tblSaleoutputDetails");
			if (dataTable.Rows.Count > 0)
			{
				num30 = Program.val(dataTable.Rows[0]["nSalesAmt"].ToString() ?? "");
			}
			// This 5% query has no GROUP BY, so it always returns one row, and the IIF wrapper
			// turns an empty sum into 0.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt` from tblSaleoutputDetails where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRates=5"
			}), "tblSaleoutputDetails");
			if (dataTable.Rows.Count > 0)
			{
				num35 = Program.val(dataTable.Rows[0]["nSalesAmt"].ToString() ?? "");
			}
			// Each rate row combines works-contract amounts, sale-output amounts and invoice
			// turnover, e.g. 10000 + 20000 + 30000 = 60000 at 12.5%.
			worksheet.Cells[81, 10] = num37 + num34 + num39;
			// Row 82 is the 8% row and row 83 the 4% row. Each adds up the same three sources as
			// row 81.
			worksheet.Cells[82, 10] = num40 + num33 + num38;
			worksheet.Cells[83, 10] = num30 + num31 + num41;
			// The 5% row is labelled and filled only when its combined amount is positive, so a
			// zero total leaves the template row blank.
			if (num32 + num35 + num42 > 0.0)
			{
				worksheet.Cells[84, 6] = "5%";
				worksheet.Cells[84, 10] = num32 + num35 + num42;
			}
			// Non-standard sale-output rates are the ones other than 4, 5, 8 and 12.5.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt`, nRates from tblSaleoutputDetails where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRates<>4 and nRates<>5 and nRates<>8 and nRates<>12.5 Group By nRates"
			}), "tblSaleoutputDetails");
			// Row 85 is filled here only when exactly one non-standard sale-output rate exists.
			// The blocks below may overwrite it.
			if (dataTable.Rows.Count == 1)
			{
				// The rate is written as a fraction, the same way as the other extra-rate cells.
				// For example, 14.5 becomes 0.145.
				worksheet.Cells[85, 6] = Program.val(dataTable.Rows[0]["nRates"].ToString() ?? "") / 100.0;
				worksheet.Cells[85, 10] = Program.val(dataTable.Rows[0]["nSalesAmt"].ToString() ?? "");
			}
			// The search for the row-85 rate starts with sales invoices. Only the first row of the
			// result is used, whatever order the database returns.
			dataTable = clsDBConnection.Execute(string.Concat(new object[]
			{
				"Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver`, nRate from  tblSalesWithinInvoice where ncodeNo= ",
				clsCommon.vCodeNo,
				" and nFinYear =",
				clsCommon.nFyear,
				" and ",
				vWhy,
				" and nRate<>5 and nRate <> 12.5 and nRate <> 4 and nRate <> 8  Group By nRate"
			}), "tblSalesWithinInvoice");
			// The first non-standard rate found in sales invoices becomes the row-85 rate. Later
			// queries look for that same rate in other tables.
			if (dataTable.Rows.Count > 0)
			{
				// Sets the row-85 rate and its first amount. Later sources are then limited to
				// this rate.
				vItemPer = dataTable.Rows[0]["nRate"].ToString();
				dTotItem = Program.val(dataTable.Rows[0]["nNetTurnOver"].ToString() ?? "");
			}
			// With no invoice rate found, any non-standard rate from sale output details is taken
			// instead. Otherwise only rows at the rate already chosen are summed.
			if (vItemPer == "")
			{
				// No invoice had a non-standard rate, so any such rate in sale output details can
				// become the row-85 rate.
				dataTable = clsDBConnection.Execute(string.Concat(new object[]
				{
					"Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt`, nRates from  tblSaleoutputDetails where ncodeNo= ",
					clsCommon.vCodeNo,
					" and nFinYear =",
					clsCommon.nFyear,
					" and ",
					vWhy,
					" and nRates<>5 and nRates <> 12.5 and nRates <> 4 and nRates <> 8 Group By nRates "
				}), "tblSaleoutputDetails");
			}
			else
			{
				dataTable = clsDBConnection.Execute(string.Concat(new object[]
				{
					"Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt`, nRates from  tblSaleoutputDetails where ncodeNo= ",
					clsCommon.vCodeNo,
					" and nFinYear =",
					clsCommon.nFyear,
					" and ",
					vWhy,
					" and nRates<>5 and nRates <> 12.5 and nRates <> 4 and nRates <> 8  and nRates =",
					vItemPer,
					" Group By nRates "
				}), "tblSaleoutputDetails");
			}
			// Adds the sale-output amount to the invoice turnover for the same rate.
			if (dataTable.Rows.Count > 0)
			{
				// When vItemPer was already set, this assignment keeps the same rate. When it was
				// empty, this is where a sale-output rate becomes the row-85 rate.
				vItemPer = dataTable.Rows[0]["nRates"].ToString();
				dTotItem = Convert.ToDouble(dTotItem) + Program.val(dataTable.Rows[0]["nSalesAmt"].ToString() ?? "");
			}
			// Works-contract detail is the last source. It picks a rate only when neither invoices
			// nor sale output produced one, and otherwise adds its amount at the chosen rate.
			if (vItemPer == "")
			{
				dataTable = clsDBConnection.Execute(string.Concat(new object[]
				{
					"Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  `nAmount`, nRate from  tblOnGoingDtl where ncodeNo= ",
					clsCommon.vCodeNo,
					" and nFinYear =",
					clsCommon.nFyear,
					" and ",
					vWhy,
					" and nRate<>5 and nRate <> 12.5 and nRate <> 4 and nRate <> 8  Group By nRate "
				}), "tblOnGoingDtl");
			}
			else
			{
				dataTable = clsDBConnection.Execute(string.Concat(new object[]
				{
					"Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  `nAmount`, nRate from  tblOnGoingDtl where ncodeNo= ",
					clsCommon.vCodeNo,
					" and nFinYear =",
					clsCommon.nFyear,
					" and ",
					vWhy,
					" and nRate<>5 and nRate <> 12.5 and nRate <> 4 and nRate <> 8  and nRate =",
					vItemPer,
					" Group By nRate "
				}), "tblOnGoingDtl");
			}
			// The works-contract amount is added to the sum built above.
			if (dataTable.Rows.Count > 0)
			{
				vItemPer = dataTable.Rows[0]["nRate"].ToString();
				dTotItem = Convert.ToDouble(dTotItem) + Program.val(dataTable.Rows[0]["nAmount"].ToString() ?? "");
			}
			// Example: invoices at 14.5% total 30000, sale output at 14.5% 20000 and works
			// contracts at 14.5% 10000, so dTotItem reaches 60000 and row 85 gets 0.145 and 60000.
			if (vItemPer != "")
			{
				// Rate stored as a fraction, e.g. 14.5 becomes 0.145.
				worksheet.Cells[85, 6] = Convert.ToDouble(vItemPer) / 100.0;
				worksheet.Cells[85, 10] = Convert.ToDouble(dTotItem);
			}
			// Resets the total so row 86 starts from zero for a second non-standard rate, which
			// must differ from the row-85 rate.
			dTotItem = 0.0;
			// Row 86 follows the same chain of three sources as row 85. Its invoice query leaves
			// out the row-85 rate whenever one was found.
			if (vItemPer == "")
			{
				dataTable = clsDBConnection.Execute(string.Concat(new object[]
				{
					"Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver`, nRate  from  tblSalesWithinInvoice where ncodeNo= ",
					clsCommon.vCodeNo,
					" and nFinYear =",
					clsCommon.nFyear,
					" and  ",
					vWhy,
					" and nRate<>5 and nRate <> 12.5 and nRate <> 4 and nRate <> 8 Group by nRate "
				}), "tblSalesWithinInvoice");
			}
			else
			{
				dataTable = clsDBConnection.Execute(string.Concat(new object[]
				{
					"Select IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver)) as  `nNetTurnOver`, nRate  from  tblSalesWithinInvoice where ncodeNo= ",
					clsCommon.vCodeNo,
					" and nFinYear =",
					clsCommon.nFyear,
					" and ",
					vWhy,
					" and nRate<>5 and nRate <> 12.5 and nRate <> 4 and nRate <> 8 and nRate <> ",
					vItemPer,
					" Group by nRate "
				}), "tblSalesWithinInvoice");
			}
			// Only the first returned rate is taken. Any third non-standard rate gets no row of
			// its own.
			if (dataTable.Rows.Count > 0)
			{
				vOtherItemPer = dataTable.Rows[0]["nRate"].ToString();
				dTotItem = Program.val(dataTable.Rows[0]["nNetTurnOver"].ToString() ?? "");
			}
			// Picks the sale-output filter by which rates are already known. With none, any
			// non-standard rate qualifies. Otherwise the rate already used is excluded.
			if (vOtherItemPer == "" && vItemPer == "")
			{
				dataTable = clsDBConnection.Execute(string.Concat(new object[]
				{
					"Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt`,nRates from  tblSaleoutputDetails where ncodeNo= ",
					clsCommon.vCodeNo,
					" and nFinYear =",
					clsCommon.nFyear,
					" and ",
					vWhy,
					" and nRates <>5 and nRates <> 12.5 and nRates <> 4 and nRates <> 8 Group By nRates "
				}), "tblSaleoutputDetails");
			}
			else if (vItemPer != "")
			{
				dataTable = clsDBConnection.Execute(string.Concat(new object[]
				{
					"Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt`,nRates from  tblSaleoutputDetails where ncodeNo= ",
					clsCommon.vCodeNo,
					" and nFinYear =",
					clsCommon.nFyear,
					" and ",
					vWhy,
					" and nRates <>5 and nRates <> 12.5 and nRates <> 4 and nRates <> 8 and nRates <> ",
					vItemPer,
					" Group By nRates  "
				}), "tblSaleoutputDetails");
			}
			else if (vOtherItemPer != "")
			{
				dataTable = clsDBConnection.Execute(string.Concat(new object[]
				{
					"Select IIF(ISNULL(SUM(nSalesAmt)),0,SUM(nSalesAmt)) as  `nSalesAmt`,nRates from  tblSaleoutputDetails where ncodeNo= ",
					clsCommon.vCodeNo,
					" and nFinYear =",
					clsCommon.nFyear,
					" and ",
					vWhy,
					" and nRates <>5 and nRates <> 12.5 and nRates <> 4 and nRates <> 8 and nRates <> ",
					vOtherItemPer,
					"  Group By nRates "
				}), "tblSaleoutputDetails");
			}
			// Whatever rate this query returns replaces vOtherItemPer, and its amount is added to
			// dTotItem.
			if (dataTable.Rows.Count > 0)
			{
				vOtherItemPer = dataTable.Rows[0]["nRates"].ToString();
				dTotItem = Convert.ToDouble(dTotItem) + Convert.ToDouble(dataTable.Rows[0]["nSalesAmt"].ToString());
			}
			// The works-contract filter is chosen by the same tests as the sale-output filter
			// above.
			if (vOtherItemPer == "" && vItemPer == "")
			{
				dataTable = clsDBConnection.Execute(string.Concat(new object[]
				{
					"Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  `nAmount`,nRate from  tblOnGoingDtl where ncodeNo= ",
					clsCommon.vCodeNo,
					" and nFinYear =",
					clsCommon.nFyear,
					" and ",
					vWhy,
					" and nRate<>5 and nRate <> 12.5 and nRate <> 4 and nRate <> 8  Group By nRate"
				}), "tblOnGoingDtl");
			}
			else if (vItemPer != "")
			{
				dataTable = clsDBConnection.Execute(string.Concat(new object[]
				{
					"Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  `nAmount`,nRate from  tblOnGoingDtl where ncodeNo= ",
					clsCommon.vCodeNo,
					" and nFinYear =",
					clsCommon.nFyear,
					" and ",
					vWhy,
					" and nRate<>5 and nRate <> 12.5 and nRate <> 4 and nRate <> 8  and nRate <>",
					vItemPer,
					" Group By nRate "
				}), "tblOnGoingDtl");
			}
			else if (vOtherItemPer != "")
			{
				dataTable = clsDBConnection.Execute(string.Concat(new object[]
				{
					"Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  `nAmount`,nRate from  tblOnGoingDtl where ncodeNo= ",
					clsCommon.vCodeNo,
					" and nFinYear =",
					clsCommon.nFyear,
					" and ",
					vWhy,
					" and nRate<>5 and nRate <> 12.5 and nRate <> 4 and nRate <> 8  and nRate <>",
					vOtherItemPer,
					" Group By nRate "
				}), "tblOnGoingDtl");
			}
			if (dataTable.Rows.Count > 0)
			{
				vOtherItemPer = dataTable.Rows[0]["nRate"].ToString();
				dTotItem = Convert.ToDouble(dTotItem) + Convert.ToDouble(dataTable.Rows[0]["nAmount"].ToString());
			}
			// Row 86 is written only when some source produced a second rate. Otherwise it keeps
			// what the template holds.
			if (vOtherItemPer != "")
			{
				worksheet.Cells[86, 6] = Convert.ToDouble(vOtherItemPer) / 100.0;
				worksheet.Cells[86, 10] = Convert.ToDouble(dTotItem);
			}
			// MessageBox.Show blocks until the user closes it, so the message appears before
			// SaveCopyAs writes the file.
			MessageBox.Show(vFileName + " File Saved Successfully....", "Sample Tax Software Ltd.");
			// SaveCopyAs writes the filled workbook to vFileName, and the open workbook itself is
			// not renamed or saved.
			workbook.SaveCopyAs(vFileName);
			// Closes without saving, since the filled copy has already been written to vFileName
			// by SaveCopyAs.
			workbook.Close(false, vFileName, Type.Missing);
			// Each reference is set to null after its object is closed or quit, so this method no
			// longer holds it.
			workbook = null;
			// Closes any workbooks still open in this Excel instance before it is quit.
			applicationClass.Workbooks.Close();
			worksheet = null;
			// Ends the Excel instance started by this method.
			applicationClass.Quit();
			applicationClass = null;
			// Starting the saved file opens it with the program associated with its extension.
			System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = vFileName;
			// Process.Start opens vFileName with the program associated with its extension. If it
			// throws, the catch block runs after Excel has been quit, with applicationClass and
			// workbook both already null.
			process.Start();
			}
			catch
			{
				// A failure closes the workbook and Excel before the error is passed on.
				clsCommon.DisposeExcelInstance(applicationClass, workbook);
				// A bare throw passes the original exception and its stack trace on to the caller.
				throw;
			}
		}
	}
}
