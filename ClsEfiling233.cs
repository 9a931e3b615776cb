/*
 * Builds a filled copy of the FORM-233 Excel template for the client, financial year, period and
 * return held in clsCommon's static values, runs the workbook's own macro, and saves the result to
 * the path it is given. The work proceeds in sections. Each section clears the shared vDataSet,
 * merges one query result under a table name, reads Rows[0] or loops over a few rows, and writes
 * values into fixed row and column positions of the template's second sheet. Computed totals come
 * from ClsCalc, ClsVAT, ClsNetTaxTurn and a clsCommon instance, and are mixed with raw table
 * columns. When nPeriodID is 19 to 21, many queries switch from the single period's rows to sums
 * over the year's other periods. Order matters: the row-23 activity captions must be written
 * before they are read back, every cell before the macro runs, and SaveCopyAs before the workbook
 * is closed.
 */
using System;
using System.Data;
using System.Reflection;
using Microsoft.Office.Interop.Excel;

namespace ValraNex
{
    /// <summary>
    /// Holds a single entry point that produces the filled workbook. The class keeps no fields, so
    /// all state lives in the method's locals and in the static values on clsCommon.
    /// </summary>
    class ClsEfiling233
    {
        /// <summary>
        /// vFileName is the full path the filled copy is written to; the template itself is never
        /// saved. clsCommon.vCodeNo, nFyear, nPeriodID and nReturnId feed the queries, so they must
        /// be set before the call. An exception raised before SaveCopyAs leaves nothing saved to
        /// vFileName.
        /// </summary>
        public void Efiling233(string vFileName)
        {
            // Shows the shared progress display while the sheet is filled. It is stopped further
            // down, once every cell has been written and just before the workbook macro runs.
            clsProgress.startProgress();
            // One connection helper serves every query in the method. setDataSet results are
            // merged into vDataSet and read back by the table name passed in the same call, so the
            // two names must match. Execute returns a DataTable that is used directly, and
            // ExecuteResult returns a single value as a string.
            clsDBConnection vDBConnection = new clsDBConnection();
            // Supplies calculated sales and purchase totals. A second ClsCalc instance, claclvat,
            // is created further down and also supplies some of the same figures, such as
            // SalesGoodsReturn and CompSalesVATCollected.
            ClsCalc vClsCalc = new ClsCalc();
            // Supplies the VAT-side totals: vatPay, the tax-free and branch goods-return details,
            // the inter-state return figures, and the challan, RAO and late-fee amounts written
            // near the end of the sheet.
            ClsVAT vClsVAT = new ClsVAT();
            // This instance is used only for CalOfAdsutmentTowardsCST in row 151. Every other
            // clsCommon member used here is static.
            clsCommon vClsCommon = new clsCommon();
            // One DataSet serves as scratch space for every section. Merge adds to any rows
            // already held under the same table name, so sections call Clear before merging;
            // otherwise Rows[0] could still be an older row.
            DataSet vDataSet = new DataSet();
            // Starts a separate Excel instance through COM interop. The workbook, the macro and
            // the save all run inside it. It is quit at the end, and DisposeExcelInstance is
            // called on both the normal and the failure path.
            Microsoft.Office.Interop.Excel.Application ExcelApp = new ApplicationClass();
            // This object is replaced by the template's second sheet as soon as the workbook
            // opens, and every cell write goes through that sheet.
            Microsoft.Office.Interop.Excel.Worksheet vworksheet2 = new WorksheetClass();
            // Workbooks.Add opens the template as a new, unsaved workbook, so the .xls under
            // ExlFile is never changed.
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            // Everything from opening the template to quitting Excel runs inside this try. A
            // failing query, conversion or Excel call therefore still reaches the cleanup in the
            // catch block.
            try
            {
            // The template is looked up in the ExlFile folder beside the running program. If the
            // file is missing or cannot be opened, Workbooks.Add throws and the catch block runs
            // before the exception is rethrown.
            workbook = ExcelApp.Workbooks.Add(System.Windows.Forms.Application.StartupPath.ToString() + "\\ExlFile\\FORM-233.xls");
            // Every value below goes into the second sheet of the new workbook, addressed by fixed
            // row and column numbers, so those numbers must follow the template's layout.
            vworksheet2 = (Microsoft.Office.Interop.Excel.Worksheet)ExcelApp.Worksheets[(2)];

            // Client details are keyed only by the client code, with no year or period filter, and
            // only the first returned row is read.
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            // With no client row, the header and signatory cells keep whatever the template holds,
            // and filling continues with the period data.
            if (vDataSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Column 7 is taken by position, not by name. A change in the table's column order
                // therefore changes what lands in row 4, column 8.
                vworksheet2.Cells[(4), (8)] = vDataSet.Tables["tblClientMaster"].Rows[0][7].ToString();
                // Column 5 of the client row holds 0 for "No"; any other value, empty included,
                // gives "Yes".
                if (vDataSet.Tables["tblClientMaster"].Rows[0][5].ToString() == "0")
                {
                    vworksheet2.Cells[(4), (24)] = "No";
                }
                else
                    vworksheet2.Cells[(4), (24)] = "Yes";

                // Named columns fill the sales location, contact and signatory cells. A null
                // column writes an empty string, because DBNull.ToString() returns an empty
                // string.
                vworksheet2.Cells[11, 14] = vDataSet.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString();
                vworksheet2.Cells[11, 24] = vDataSet.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString();
                vworksheet2.Cells[193, 10] = vDataSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString();
                vworksheet2.Cells[193, 25] = vDataSet.Tables["tblClientMaster"].Rows[0]["cAuthRemarks"].ToString();
                vworksheet2.Cells[194, 10] = vDataSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString();
                vworksheet2.Cells[194, 25] = vDataSet.Tables["tblClientMaster"].Rows[0]["cMobNo"].ToString();
                vworksheet2.Cells[195, 10] = vDataSet.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString();
                vworksheet2.Cells[12, 24] = vDataSet.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString();
                vworksheet2.Cells[192, 25] = vDataSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString();
            }
            // Clear removes the rows but keeps the table definitions. Each later Merge therefore
            // refills a table by name, and Rows.Count reflects only what was merged since the last
            // Clear.
            vDataSet.Clear();
            

            // The period row is selected by all four keys: client code, financial year, period and
            // return. If none matches, the return-type, first and last return, activity and audit
            // cells keep the template's content.
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));
            if (vDataSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {

                // nReturnType 0 to 4 selects the return-type caption. Any other value leaves the
                // cell as it is in the template.
                if (vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                {
                    vworksheet2.Cells[14, 16] = "Original";
                }
                else if (vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1")
                {
                    vworksheet2.Cells[14, 16] = "Revised_under_s_20(4)(a)";
                }
                else if (vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                {
                    vworksheet2.Cells[14, 16] = "Fresh";
                }
                else if (vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "3")
                {
                    vworksheet2.Cells[14, 16] = "Revised_under_s_20(4)(b)";
                }
                else if (vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "4")
                {
                    vworksheet2.Cells[14, 16] = "Revised_under_s_20(4)(c)";
                }

                // These flags go through Convert.ToInt32, so a null or non-numeric value throws
                // instead of counting as "No".
                if (Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                {
                    vworksheet2.Cells[14, 29] = "Yes";
                }
                else
                    vworksheet2.Cells[14, 29] = "No";

                if (Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                {
                    vworksheet2.Cells[16, 29] = "Yes";
                }
                else
                    vworksheet2.Cells[16, 29] = "No";

                // The six activity flags write their captions into row 23, in columns 5, 10, 14,
                // 18, 22 and 26, only when the flag is 1; otherwise the template's cell stays.
                // Only the captions in columns 14, 18, 22 and 26 are read back later, to choose
                // which sale-output sections to fill.
                if (Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nWorkContract"].ToString()) == 1)
                {
                    vworksheet2.Cells[23, 5] = "Execution of works contracts  including  works contract under composition option  ";

                }
                if (Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nLeasingActivity"].ToString()) == 1)
                {

                    vworksheet2.Cells[23, 10] = "Leasing business";
                }
                if (Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nRetailer"].ToString()) == 1)
                {

                    vworksheet2.Cells[23, 14] = "Retailer";
                }
                if (Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nRestaurent"].ToString()) == 1)
                {

                    vworksheet2.Cells[23, 18] = "Restaurant Club Caterer etc.";
                }
                if (Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nBaker"].ToString()) == 1)
                {

                    vworksheet2.Cells[23, 22] = "Baker";
                }

                if (Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nSecondHand"].ToString()) == 1)
                {

                    vworksheet2.Cells[23, 26] = "Second hand motor vehicles dealer";
                }
                // Note the mapping here: 0 means "Yes" and 1 means "No". Any other value blanks
                // the cell.
                if (vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nEligiableAudit"].ToString() == "0")
                    vworksheet2.Cells[7, 28] = "Yes";
                else if (vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nEligiableAudit"].ToString() == "1")
                    vworksheet2.Cells[7, 28] = "No";
                else
                    vworksheet2.Cells[7, 28] = "";
            }


            // Periods 19 to 21 are the annual ones (see the Monthly/Quarterly/Six-monthly/Annual
            // mapping below). An annual return always ends on day 31 of month 03 of the following
            // year, so the end date is fixed rather than read from EndDate().
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {

                // StartDate() is sliced as ddMMyyyy: characters 0-1 are the day, 2-3 the month and
                // 6-7 the last two digits of the year. A string in any other layout puts the wrong
                // pieces in these cells.
                vworksheet2.Cells[19, 14] = clsCommon.StartDate().Substring(0, 2);
                vworksheet2.Cells[19, 16] = clsCommon.StartDate().Substring(2, 2);
                vworksheet2.Cells[19, 18] = clsCommon.StartDate().Substring(6, 2);
                vworksheet2.Cells[19, 24] = "31";
                vworksheet2.Cells[19, 26] = "03";
                // Takes nFyear plus one and keeps its last two characters, so a four-digit year
                // gives the two-digit year the form expects.
                vworksheet2.Cells[19, 28] = Convert.ToString(clsCommon.nFyear + 1).Substring(2, 2);
            }
            else
            {
                // Non-annual periods take both ends from clsCommon and slice EndDate() at the same
                // positions as StartDate(). Substring(6, 2) needs at least eight characters, so a
                // shorter date string throws here.
                vworksheet2.Cells[19, 14] = clsCommon.StartDate().Substring(0, 2);
                vworksheet2.Cells[19, 16] = clsCommon.StartDate().Substring(2, 2);
                vworksheet2.Cells[19, 18] = clsCommon.StartDate().Substring(6, 2);
                vworksheet2.Cells[19, 24] = clsCommon.EndDate().Substring(0, 2);
                vworksheet2.Cells[19, 26] = clsCommon.EndDate().Substring(2, 2);
                vworksheet2.Cells[19, 28] = clsCommon.EndDate().Substring(6, 2);


            }
            // Today's date fills the signature date cells as day, month and two-digit year.
            DateTime dt = Convert.ToDateTime(System.DateTime.Now);

            // Produces a six-character ddMMyy string, which is then split into three two-character
            // pieces.
            string cdate = dt.Date.ToString("dd") + dt.Date.ToString("MM") + dt.Date.ToString("yy");

            // cdate is always six characters, because dd, MM and yy each format to two digits.
            // This block therefore always runs, and all three substrings stay in range.
            if (cdate != "")
            {
                vworksheet2.Cells[192, 11] = cdate.Substring(0, 2);
                vworksheet2.Cells[192, 16] = cdate.Substring(2, 2);
                vworksheet2.Cells[192, 21] = cdate.Substring(4, 2);
            }
            // Clears the period row read above, so the next merge under the same table name leaves
            // only the fresh row at Rows[0].
            vDataSet.Clear();

            // The same period row is read again only to fill in the periodicity text. Periods 1-12
            // are monthly, 13-16 quarterly, 17-18 six-monthly and 19-21 annual. Any other value
            // leaves the cell untouched.
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));
            if (vDataSet.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                // The query filters on nPeriod equal to nPeriodID, so the value tested here
                // matches clsCommon.nPeriodID. The annual range 19 to 21 thus agrees with the
                // nPeriodID test used for the dates above and the queries below. A null or
                // non-numeric nPeriod makes Convert.ToInt32 throw.
                if (Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                {

                    vworksheet2.Cells[16, 16] = "Monthly";

                }
                if (Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                {

                    vworksheet2.Cells[16, 16] = "Quarterly";

                }
                if (Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                {

                    vworksheet2.Cells[16, 16] = "Six-monthly";
                }
                if (Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) > 18 && Convert.ToInt32(vDataSet.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) < 22)
                {

                    vworksheet2.Cells[16, 16] = "Annual";

                }
            }
            // Scratch strings for reformatting the payment dates. Both the challan loop and the
            // RAO loop use them and reset them at the start of each pass.
            string cDate = "", cData = "";
            vDataSet.Clear();


            // At most 12 VAT challans, in entry order, fill rows 167 to 178. The IIF chain
            // replaces some stored bank spellings with the names the form accepts; any name not
            // listed passes through unchanged.
            vDataSet.Merge(vDBConnection.setDataSet("Select Top 12 cChallanNo,nAmtDeposited,nIntAmount,nLateFees,cDateofPayment,cNameofBranch,iif(cNameofBank='Alhabad Bank','Allahabad Bank', iif(cNameofBank='Bank Of Maharastra','Bank of Maharashtra' ,iif(cNameofBank='I D B I Bank','I D B I',iif(cNameofBank='Panjab National Bank','Punjab National Bank',iif(cNameofBank='State Bank Of Bikaneer & Jaipur','State Bank of Bikaner&Jaipur',iif(cNameofBank='State Bank Of Hydarabad','State Bank of Hyderabad',iif(cNameofBank='State Bank Of patiyala','State Bank of Patiala',iif(cNameofBank='State Bank Of Chourasta','State Bank of Saurashtra',iif(cNameofBank='State Bank Of Travankur','State Bank of Travancore',iif(cNameofBank='Sendicate Bank','Syndicate Bank',iif(cNameofBank='United Comartial Bank','United Commercial Bank' ,  cNameofBank))))))))))) as `NameofBank` from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='VAT'  order by nID", "tblVATTaxChallanDtl"));

            // The loop runs once per returned challan, so the SQL TOP 12 is what keeps the writes
            // within rows 167 to 178. With no challans, nothing in that block is written.
            for (int i = 0; i < vDataSet.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
            {
                cDate = ""; cData = "";
                // Column 2 takes the challan number text as stored.
                vworksheet2.Cells[167 + (i), 2] = vDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["cChallanNo"].ToString();
                // Each row's amount is deposit plus interest plus late fee. For example, 10000 +
                // 150 + 1000 gives 11150.
                vworksheet2.Cells[167 + (i), 7] = (Program.val((vDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"]).ToString()) + Program.val((vDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"]).ToString()) + Program.val((vDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nLateFees"]).ToString()));

                // The payment date is expected as dd/MM/yyyy-style text. Characters 0-4 (dd/MM)
                // are joined to characters 8-9, giving a dd/MM/yy value. A string shorter than 10
                // characters throws.
                cDate = vDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["cDateofPayment"].ToString();
                cData = cDate.Substring(8, 2);
                cDate = cDate.Substring(0, 5) + "/" + cData;
                vworksheet2.Cells[167 + (i), 15] = cDate;
                // NameofBank is the alias produced by the IIF chain in the query. This cell
                // therefore receives the replaced bank name, or the stored name when it is not in
                // the list.
                vworksheet2.Cells[167 + (i), 20] = vDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["NameofBank"].ToString();
                vworksheet2.Cells[167 + (i), 25] = vDataSet.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBranch"].ToString();
            }

            // Clears the challan rows before the RAO section reuses vDataSet.
            vDataSet.Clear();


            // At most five RAO adjustments fill rows 182 to 186, with the same date slicing as the
            // challans.
            vDataSet.Merge(vDBConnection.setDataSet("Select Top 5 cRAONo,nAmtAdj ,cDateofPaymentRAO  from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'  order by nID", "tblVATTaxRAODetails"));

            // Each RAO row is written from row 182 onward, one per returned row; TOP 5 keeps the
            // last row at 186.
            for (int i = 0; i < vDataSet.Tables["tblVATTaxRAODetails"].Rows.Count; i++)
            {
                cDate = ""; cData = "";
                vworksheet2.Cells[182 + (i), 2] = vDataSet.Tables["tblVATTaxRAODetails"].Rows[i]["cRAONo"].ToString();
                // The adjustment amount is parsed from its text form. A null amount has empty
                // text, so it throws a FormatException.
                vworksheet2.Cells[182 + (i), 11] = Convert.ToDouble(vDataSet.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());


                cDate = vDataSet.Tables["tblVATTaxRAODetails"].Rows[i]["cDateofPaymentRAO"].ToString();
                // Unlike the challan loop, a date shorter than ten characters is written unchanged
                // instead of throwing, and an empty date writes an empty cell.
                if (cDate.Length >= 10)
                {
                    cData = cDate.Substring(8, 2);
                    cDate = cDate.Substring(0, 5) + "/" + cData;
                }
                vworksheet2.Cells[182 + (i), 21] = cDate;

            }

            // A second calculator instance. It supplies the goods-return tax for row 28, the
            // collected VAT for row 34, and the inter-state sale total and net turnover with tax
            // included.
            ClsCalc claclvat = new ClsCalc();

            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblSalesPurchases"));

            double cInsideSalesTax = 0, cInterSalesTax = 0;
            // IIF(ISNULL(SUM...)) makes a missing total read as 0, so the Convert below does not
            // fail on an empty sum.
            vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn)) as TaxSum from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nTaxIncluded =0", "tblSalesWithinInvoice"));
            if (vDataSet.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                cInsideSalesTax = Convert.ToDouble(vDataSet.Tables["tblSalesWithinInvoice"].Rows[0]["TaxSum"].ToString());

            }
            double cSalesGoodsReturnTax = 0;
            // The goods-return tax is computed once here and reused in the row 28 deduction
            // figure.
            cSalesGoodsReturnTax = Convert.ToDouble(claclvat.SalesGoodsReturn());
            double csaleTaxIncluded = 0;

            vDataSet.Clear();
            vDataSet.Merge(vDBConnection.setDataSet("Select nAmtSalesTax from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblInputTaxCredit"));
            if (vDataSet.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                csaleTaxIncluded = Convert.ToDouble(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());

            }
            // The collected VAT from the calculator becomes the first term of row 34.
            cInterSalesTax = Convert.ToDouble(claclvat.CompSalesVATCollected());

            var vstateSaleTotVal = claclvat.InterStateSaleTotal();

            var vSaleNetTaxTO = claclvat.NetturnSalesAgTaxInc();


            // This read supplies the four period figures used later in rows 35, 42, 43 and 44. The
            // Clear before the credit query emptied this table, so Rows[0] is this period's row.
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblSalesPurchases"));


            double vBCTransfer = 0;
            double vCntSaleOnWorkCharge = 0;
            double vCntSaleOnOthCharge = 0;
            double vExmptTurnOverSales = 0;

            // Each value is parsed from its text form, so a null column (empty text) throws a
            // FormatException. With no period row, all four stay 0.
            if (vDataSet.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                vBCTransfer = Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString());
                vCntSaleOnWorkCharge = Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString());
                vCntSaleOnOthCharge = Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString());
                vExmptTurnOverSales = Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString());
            }
            double cTotTurnvatPay = 0;
            // Total turnover starts from the calculator's sales totals. The block below then adds
            // branch transfers, tax-free sales, job-work charges, other allowed charges and exempt
            // turnover when the period row exists.
            cTotTurnvatPay = Convert.ToDouble(vClsCalc.SalesGoodsReturn()) + Convert.ToDouble(vClsCalc.NetturnSalesAgTaxInc()) + Convert.ToDouble(vClsCalc.InterStateSaleTotal()) + Convert.ToDouble(vClsCalc.TaxableInterStateTot());

            vDataSet.Clear();

            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblSalesPurchases"));
            if (vDataSet.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                // When the period row exists, six terms are added to the calculator total. For
                // example, a calculator total of 100000 plus branch transfers of 20000, tax-free
                // sales of 5000, job-work charges of 3000, other allowed charges of 2000 and
                // exempt turnover of 10000 gives 140000.
                cTotTurnvatPay = Convert.ToDouble(Convert.ToDouble(cTotTurnvatPay) + Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(vClsVAT.vTaxFreeDetail("Sale")) + Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) + Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()));
            }
            double vTaxPayableSales = 0;
            vDataSet.Merge(vDBConnection.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = "
                + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
            if (vDataSet.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                vTaxPayableSales = Convert.ToDouble(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);
            }
            vTaxPayableSales = Convert.ToDouble(vTaxPayableSales) + Convert.ToDouble(Convert.ToDouble(vClsCalc.CompSalesTaxIncluded()));
            // Clears the tables read above before the branch output-tax query.
            vDataSet.Clear();
            double CTaxBranch = 0;
            // The annual test used throughout covers nPeriodID 19 to 21 inclusive, written as
            // greater than 18 and less than 22.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // For annual periods this query and the others that use "nPeriod <>" sum every
                // other period of the same financial year and return, which leaves out the annual
                // row itself. Other periods match only their own rows.
                vDataSet.Merge(vDBConnection.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails "
                    + " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> "
                    + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails "
                    + " where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = "
                    + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            }
            // The IIF(ISNULL(SUM)) aggregate returns one row even when nothing matches, and that
            // row reads 0. Its column has no alias, so it is read by position 0.
            if (vDataSet.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                // Branch output tax read here is subtracted from both the gross turnover in row 27
                // and the tax-collected figure in row 34.
                CTaxBranch = Convert.ToDouble(vDataSet.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }

            // Row 27 is the gross total: turnover, collected VAT and CST, VAT payable, and
            // tax-free and branch goods returns, less branch output tax.
            vworksheet2.Cells[27, 22] = (Convert.ToDouble(cTotTurnvatPay) + Convert.ToDouble(vClsCalc.CompSalesVATCollected()) + Convert.ToDouble(vClsCalc.CSTCollectedInterState()) + Convert.ToDouble(vClsVAT.vatPay()) + Convert.ToDouble(vClsVAT.vTaxFreeGoodsDetail("Sale")) + Convert.ToDouble(vClsVAT.vBranchConGoodsRetDetail("Sale")) - Convert.ToDouble(CTaxBranch));

            // Row 28 is the deduction figure: the goods-return tax plus tax-free and branch goods
            // returns. Both of the last two also appear in row 27.
            vworksheet2.Cells[28, 22] = (Convert.ToDouble(cSalesGoodsReturnTax) + Convert.ToDouble(vClsVAT.vTaxFreeGoodsDetail("Sale")) + Convert.ToDouble(vClsVAT.vBranchConGoodsRetDetail("Sale")));
            // ClsNetTaxTurn provides the five turnover figures. Each is called once and stored,
            // then written to rows 30, 31, 32, 39 and 40.
            ClsNetTaxTurn vCalcTaxTurn = new ClsNetTaxTurn();
            double vTotalTurnOverSales = 0, vTotalTurnOverSalesWork = 0, vTotalTurnOverSalesLease = 0, vTotalTurnOverSalesleasCSA = 0, vTotalTurnOverSalesleasCSAE = 0;
            vTotalTurnOverSales = vCalcTaxTurn.CompTurnOver();
            vTotalTurnOverSalesWork = vCalcTaxTurn.CompTurnSaleOnWork();
            vTotalTurnOverSalesLease = vCalcTaxTurn.CompTurnSaleOnLease();
            vTotalTurnOverSalesleasCSA = vCalcTaxTurn.CompTurnSaleSubLeaseWork();
            vTotalTurnOverSalesleasCSAE = vCalcTaxTurn.CompTurnSaleSubLeaseWorkExce();



            // Row 30 takes the computed total turnover as it stands, with no deductions.
            vworksheet2.Cells[30, 22] = Convert.ToDouble(vTotalTurnOverSales);
            // cLessTurnoverExeAl receives nLessSubContract, and cLessSubContractAndNonTaxable
            // receives nLessNonTaxable. Both are only subtracted, so which variable holds which
            // value does not change rows 31 and 32.
            double cLessSubContractAndNonTaxable = 0;
            double cLessTurnoverExeAl = 0;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // The annual query sums the deductions across the other periods. The periodic
                // query reads its single row with SELECT *, and only the first row is used.
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(Sum(nLessSubContract)),0,Sum(nLessSubContract)) as nLessSubContract, IIF(ISNULL(Sum(nLessNonTaxable)),0,Sum(nLessNonTaxable)) as nLessNonTaxable from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature = 'Work'", "tblOnGoing"));
            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select * from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature = 'Work'", "tblOnGoing"));

            }
            // The annual query always yields one row of sums. The periodic query may find none;
            // then both deductions stay 0 and row 31 equals the gross work turnover.
            if (vDataSet.Tables["tblOnGoing"].Rows.Count > 0)
            {
                cLessTurnoverExeAl = Convert.ToDouble(vDataSet.Tables["tblOnGoing"].Rows[0]["nLessSubContract"]);
                cLessSubContractAndNonTaxable = Convert.ToDouble(vDataSet.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"]);
            }
            // Net works-contract turnover is gross work turnover minus the subcontract and
            // non-taxable deductions. For example, 500000 - 40000 - 10000 gives 450000.
            vworksheet2.Cells[31, 22] = (Convert.ToDouble(vTotalTurnOverSalesWork) - Convert.ToDouble(cLessTurnoverExeAl) - Convert.ToDouble(cLessSubContractAndNonTaxable));
            // This Clear is required: the lease query merges into the same tblOnGoing name, and
            // without it Rows[0] would still be the work row.
            vDataSet.Clear();
            // Both deductions are reset so that a missing lease row cannot carry over the work
            // values.
            cLessTurnoverExeAl = 0;
            cLessSubContractAndNonTaxable = 0;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(Sum(nLessSubContract)),0,Sum(nLessSubContract)) as nLessSubContract, IIF(ISNULL(Sum(nLessNonTaxable)),0,Sum(nLessNonTaxable)) as nLessNonTaxable from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature = 'Lease'", "tblOnGoing"));
            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select * from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature = 'Lease'", "tblOnGoing"));
            }
            if (vDataSet.Tables["tblOnGoing"].Rows.Count > 0)
            {
                cLessTurnoverExeAl = Convert.ToDouble(vDataSet.Tables["tblOnGoing"].Rows[0]["nLessSubContract"]);
                cLessSubContractAndNonTaxable = Convert.ToDouble(vDataSet.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"]);
            }
            // Net lease turnover uses the same subtraction as row 31.
            vworksheet2.Cells[32, 22] = (Convert.ToDouble(vTotalTurnOverSalesLease) - Convert.ToDouble(cLessTurnoverExeAl) - Convert.ToDouble(cLessSubContractAndNonTaxable));
            // Row 34 is collected VAT plus VAT payable, less branch output tax. For example, 18000
            // + 2000 - 500 gives 19500.
            vworksheet2.Cells[34, 22] = Convert.ToDouble(cInterSalesTax) + Convert.ToDouble(vClsVAT.vatPay()) - Convert.ToDouble(CTaxBranch);

            // Row 35 uses the branch transfers from the current period's row only, even for annual
            // returns, because vBCTransfer came from the single-period query.
            vworksheet2.Cells[35, 22] = Convert.ToDouble(vBCTransfer);
            // Row 36 adds the calculator's inter-state sale total, CST collected and taxable
            // inter-state total.
            vworksheet2.Cells[36, 22] = Convert.ToDouble(vClsCalc.InterStateSaleTotal()) + Convert.ToDouble(vClsCalc.CSTCollectedInterState()) + Convert.ToDouble(vClsCalc.TaxableInterStateTot());

            // cSaleExTurnovr goes to row 37 in column 16. cPurExpTur is kept for the row 93
            // purchase total.
            double cSaleExTurnovr = 0, cPurExpTur = 0;
            vDataSet.Clear();
            // For annual returns these two turnover columns are summed over the year's other
            // periods; otherwise the single period row is read.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                vDataSet.Merge(vDBConnection.setDataSet("SELECT Sum(nSalesExTurnover) as nSalesExTurnover,sum(nPurExportTurnoverH) as nPurExportTurnoverH from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));
            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("SELECT nSalesExTurnover,nPurExportTurnoverH from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));
            }
            if (vDataSet.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                cSaleExTurnovr = Convert.ToDouble(vDataSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesExTurnover"]);
                cPurExpTur = Program.val(vDataSet.Tables["tblInterStateTurnover"].Rows[0]["nPurExportTurnoverH"].ToString());
            }
            // Rows 37 and 38 use column 16, not the column 22 used for most turnover figures.
            vworksheet2.Cells[37, 16] = Convert.ToDouble(cSaleExTurnovr);
            // sales direct imported goods

            double cSalesDirectImport = 0;
            // Clears the previous tblInterStateTurnover result, so Rows[0] below is the
            // direct-import row and not the exports row read just before.
            vDataSet.Clear();
            // Direct-import sales are always taken from the current period only, even for annual
            // returns.
            vDataSet.Merge(vDBConnection.setDataSet("SELECT nSalesDirectImport from tblInterStateTurnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateTurnover"));
            if (vDataSet.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                cSalesDirectImport = Convert.ToDouble(vDataSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesDirectImport"]);
            }
            vworksheet2.Cells[38, 16] = Convert.ToDouble(cSalesDirectImport);
            // Rows 39 and 40 take the two sub-lease turnovers from ClsNetTaxTurn, with the Exce
            // variant first.
            vworksheet2.Cells[39, 22] = Convert.ToDouble(vTotalTurnOverSalesleasCSAE);

            vworksheet2.Cells[40, 22] = Convert.ToDouble(vTotalTurnOverSalesleasCSA);

            // Row 41 calls vTaxFreeDetail("Sale") again. The same figure is also part of the
            // turnover sum in cTotTurnvatPay.
            vworksheet2.Cells[41, 22] = Convert.ToDouble(vClsVAT.vTaxFreeDetail("Sale"));

            // Rows 42 to 44 reuse the exempt turnover, job-work charges and other allowed charges
            // read from the period row earlier. With no period row they are 0.
            vworksheet2.Cells[42, 22] = Convert.ToDouble(vExmptTurnOverSales);

            vworksheet2.Cells[43, 22] = Convert.ToDouble(vCntSaleOnWorkCharge);
            vworksheet2.Cells[44, 22] = Convert.ToDouble(vCntSaleOnOthCharge);
            // to check for which return form this data to be fetched...
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Annual returns sum each sale-output column across the other periods, with nulls
                // turned to 0.
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(Sum(nTotalTurnoverRet)),0,Sum(nTotalTurnoverRet)) as nTotalTurnoverRet,IIF(ISNULL(Sum(nLessSalesRet)),0,Sum(nLessSalesRet)) as nLessSalesRet,IIF(ISNULL(Sum(nLessAllowableRet)),0,Sum(nLessAllowableRet)) as nLessAllowableRet,IIF(ISNULL(Sum(nTotalTrunoverRest)),0,Sum(nTotalTrunoverRest)) as nTotalTrunoverRest,IIF(ISNULL(Sum(nTotalTrunoverBaker)),0,Sum(nTotalTrunoverBaker)) as nTotalTrunoverBaker,IIF(ISNULL(Sum(nTotalTrunoverSHV)),0,Sum(nTotalTrunoverSHV)) as nTotalTrunoverSHV,IIF(ISNULL(Sum(nLessSalesSHV)),0,Sum(nLessSalesSHV)) as nLessSalesSHV from tblSaleoutput where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblSaleoutput"));

            }
            else
            {
                // Periodic returns read their own period's sale-output row with SELECT *. Its
                // column names match the aliases of the annual query, so the same lookups work on
                // both branches.
                vDataSet.Merge(vDBConnection.setDataSet("Select * from tblSaleoutput where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblSaleoutput"));

            }
            // With no sale-output row, rows 51 to 61 keep their template values whatever the
            // activity flags say.
            if (vDataSet.Tables["tblSaleoutput"].Rows.Count > 0)
            {
                // The activity captions written into row 23 earlier are read back here to decide
                // which sections to fill, so those writes must come first and their text must
                // match these literals exactly. String.Concat turns an empty cell's null Value2
                // into an empty string, so an unset flag simply fails the comparison.
                if ("Retailer" == String.Concat(((Microsoft.Office.Interop.Excel.Range)vworksheet2.Cells[23, 14]).Value2))
                {
                    // A retailer fills three cells: total turnover in row 51, less sales returns
                    // in row 52 and less allowable deductions in row 53.
                    vworksheet2.Cells[51, 22] = Convert.ToDouble(vDataSet.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString());

                    vworksheet2.Cells[52, 22] = Convert.ToDouble(vDataSet.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString());

                    vworksheet2.Cells[53, 22] = Convert.ToDouble(vDataSet.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString());
                }

                if ("Restaurant Club Caterer etc." == String.Concat(((Microsoft.Office.Interop.Excel.Range)vworksheet2.Cells[23, 18]).Value2))
                {
                    // Restaurant and baker turnovers each fill a single cell, in rows 56 and 58.
                    vworksheet2.Cells[56, 22] = Convert.ToDouble(vDataSet.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString());
                }
                if ("Baker" == String.Concat(((Microsoft.Office.Interop.Excel.Range)vworksheet2.Cells[23, 22]).Value2))
                {
                    vworksheet2.Cells[58, 22] = Convert.ToDouble(vDataSet.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString());
                }
                if ("Second hand motor vehicles dealer" == String.Concat(((Microsoft.Office.Interop.Excel.Range)vworksheet2.Cells[23, 26]).Value2))
                {
                    // A second-hand vehicle dealer fills turnover in row 60 and its deduction in
                    // row 61.
                    vworksheet2.Cells[60, 22] = Convert.ToDouble(vDataSet.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString());
                    vworksheet2.Cells[61, 22] = Convert.ToDouble(vDataSet.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString());
                }
            }
            // Clears the sale-output rows and the lease deductions merged earlier, so the work
            // query below starts with tblOnGoing empty.
            vDataSet.Clear();
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(Sum(nLessTurnoverExe)),0,Sum(nLessTurnoverExe)) as nLessTurnoverExe,IIF(ISNULL(Sum(nLessDed6)),0,Sum(nLessDed6)) as nLessDed6,IIF(ISNULL(Sum(nDed6A)),0,Sum(nDed6A)) as nDed6A from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='Work'", "tblOnGoing"));
            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select * from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='Work'", "tblOnGoing"));
            }
            // Rows 68 to 70 take the three work deductions, and the same nLessTurnoverExe value
            // also goes into row 76.
            if (vDataSet.Tables["tblOnGoing"].Rows.Count > 0)
            {
                vworksheet2.Cells[68, 22] = Convert.ToDouble(vDataSet.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());
                vworksheet2.Cells[69, 22] = Convert.ToDouble(vDataSet.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString());
                vworksheet2.Cells[70, 22] = Convert.ToDouble(vDataSet.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString());
                // Row 76 is filled from the work row first. A lease row found below overwrites it,
                // so the lease value wins when both exist.
                vworksheet2.Cells[76, 22] = Convert.ToDouble(vDataSet.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());

            }
            vDataSet.Clear();

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(Sum(nLessTurnoverExe)),0,Sum(nLessTurnoverExe)) as nLessTurnoverExe from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='Lease'", "tblOnGoing"));
            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select * from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='Lease'", "tblOnGoing"));
            }
            // For annual returns the sum query always returns a row. Row 76 then always takes the
            // lease sum, 0 when there are no lease rows, and the work value placed there is
            // replaced.
            if (vDataSet.Tables["tblOnGoing"].Rows.Count > 0)
            {

                vworksheet2.Cells[76, 22] = Convert.ToDouble(vDataSet.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());
            }

            double vPurchaseGoodsUnRegDealer = 0, vPurchaseGoodsRegDealer = 0, vPurchaseBCTransfer = 0, vPurchaseTaxFreeTurnover = 0, vPurchaseOthAllowChrg = 0, vPurchaseExemptTurnover = 0;

            double vPurchaseBrTrans = 0, vPurchaseDirectImport = 0, vPurchaseHighSeas = 0, vPurchaseTaxInterState = 0, vPurchaseOthExmptTurnover = 0;
            double TotalTurnOverPurchaseBC = 0;

            if (vDataSet.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                vPurchaseGoodsUnRegDealer = Convert.ToInt32(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"].ToString());
                vPurchaseGoodsRegDealer = Convert.ToInt32(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"].ToString());
                vPurchaseBCTransfer = Convert.ToInt32(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"].ToString());
                vPurchaseTaxFreeTurnover = Convert.ToInt32(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"].ToString());
                vPurchaseOthAllowChrg = Convert.ToInt32(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"].ToString());
                vPurchaseExemptTurnover = Convert.ToInt32(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"].ToString());
            }

            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblInterStateTurnover"));

            if (vDataSet.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                vPurchaseBrTrans = Convert.ToInt32(vDataSet.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseBrTrans"].ToString());
                vPurchaseDirectImport = Convert.ToInt32(vDataSet.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseDirectImport"].ToString());
                vPurchaseHighSeas = Convert.ToInt32(vDataSet.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseHighSeas"].ToString());
                vPurchaseTaxInterState = Convert.ToInt32(vDataSet.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseTaxInterState"].ToString());
                vPurchaseOthExmptTurnover = Convert.ToInt32(vDataSet.Tables["tblInterStateTurnover"].Rows[0]["nPurchaseOthExmptTurnover"].ToString());
            }


            //----------------Purchase from  un regd net tax turnover Start---------
            System.Data.DataTable GetRate;

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Unregistered-dealer purchase returns are grouped by nTaxIncluded. Group 0 counts
                // the return amount alone, group 1 adds the tax on the return, and any other value
                // counts 0. The loop below adds up the groups, so if both 0 and 1 occur they are
                // summed.
                GetRate = vDBConnection.Execute("select iif(nTaxIncluded = 0 ,SUM(nPurReturn),(iif(nTaxIncluded = 1,SUM(nPurReturn+nTaxOnPurReturn),0)))    from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = "
                     + clsCommon.nFyear + " and  nPeriod <> " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId +
                     " Group by nTaxIncluded", "GetPurTax");
            }
            else
            {
                // Non-annual returns use the same grouping, limited to the current period.
                GetRate = vDBConnection.Execute("select iif(nTaxIncluded = 0 ,SUM(nPurReturn),(iif(nTaxIncluded = 1,SUM(nPurReturn+nTaxOnPurReturn),0)))    from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = "
                     + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId +
                     " Group by nTaxIncluded", "GetPurTax");
            }

            // Starts at 0, so an empty result adds nothing to rows 93 and 94.
            double vPurchaseNetTax = 0;
            if (GetRate.Rows.Count > 0)
            {
                for (int j = 0; j < GetRate.Rows.Count; j++)
                {
                    vPurchaseNetTax += Convert.ToDouble(GetRate.Rows[j][0]);
                }
            }
            //----------------Purchase from  un regd net tax turnover  End ----------
            vworksheet2.Cells[94, 22] = Convert.ToString(vClsCalc.PurchaseGoodsReturn() + vClsVAT.vTaxFreeGoodsDetail("Purchase") + vClsVAT.vBranchConGoodsRetDetail("Purchase") + vClsVAT.vTaxInterStateGoodsReturn() + Program.val((vPurchaseNetTax).ToString()));
            vDataSet.Clear();

            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // The column aliases match the names used by SELECT *, so the same Rows[0] lookups
                // work on both branches.
                vDataSet.Merge(vDBConnection.setDataSet("SELECT IIF(ISNULL(Sum(nPurchaseDirectImport)),0,Sum(nPurchaseDirectImport)) as nPurchaseDirectImport,IIF(ISNULL(Sum(nPurchaseHighSeas)),0,Sum(nPurchaseHighSeas)) as nPurchaseHighSeas,IIF(ISNULL(Sum(nPurchaseTaxInterState)),0,Sum(nPurchaseTaxInterState)) as nPurchaseTaxInterState,IIF(ISNULL(Sum(nPurchaseOthExmptTurnover)),0,Sum(nPurchaseOthExmptTurnover)) as nPurchaseOthExmptTurnover,IIF(ISNULL(Sum(nPurExportTurnoverH)),0,Sum(nPurExportTurnoverH)) as nPurExportTurnoverH,IIF(ISNULL(Sum(nPurchaseBrTrans)),0,Sum(nPurchaseBrTrans)) as nPurchaseBrTrans from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("SELECT * from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            }
            if (vDataSet.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                vworksheet2.Cells[95, 22] = Convert.ToString(vDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseDirectImport"]);
                vworksheet2.Cells[96, 22] = Convert.ToString(vDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseHighSeas"]);
                // Row 97 combines taxable inter-state purchases and other exempt inter-state
                // purchases into one figure.
                vworksheet2.Cells[97, 22] = Convert.ToString(Convert.ToDouble(vDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseTaxInterState"]) + Convert.ToDouble(vDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseOthExmptTurnover"]));

                // Row 98 is written only when the export column is not null; otherwise the
                // template value stays.
                if (vDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurExportTurnoverH"] != System.DBNull.Value)
                {
                    vworksheet2.Cells[98, 22] = Convert.ToString(Convert.ToDouble(vDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurExportTurnoverH"]));
                }
                vworksheet2.Cells[99, 22] = Convert.ToString(Convert.ToDouble(vDataSet.Tables["tblInterStateturnover"].Rows[0]["nPurchaseBrTrans"]));
            }
            vDataSet.Clear();

            // Holds the summed tax payable on unregistered-dealer purchases as text. It is used in
            // both row 101 and row 93.
            string vPurTaxunregAgrade;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // ExecuteResult returns the sum as a string. The ?? "" guards below let
                // Program.val handle a null result.
                vPurTaxunregAgrade = vDBConnection.ExecuteResult("select SUM(nPurTaxPayable) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = "
                    + clsCommon.nFyear + " and  nPeriod <> " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId);
            }
            else
            {
                vPurTaxunregAgrade = vDBConnection.ExecuteResult("select SUM(nPurTaxPayable) from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = "
                     + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId);
            }
            // For annual returns the six purchase columns are summed over the year's other
            // periods, with nulls turned to 0; otherwise the single period row is read.
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                vDataSet.Merge(vDBConnection.setDataSet("SELECT IIF(ISNULL(Sum(nPurchaseBCTransfer)),0,Sum(nPurchaseBCTransfer)) as nPurchaseBCTransfer,IIF(ISNULL(Sum(nPurchaseGoodsUnRegDealer)),0,Sum(nPurchaseGoodsUnRegDealer)) as nPurchaseGoodsUnRegDealer,IIF(ISNULL(Sum(nPurchaseGoodsRegDealer)),0,Sum(nPurchaseGoodsRegDealer)) as nPurchaseGoodsRegDealer,IIF(ISNULL(Sum(nPurchaseExemptTurnover)),0,Sum(nPurchaseExemptTurnover)) as nPurchaseExemptTurnover,IIF(ISNULL(Sum(nPurchaseTaxFreeTurnover)),0,Sum(nPurchaseTaxFreeTurnover)) as nPurchaseTaxFreeTurnover,IIF(ISNULL(Sum(nPurchaseOthAllowChrg)),0,Sum(nPurchaseOthAllowChrg)) as nPurchaseOthAllowChrg from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod <> " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));

            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("SELECT * from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID
                    + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));

            }

            if (vDataSet.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                vworksheet2.Cells[100, 22] = Convert.ToString(Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"]));
                // Row 101 adds the tax payable on unregistered-dealer purchases to their value.
                vworksheet2.Cells[101, 22] = Convert.ToString(Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"]) + Program.val(vPurTaxunregAgrade ?? ""));
                vworksheet2.Cells[102, 22] = Convert.ToString(Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"]));
                vworksheet2.Cells[103, 22] = Convert.ToString(Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"]));
                vworksheet2.Cells[104, 22] = Convert.ToString(Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"]));
                // Row 105 is written as a number, while rows 100 to 104 are written as text.
                vworksheet2.Cells[105, 22] = Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"]);
            }
            vDataSet.Clear();
            // This total comes from the current period's row for every return type. In SQL, one
            // null among the six columns makes the whole sum null.
            vDataSet.Merge(vDBConnection.setDataSet("SELECT nPurchaseBCTransfer + nPurchaseGoodsUnRegDealer + nPurchaseGoodsRegDealer+ nPurchaseExemptTurnover+nPurchaseTaxFreeTurnover+ nPurchaseOthAllowChrg as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            if (vDataSet.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                // The total is parsed from text, so a null sum (empty text) throws a
                // FormatException.
                TotalTurnOverPurchaseBC = Convert.ToDouble(vDataSet.Tables["tblSalesPurchases"].Rows[0]["total"].ToString());
            }

            vDataSet.Clear();

            // Adds direct imports, high-seas purchases and branch transfers from the current
            // period's inter-state row when one exists.
            vDataSet.Merge(vDBConnection.setDataSet("SELECT nPurchaseDirectImport + nPurchaseHighSeas +  nPurchaseBrTrans as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            if (vDataSet.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                TotalTurnOverPurchaseBC = Convert.ToDouble(TotalTurnOverPurchaseBC) + Convert.ToDouble(vDataSet.Tables["tblInterStateturnover"].Rows[0]["total"].ToString());
            }
            // TotalTurnOverPurchaseBC collects purchase totals from both tables plus the
            // calculator figures. Only rows 93 and onward are written; this total is not sent to
            // any cell in this method.
            TotalTurnOverPurchaseBC = Convert.ToDouble(TotalTurnOverPurchaseBC) + Convert.ToDouble(vClsCalc.PurchaseTaxIncluded()) + Convert.ToDouble(vClsCalc.PurchaseGoodsReturn()) + Convert.ToDouble(vClsVAT.vTaxFreeGoodsDetail("Purchase")) + Program.val((vClsVAT.vTaxInterStateNetTurnDetail()).ToString());
            // Row 93 is gross purchases: calculated totals, net taxable purchases, tax-free and
            // branch returns, unregistered-dealer returns and tax, and export purchases.
            vworksheet2.Cells[93, 22] = (Convert.ToDouble(vClsVAT.TotalCalcPurchase()) + Convert.ToDouble(vClsCalc.PurchaseNetTaxTurn()) + Convert.ToDouble(vClsVAT.vTaxFreeGoodsDetail("Purchase")) + Convert.ToDouble(vClsVAT.vTaxInterStateGoodsReturn()) + Convert.ToDouble(vClsVAT.vBranchConGoodsRetDetail("Purchase") + Program.val((vPurchaseNetTax).ToString()) + Program.val(vPurTaxunregAgrade ?? "") + Program.val((cPurExpTur).ToString())));

            vDataSet.Clear();

            // TaxNetPurchase01 and TaxNetPurchase02 hold the unregistered-dealer net purchase and
            // tax payable matched to the current register rate. Both are reset for every rate.
            double TaxNetPurchase01 = 0, TaxNetPurchase02 = 0;
            /*Calculation based on rate wise tax.................*/
            double dblGetSum = 0;
            double GetRate1 = 0;
            int i1 = 0;
            System.Data.DataTable getVatRate;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Annual returns group unregistered-dealer purchases by rate across the other
                // periods. At most five rates go into rows 111 to 115.
                getVatRate = vDBConnection.Execute("select TOP 5  nRate as `nRate`, IIF(ISNULL(Sum(nPurApplicable)),0,Sum(nPurApplicable)) as nPurApplicable, IIF(ISNULL(Sum(nGrossPur)),0,Sum(nGrossPur)) as nGrossPur, nRate, IIF(ISNULL(Sum(nTaxIncluded)),0,Sum(nTaxIncluded)) as nTaxIncluded, IIF(ISNULL(Sum(nTaxOnGPur)),0,Sum(nTaxOnGPur)) as nTaxOnGPur, IIF(ISNULL(Sum(nPurReturn)),0,Sum(nPurReturn)) as nPurReturn,IIF(ISNULL(Sum(nTaxOnPurReturn)),0,Sum(nTaxOnPurReturn)) as nTaxOnPurReturn,IIF(ISNULL(Sum(nNetPur)),0,Sum(nNetPur)) as nNetPur, IIF(ISNULL(Sum(nPurTaxPayable)),0,Sum(nPurTaxPayable)) as nPurTaxPayable from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = "
                  + clsCommon.nFyear + " and  nPeriod <> " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " and nPurApplicable =1 group by nRate", "TblGetData");
            }
            else
            {
                // Non-annual returns do not group, so each unregistered-dealer record with
                // nPurApplicable = 1 becomes its own row, up to five.
                getVatRate = vDBConnection.Execute("select TOP 5  nRate as `nRate`, nPurApplicable, nGrossPur, nRate, nTaxIncluded, nTaxOnGPur, nPurReturn, nTaxOnPurReturn, nNetPur, nPurTaxPayable from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = "
                 + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " and nPurApplicable =1", "TblGetData");
            }

            // When no unregistered-dealer rate is found, rows 111 to 115 keep their template
            // values.
            if (getVatRate.Rows.Count > 0)
            {
                // The i1 < 5 guard repeats the TOP 5 limit and keeps the writes within rows 111 to
                // 115.
                for (i1 = 0; i1 < getVatRate.Rows.Count && i1 < 5; i1++)
                {
                    // A zero rate is shown as an empty cell. Any other rate is written as text,
                    // for example "5%".
                    vworksheet2.Cells[111 + (i1), 6] = ((getVatRate.Rows[i1]["nRate"].ToString() == "0") ? "" : getVatRate.Rows[i1]["nRate"].ToString() + "%");
                    // Column 10 takes the net purchase as a number. For example, a row with rate 5
                    // and net purchase 40000 writes "5%" and 40000.
                    vworksheet2.Cells[111 + (i1), 10] = Convert.ToDouble(getVatRate.Rows[i1]["nNetPur"]);
                }
            }
            // cols counts the sales-rate rows written from row 81, and it is set to 0 again just
            // before that loop.
            double cols = 0;
            vDataSet.Clear();
            // jj ends as the number of register rows written, 1 to 5, and shifts the extra
            // unregistered-dealer rows below them.
            int jj = 0;
            string desRate = "";
            // Register rates are read for the current period only, even for annual returns: at
            // most five, in nID order.
            System.Data.DataTable dtPurchaseRegister = vDBConnection.Execute("Select TOP 5  nRate as `nRate`,nNetPurchases,nNetTax from tblPurchaseRegister where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " order by nID", "tblPurchaseRegister");
            System.Data.DataTable dtRate;
            // Up to five purchase-register rates fill rows 119 to 123. Each row adds the
            // unregistered-dealer net purchase and tax found for the same rate.
            if (dtPurchaseRegister.Rows.Count > 0)
            {
                TaxNetPurchase01 = 0; TaxNetPurchase02 = 0; GetRate1 = 0;
                for (int i = 0; i < dtPurchaseRegister.Rows.Count && i < 5; i++)
                {
                    // After the last pass, jj equals the number of register rows handled.
                    jj = i + 1;
                    TaxNetPurchase01 = 0; TaxNetPurchase02 = 0;
                    if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
                    {
                        // For annual returns, the unregistered-dealer purchases at this rate are
                        // summed over the other periods, giving at most one row.
                        dtRate = vDBConnection.Execute("Select nRate, IIF(ISNULL(Sum(nNetPur)),0,Sum(nNetPur)) as nNetPur, IIF(ISNULL(Sum(nPurTaxPayable)),0,Sum(nPurTaxPayable)) as nPurTaxPayable from tblpurunregdealer where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  and nRate =" + dtPurchaseRegister.Rows[i]["nRate"].ToString() + " and nPurApplicable =1 group by nRate", "TBL");
                    }
                    else
                    {
                        // For other returns, only the first matching record at this rate is used,
                        // through Rows[0] below.
                        dtRate = vDBConnection.Execute("Select nRate, nNetPur,nPurTaxPayable from tblpurunregdealer where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  and nRate =" + dtPurchaseRegister.Rows[i]["nRate"].ToString() + " and nPurApplicable =1", "TBL");
                    }
                    // With no match, the two added amounts stay 0 from the reset above, so the row
                    // shows the register figures alone.
                    if (dtRate.Rows.Count != 0)
                    {

                        GetRate1 = Convert.ToDouble(dtRate.Rows[0]["nRate"].ToString());
                        TaxNetPurchase01 = Convert.ToDouble(dtRate.Rows[0]["nNetPur"].ToString());
                        TaxNetPurchase02 = Convert.ToDouble(dtRate.Rows[0]["nPurTaxPayable"].ToString());
                    }
                    // Builds a comma-separated list of the rates already written, such as 5,12.5.
                    // The next query uses it to skip those rates.
                    desRate = (((desRate.Length > 0) ? desRate + "," : "") + Convert.ToDouble(dtPurchaseRegister.Rows[i]["nRate"]));
                    // Dividing by 100 turns a percentage into the fraction the cell expects, so 5
                    // becomes 0.05.
                    vworksheet2.Cells[119 + (i), 6] = (Convert.ToDouble(dtPurchaseRegister.Rows[i]["nRate"].ToString()) / 100);
                    // For example, a register net purchase of 200000 plus an unregistered net
                    // purchase of 15000 at the same rate writes 215000. Column 22 adds the two
                    // taxes the same way.
                    vworksheet2.Cells[119 + (i), 10] = (Convert.ToDouble(dtPurchaseRegister.Rows[i]["nNetPurchases"].ToString()) + TaxNetPurchase01);
                    vworksheet2.Cells[119 + (i), 22] = (Convert.ToDouble(dtPurchaseRegister.Rows[i]["nNetTax"].ToString()) + TaxNetPurchase02);
                }
                // Free slots left after the register rates are filled with unregistered-dealer
                // rates not already listed. For example, with 2 register rates jj is 2,
                // nFreeSlots is 3, and rows 121 to 123 are filled. desRate is never empty here,
                // because jj is at least 1.
                if (jj < 5)
                {
                    // nFreeSlots is between 1 and 4 here. Passing it to TOP keeps the last row
                    // written at 123.
                    int nFreeSlots = 5 - jj;
                    if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
                    {
                        // For annual returns, the remaining unregistered-dealer rates are grouped
                        // and summed over the other periods, one row per rate.
                        dtRate = vDBConnection.Execute("Select TOP " + nFreeSlots + " nRate as `nRate`,IIF(ISNULL(Sum(nNetPur)),0,Sum(nNetPur)) as nNetPur,IIF(ISNULL(Sum(nPurTaxPayable)),0,Sum(nPurTaxPayable)) as nPurTaxPayable from tblpurunregdealer where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nPurApplicable =1  and nRate Not in (" + desRate + ") group by nRate", "TBL");
                    }
                    else
                    {
                        // Non-annual returns take individual records, so two records at the same
                        // unlisted rate can fill two rows.
                        dtRate = vDBConnection.Execute("Select TOP " + nFreeSlots + " nRate as `nRate`,nNetPur,nPurTaxPayable from tblpurunregdealer where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nPurApplicable =1  and nRate Not in (" + desRate + ") ", "TBL");
                    }
                    if (dtRate.Rows.Count > 0)
                    {
                        // These rows use the raw unregistered-dealer figures, and the rate is
                        // again stored as a fraction.
                        for (int i = 0; i < dtRate.Rows.Count; i++)
                        {
                            // The offset jj starts these rows right after the last register row.
                            vworksheet2.Cells[119 + (i) + (jj), 6] = (Convert.ToDouble(dtRate.Rows[i]["nRate"].ToString()) / 100);
                            vworksheet2.Cells[119 + (i) + (jj), 10] = (Convert.ToDouble(dtRate.Rows[i]["nNetPur"].ToString()));
                            vworksheet2.Cells[119 + (i) + (jj), 22] = (Convert.ToDouble(dtRate.Rows[i]["nPurTaxPayable"].ToString()));
                        }
                    }
                }
            }
            else
            {


                // With no register rates at all, the unregistered-dealer rates fill rows 119 to
                // 123 directly.
                if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
                {
                    getVatRate = vDBConnection.Execute("select TOP 5  nRate as `nRate`, IIF(ISNULL(Sum(nPurApplicable)),0,Sum(nPurApplicable)) as nPurApplicable, IIF(ISNULL(Sum(nGrossPur)),0,Sum(nGrossPur)) as nGrossPur, nRate, IIF(ISNULL(Sum(nTaxIncluded)),0,Sum(nTaxIncluded)) as nTaxIncluded,IIF(ISNULL(Sum(nTaxOnGPur)),0,Sum(nTaxOnGPur)) as nTaxOnGPur,IIF(ISNULL(Sum(nPurReturn)),0,Sum(nPurReturn)) as nPurReturn,IIF(ISNULL(Sum(nTaxOnPurReturn)),0,Sum(nTaxOnPurReturn)) as nTaxOnPurReturn, IIF(ISNULL(Sum(nNetPur)),0,Sum(nNetPur)) as nNetPur, IIF(ISNULL(Sum(nPurTaxPayable)),0,Sum(nPurTaxPayable)) as nPurTaxPayable from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = "
                                                    + clsCommon.nFyear + " and  nPeriod <> " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " and nPurApplicable =1 group by nRate", "TblGetData");
                }
                else
                {
                    getVatRate = vDBConnection.Execute("select TOP 5  nRate as `nRate`, nPurApplicable, nGrossPur, nRate, nTaxIncluded, nTaxOnGPur, nPurReturn, nTaxOnPurReturn, nNetPur, nPurTaxPayable from tblpurunregdealer Where nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear = "
                                                      + clsCommon.nFyear + " and  nPeriod = " + clsCommon.nPeriodID + " and  nReturnID = " + clsCommon.nReturnId + " and nPurApplicable =1", "TblGetData");
                }
                if (getVatRate.Rows.Count > 0)
                {
                    for (int i = 0; i < getVatRate.Rows.Count && i < 5; i++)
                    {
                        // In this branch, column 6 receives text such as "5%", or empty text for a
                        // zero rate, while the register branch above writes a fraction such as
                        // 0.05.
                        vworksheet2.Cells[119 + (i), 6] = ((getVatRate.Rows[i]["nRate"].ToString() == "0") ? "" : getVatRate.Rows[i]["nRate"].ToString() + "%");

                        vworksheet2.Cells[119 + (i), 10] = Convert.ToDouble(getVatRate.Rows[i]["nNetPur"]);
                        // Column 22 takes the tax payable for that rate row.
                        vworksheet2.Cells[119 + (i), 22] = Convert.ToDouble(getVatRate.Rows[i]["nPurTaxPayable"]);
                    }
                }
            }
            vDataSet.Clear();
            // Reductions in credit: purchase and tax pairs fill rows 130 to 132, and the add and
            // less adjustments fill rows 133 and 134.
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblReductionCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReductionCredit"));
            if (vDataSet.Tables["tblReductionCredit"].Rows.Count > 0)
            {
                vworksheet2.Cells[130, 19] = Convert.ToDouble(vDataSet.Tables["tblReductionCredit"].Rows[0]["nPurLess531"]);
                vworksheet2.Cells[130, 25] = Convert.ToDouble(vDataSet.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"]);
                vworksheet2.Cells[131, 19] = Convert.ToDouble(vDataSet.Tables["tblReductionCredit"].Rows[0]["nPurLess532"]);
                vworksheet2.Cells[131, 25] = Convert.ToDouble(vDataSet.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"]);
                vworksheet2.Cells[132, 19] = Convert.ToDouble(vDataSet.Tables["tblReductionCredit"].Rows[0]["nPurLess53"]);
                vworksheet2.Cells[132, 25] = Convert.ToDouble(vDataSet.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"]);

                vworksheet2.Cells[133, 25] = Convert.ToDouble(vDataSet.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"]);
                vworksheet2.Cells[134, 25] = Convert.ToDouble(vDataSet.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"]);

            }

            // Rows 141, 145 and 151 come from helper totals and are written whether or not a
            // credit row exists below.
            vworksheet2.Cells[141, 22] = Convert.ToDouble(vClsVAT.VATTaxChallanAmountForEfilling());
            vworksheet2.Cells[145, 22] = Convert.ToDouble(vClsVAT.VATDetailRAO());
            vworksheet2.Cells[151, 22] = Convert.ToDouble(vClsCommon.CalOfAdsutmentTowardsCST());
            vDataSet.Clear();

            // The input tax credit figures are read from the current period's row only, even for
            // annual returns.
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblInputTaxCredit"));
            if (vDataSet.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                // These credit figures pass through Convert.ToInt32, so fractional amounts must be
                // integer text, and a null or empty value throws.
                double vITCBalanceForward = Convert.ToInt32(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
                double VITCexcessAmount = Convert.ToInt32(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
                double vITCBq = Convert.ToInt32(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
                double vITCTaxDeducted = Convert.ToInt32(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
                double vITCAmtSalesTax = Convert.ToInt32(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
                double vITCAdjMVAT = Convert.ToInt32(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
                double vtaxPayableET = Convert.ToInt32(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
                double vtaxPayableIO = Convert.ToInt32(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
                // Rows 140, 142, 143, 144 and 146 are filled around rows 141 and 145, which were
                // written from the challan and RAO totals just above.
                vworksheet2.Cells[140, 22] = Convert.ToDouble(vITCBalanceForward);
                vworksheet2.Cells[142, 22] = Convert.ToDouble(VITCexcessAmount);
                vworksheet2.Cells[143, 22] = Convert.ToDouble(vITCBq);
                vworksheet2.Cells[144, 22] = Program.val((vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nTaxColtAtSource"]).ToString());
                vworksheet2.Cells[146, 22] = Convert.ToDouble(vITCTaxDeducted);
                // Rows 150 and 154 convert the raw column objects directly, after the integer
                // parses above have already run on the same columns.
                vworksheet2.Cells[150, 22] = Convert.ToDouble(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"]);
                vworksheet2.Cells[152, 22] = Convert.ToDouble(vtaxPayableET);
                vworksheet2.Cells[154, 22] = Convert.ToDouble(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"]);

                double TLAmt = vClsVAT.VATTaxLateFeeAmount();
                // Only the three fixed late-fee amounts are written. Any other value, including 0,
                // leaves row 155 as the template had it.
                if (TLAmt == 1000 || TLAmt == 2000 || TLAmt == 5000)
                {
                    vworksheet2.Cells[155, 22] = TLAmt;//LateFee
                }
                // Row 158 takes the excess credit carried forward, converted from the raw object.
                vworksheet2.Cells[158, 22] = Convert.ToDouble(vDataSet.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"]);

            }
            //new for 233
            double TFCu = 0; double TFDp = 0; double TFGo = 0; double TFF = 0;
            // TFF, TFGo, TFCu and TFDp receive the on-going contract totals at rates 12.5, 8, 4
            // and 5. GetCommission, TFDe, TFOr and TFSc receive the first invoice turnover at
            // those rates, and TFdoDP, TFDocl, TFOt and TFSC the first sale-output amount.
            double TFOr = 0; double TFSc = 0; double TFDe = 0;
            double GetCommission = 0;
            double TFdoDP = 0; double TFDocl = 0; double TFOt = 0; double TFSC = 0;
            // Clears the credit row before the four fixed-rate on-going totals.
            vDataSet.Clear();
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // Each of these four queries totals on-going contract amounts at one fixed rate. A
                // missing total reads as 0 through IIF.
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=12.5", "tblOnGoingDtl"));
            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=12.5", "tblOnGoingDtl"));
            }
            // An aggregate without GROUP BY returns one row, so this check only guards the read; a
            // missing total already comes back as 0.
            if (vDataSet.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                TFF = Convert.ToDouble(vDataSet.Tables["tblOnGoingDtl"].Rows[0]["nAmt"].ToString());
            }
            vDataSet.Clear();
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=8", "tblOnGoingDtl"));
            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=8", "tblOnGoingDtl"));
            }
            if (vDataSet.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                TFGo = Convert.ToDouble(vDataSet.Tables["tblOnGoingDtl"].Rows[0]["nAmt"].ToString());
            }
            vDataSet.Clear();
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=4", "tblOnGoingDtl"));
            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=4", "tblOnGoingDtl"));
            }
            if (vDataSet.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                TFCu = Convert.ToDouble(vDataSet.Tables["tblOnGoingDtl"].Rows[0]["nAmt"].ToString());
            }
            vDataSet.Clear();
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod<>" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=5", "tblOnGoingDtl"));
            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("Select IIF(ISNULL(SUM(nAmount)),0,SUM(nAmount)) as  nAmt from tblOnGoingDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=5", "tblOnGoingDtl"));
            }
            if (vDataSet.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                TFDp = Convert.ToDouble(vDataSet.Tables["tblOnGoingDtl"].Rows[0]["nAmt"].ToString());
            }
            vDataSet.Clear();
            // Only the first invoice row found at each fixed rate is read. Rows beyond the first
            // at the same rate are not added.
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=12.5", "tblSalesWithinInvoice"));
            if (vDataSet.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                GetCommission = Convert.ToDouble(vDataSet.Tables["tblSalesWithinInvoice"].Rows[0]["nNetTurnOver"].ToString());
            }
            vDataSet.Clear();
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=8", "tblSalesWithinInvoice"));
            if (vDataSet.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                TFDe = Convert.ToDouble(vDataSet.Tables["tblSalesWithinInvoice"].Rows[0]["nNetTurnOver"].ToString());
            }
            vDataSet.Clear();
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=4", "tblSalesWithinInvoice"));
            if (vDataSet.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                TFOr = Convert.ToDouble(vDataSet.Tables["tblSalesWithinInvoice"].Rows[0]["nNetTurnOver"].ToString());
            }
            vDataSet.Clear();
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblSalesWithinInvoice where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRate=5", "tblSalesWithinInvoice"));
            if (vDataSet.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                TFSc = Convert.ToDouble(vDataSet.Tables["tblSalesWithinInvoice"].Rows[0]["nNetTurnOver"].ToString());
            }
            vDataSet.Clear();
            // The sale-output detail table names its rate column nRates, while the other two
            // tables use nRate.
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRates=12.5", "tblSaleoutputDetails"));
            if (vDataSet.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                TFdoDP = Convert.ToDouble(vDataSet.Tables["tblSaleoutputDetails"].Rows[0]["nSalesAmt"].ToString());
            }
            vDataSet.Clear();
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRates=8", "tblSaleoutputDetails"));
            if (vDataSet.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                TFDocl = Convert.ToDouble(vDataSet.Tables["tblSaleoutputDetails"].Rows[0]["nSalesAmt"].ToString());
            }
            vDataSet.Clear();
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRates=4", "tblSaleoutputDetails"));
            if (vDataSet.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                TFOt = Convert.ToDouble(vDataSet.Tables["tblSaleoutputDetails"].Rows[0]["nSalesAmt"].ToString());
            }
            vDataSet.Clear();
            vDataSet.Merge(vDBConnection.setDataSet("Select * from tblSaleoutputDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nRates=5", "tblSaleoutputDetails"));
            if (vDataSet.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                TFSC = Convert.ToDouble(vDataSet.Tables["tblSaleoutputDetails"].Rows[0]["nSalesAmt"].ToString());
            }
            // Clears the fixed-rate reads before the combined rate query.
            vDataSet.Clear();

            cols = 0;
            if (clsCommon.nPeriodID > 18 && clsCommon.nPeriodID < 22)
            {
                // All three sources are grouped by rate and unioned, then grouped again, so each
                // rate gets one row whose amount and tax add together invoice sales, on-going
                // contract details and sale-output details.
                vDataSet.Merge(vDBConnection.setDataSet("select Top 6, first(Rate) as `MRATE`,sum(amt) as `MAMT`,sum(tax) as `MTAX`,first(A) as Tmp   from(Select T1.nRate as `RATE`,SUM(T1.nNetTurnOver) as `AMT`,SUM(T1.nVatPayable) as `TAX`,'A' as A  from tblSalesWithinInvoice as T1  where T1.ncodeNo= " + clsCommon.vCodeNo + " and T1.nFinYear =" + clsCommon.nFyear + " and T1.nPeriod<>" + clsCommon.nPeriodID + "  and T1.nReturnID =" + clsCommon.nReturnId + "  Group by  T1.nRate union select T2.nRate as `RATE`,SUM(T2.nAmount)  as `AMT`,SUM(T2.nTaxAmount) as `TAX`,'B' as A  from tblOnGoingDtl  as T2 where T2.ncodeNo= " + clsCommon.vCodeNo + " and T2.nFinYear =" + clsCommon.nFyear + " and T2.nPeriod<>" + clsCommon.nPeriodID + "  and T2.nReturnID =" + clsCommon.nReturnId + "  Group by  T2.nRate union select T3.nRates as `RATE`,SUM(T3.nSalesAmt)  as `AMT`,SUM(T3.nTax) as `TAX`,'B' as A  from tblSaleoutputDetails  as T3 where T3.ncodeNo= " + clsCommon.vCodeNo + " and T3.nFinYear =" + clsCommon.nFyear + " and T3.nPeriod<>" + clsCommon.nPeriodID + "  and T3.nReturnID =" + clsCommon.nReturnId + "  Group by  T3.nRates) Asec group by rate", "tblSalesWithinInvoice1"));
            }
            else
            {
                vDataSet.Merge(vDBConnection.setDataSet("select Top 6, first(Rate) as `MRATE`,sum(amt) as `MAMT`,sum(tax) as `MTAX`,first(A) as Tmp   from(Select T1.nRate as `RATE`,SUM(T1.nNetTurnOver) as `AMT`,SUM(T1.nVatPayable) as `TAX`,'A' as A  from tblSalesWithinInvoice as T1  where T1.ncodeNo= " + clsCommon.vCodeNo + " and T1.nFinYear =" + clsCommon.nFyear + " and T1.nPeriod=" + clsCommon.nPeriodID + "  and T1.nReturnID =" + clsCommon.nReturnId + "  Group by  T1.nRate union select T2.nRate as `RATE`,SUM(T2.nAmount)  as `AMT`,SUM(T2.nTaxAmount) as `TAX`,'B' as A  from tblOnGoingDtl  as T2 where T2.ncodeNo= " + clsCommon.vCodeNo + " and T2.nFinYear =" + clsCommon.nFyear + " and T2.nPeriod=" + clsCommon.nPeriodID + "  and T2.nReturnID =" + clsCommon.nReturnId + "  Group by  T2.nRate union select T3.nRates as `RATE`,SUM(T3.nSalesAmt)  as `AMT`,SUM(T3.nTax) as `TAX`,'B' as A  from tblSaleoutputDetails  as T3 where T3.ncodeNo= " + clsCommon.vCodeNo + " and T3.nFinYear =" + clsCommon.nFyear + " and T3.nPeriod=" + clsCommon.nPeriodID + "  and T3.nReturnID =" + clsCommon.nReturnId + "  Group by  T3.nRates) Asec group by rate", "tblSalesWithinInvoice1"));

            }
            // With no rows from any of the three sources, nothing is written from row 81 down.
            if (vDataSet.Tables["tblSalesWithinInvoice1"].Rows.Count > 0)
            {
                for (int i = 0; i < vDataSet.Tables["tblSalesWithinInvoice1"].Rows.Count; i++)
                {
                    // Rows are written from 81 downward, one per rate, and the loop has no upper
                    // limit of its own. The rate is stored as a fraction, so 12.5 becomes 0.125.
                    vworksheet2.Cells[81d + cols, 6] = (Convert.ToDouble(vDataSet.Tables["tblSalesWithinInvoice1"].Rows[i]["MRATE"].ToString()) / 100);
                    // Column 10 takes the amount summed across the sources for that rate.
                    vworksheet2.Cells[81d + cols, 10] = Convert.ToDouble(vDataSet.Tables["tblSalesWithinInvoice1"].Rows[i]["MAMT"].ToString());
                    cols++;
                }
            }
            // The progress display is stopped before the macro runs and the file is saved, so it
            // does not stay on screen through those steps.
            clsProgress.stopProgress();
            // Runs the workbook's own macro by name after every input cell has been filled, so it
            // works on the final data. Excel's Run takes at most 30 optional arguments, which are
            // all passed as null here.
            ExcelApp.Run("Form_233.CommandButton1_Click()", null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null);
            // A copy is saved to the target path first. The workbook itself is then closed without
            // saving, so nothing is written back to the template.
            workbook.SaveCopyAs(vFileName);

            // Closing with false discards changes in the open workbook. The saved copy already
            // holds the results.
            workbook.Close(false, vFileName, System.Type.Missing);
            // Asks Excel to exit after the copy is saved and the workbook is closed.
            ExcelApp.Quit();
            ExcelApp = null;
            clsCommon.DisposeExcelInstance(ExcelApp, workbook);
            }
            catch
            {
                // A failure closes the workbook and Excel before the error is passed on.
                clsCommon.DisposeExcelInstance(ExcelApp, workbook);
                // A bare throw rethrows the same exception with its stack trace intact, so the
                // caller sees where the fill failed.
                throw;
            }
        }
    }
}
