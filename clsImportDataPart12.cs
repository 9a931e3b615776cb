using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Fills Part I Table 2 (grid "parta", MVAT) and Table 3 ("partb", CST) of the audit report,
    /// and stores the "Other Details" rows of the schedule importers in tblAuditSpecify. As in the
    /// schedule importers, a figure "as per return" adds up, over the distinct periods of the
    /// current dealer (clsCommon.vCodeNo) and year (clsCommon.nFyear), the latest return of each
    /// period. Only the input rows are written; the grid's CellValueChanged works out the totals.
    /// </summary>
    class clsImportDataPart12
    {
        clsCommon obCommon = new clsCommon();

        private static OleDbConnection Connection()
        {
            OleDbConnection con = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + clsCommon.vDataPath + ";Persist Security Info=False;Jet OLEDB:database Password=" + clsCommon.SetPassword);
            con.Open();
            return con;
        }

        /// <summary>
        /// Runs a query whose values are passed as parameters, in the order of its "?" marks
        /// (also used by ClsImportPreviousDataSch2).
        /// </summary>
        internal static DataTable Query(string vSql, params object[] vValues)
        {
            DataTable dt = new DataTable();
            OleDbConnection con = Connection();
            try
            {
                OleDbCommand cmd = new OleDbCommand(vSql, con);
                for (int i = 0; i < vValues.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, vValues[i]);
                if (vSql.TrimStart().StartsWith("Select", StringComparison.OrdinalIgnoreCase))
                    dt.Load(cmd.ExecuteReader());
                else
                    cmd.ExecuteNonQuery();
            }
            finally
            {
                con.Close();
            }
            return dt;
        }

        internal static double Value(DataTable dt)
        {
            return dt.Rows.Count > 0 ? Program.val(Convert.ToString(dt.Rows[0][0])) : 0;
        }

        /// <summary>
        /// Stores one details line of a schedule or Part I row (the rows FrmDetailsParta lists
        /// for cTableId): description, amount as per return and as per audit. A line with both
        /// amounts 0 says nothing and is not stored.
        /// </summary>
        public void SaveDetails(string cTableId, double nAmount, double nAmount2, string cDesc)
        {
            if (nAmount == 0 && nAmount2 == 0) return;
            double nID = Value(Query("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) From tblAuditSpecify"));
            Query("Insert Into tblAuditSpecify (nCodeNo,nFinYear,nID,cDesc,nAmount,nAmount2,cTableId) Values (?,?,?,?,?,?,?)",
                clsCommon.vCodeNo, clsCommon.nFyear, nID, cDesc, nAmount, nAmount2, cTableId);
        }

        /// <summary>
        /// The periods of the year, each with its latest return ID: all of them (nTypeDealer -1)
        /// or those whose latest return is of the given dealer type (0 Form 231, 1 Form 232, 2
        /// Form 233).
        /// </summary>
        internal List<double[]> Periods(int nTypeDealer)
        {
            List<double[]> lst = new List<double[]>();
            foreach (DataRow dr in Query("Select Distinct nPeriod From tblReturnTaxPeriod Where nCodeNo=? and nFinYear=?", clsCommon.vCodeNo, clsCommon.nFyear).Rows)
            {
                double nPeriod = Program.val(Convert.ToString(dr["nPeriod"]));
                double nReturnID = Program.val(Convert.ToString(obCommon.FetchMaxReturnID(nPeriod)));
                if (nTypeDealer < 0 || Value(Query("Select nTypeDealer From tblReturnTaxPeriod Where nCodeNo=? and nFinYear=? and nPeriod=? and nReturnID=?", clsCommon.vCodeNo, clsCommon.nFyear, nPeriod, nReturnID)) == nTypeDealer)
                    lst.Add(new double[] { nPeriod, nReturnID });
            }
            return lst;
        }

        /// <summary>
        /// Year total of vExpr over vTable: each period of the year (of the dealer type, see
        /// Periods) with its latest return.
        /// </summary>
        internal double YearSum(string vExpr, string vTable, string vCond = "", int nTypeDealer = -1)
        {
            double nTotal = 0;
            foreach (double[] p in Periods(nTypeDealer))
                nTotal += Value(Query("Select SUM(" + vExpr + ") From " + vTable + " Where nCodeNo=? and nFinYear=? and nPeriod=? and nReturnID=?" + vCond,
                    clsCommon.vCodeNo, clsCommon.nFyear, p[0], p[1]));
            return nTotal;
        }

        /// <summary>
        /// vExpr of the latest return of the first (bFirst) or the last period of the year, in the
        /// order of the year (April to March, then quarters, half years, the year).
        /// </summary>
        private double PeriodValue(string vExpr, string vTable, bool bFirst)
        {
            DataTable dt = Query("Select nPeriod From tblReturnTaxPeriod Where nCodeNo=? and nFinYear=? Order By IIf(nPeriod<13,IIf(nPeriod<4,nPeriod+9,nPeriod-3)*10,IIf(nPeriod<17,(nPeriod-12)*30+1,IIf(nPeriod=17,65,200)))" + (bFirst ? "" : " Desc"),
                clsCommon.vCodeNo, clsCommon.nFyear);
            if (dt.Rows.Count == 0) return 0;
            double nPeriod = Program.val(Convert.ToString(dt.Rows[0]["nPeriod"]));
            return Value(Query("Select SUM(" + vExpr + ") From " + vTable + " Where nCodeNo=? and nFinYear=? and nPeriod=? and nReturnID=?",
                clsCommon.vCodeNo, clsCommon.nFyear, nPeriod, Program.val(Convert.ToString(obCommon.FetchMaxReturnID(nPeriod)))));
        }

        /// <summary>
        /// Sum of an audited schedule figure saved by the schedule screens (tblTableData rows or
        /// tblTableRateData columns) over the given schedule tables.
        /// </summary>
        private double ScheduleSum(string vColumn, string vTable, string vTableIds, string vRowId)
        {
            return Value(Query("Select SUM(" + vColumn + ") From " + vTable + " Where nCodeNo=? and nFinYear=? and cTableID In (" + vTableIds + ")" + (vRowId == "" ? "" : " and cRowID=?"),
                vRowId == "" ? new object[] { clsCommon.vCodeNo, clsCommon.nFyear } : new object[] { clsCommon.vCodeNo, clsCommon.nFyear, vRowId }));
        }

        private static void SetCell(DataGridView dataGridView1, int nRow, int vCol, double nAmount)
        {
            dataGridView1.Rows[nRow].Cells[vCol].Value = Convert.ToString(nAmount);
        }

        /// <summary>
        /// Table 2 (MVAT) as per the returns: gross turnover, deductions (gross less the turnover
        /// liable to tax), tax, set-off, tax paid with interest, TDS, ET payable, excess credit,
        /// credit brought forward (first period), refund adjusted for CST, excess credit carried
        /// forward (last period) and interest.
        /// </summary>
        public void PartaImport(DataGridView dataGridView1, int vCol)
        {
            double nGross = YearSum("nGrossTurnover", "tblSalesWithinInvoice") + YearSum("nGrossTurnover", "tblTaxableInterstateSale")
                + YearSum("nSalesBrTrans+nSalesExTurnover+nSalesDirectImport+nSalesOutState+nSalesTurnoverExmpt+nSalesOthExmptTurnover", "tblInterStateTurnover")
                + YearSum("nSalesBCTransfer+nSalesTaxFreeTurnover+nSalesJobWorkCharge+nSalesOthAllowChrg+nSalesExemptTurnover", "tblSalesPurchases")
                + YearSum("nTotalTurnoverRet+nTotalTrunoverSHV+nTotalTrunoverRest+nTotalTrunoverBaker", "tblSaleoutput")
                + YearSum("nTurnoverExcTax", "tblOnGoing");
            double nNet = YearSum("nNetTurnOver", "tblSalesWithinInvoice") + YearSum("nSalesAmt", "tblSaleoutputDetails") + YearSum("nAmount", "tblOnGoingDtl");
            SetCell(dataGridView1, 1, vCol, nGross);
            SetCell(dataGridView1, 2, vCol, nGross - nNet);
            SetCell(dataGridView1, 4, vCol, YearSum("nVatPayable", "tblSalesWithinInvoice") + YearSum("nTax", "tblSaleoutputDetails") + YearSum("nTaxAmount", "tblOnGoingDtl"));
            SetCell(dataGridView1, 7, vCol, YearSum("nNetTax", "tblPurchaseRegister"));
            SetCell(dataGridView1, 8, vCol, YearSum("nAmtDeposited+nIntAmount", "tblVATTaxChallanDtl", " and cNature='VAT'"));
            SetCell(dataGridView1, 9, vCol, YearSum("nTaxDeducted", "tblInputTaxCredit"));
            SetCell(dataGridView1, 10, vCol, YearSum("nETPayable", "tblInputTaxCredit"));
            SetCell(dataGridView1, 11, vCol, YearSum("nExcessCredit", "tblInputTaxCredit"));
            SetCell(dataGridView1, 12, vCol, PeriodValue("nCreditBF", "tblInputTaxCredit", true));
            SetCell(dataGridView1, 18, vCol, YearSum("nAmtSalesTax", "tblInputTaxCredit"));
            SetCell(dataGridView1, 19, vCol, PeriodValue("nExcessCrFwd", "tblInputTaxCredit", false));
            SetCell(dataGridView1, 22, vCol, YearSum("nInterestPayable", "tblInputTaxCredit"));
        }

        /// <summary>
        /// Table 3 (CST) as per the returns: gross inter-state turnover, deductions (gross less
        /// the taxable inter-state turnover), CST, CST paid with interest, MVAT refund adjusted,
        /// excess credit brought forward (first period), RAO, interest and excess collection.
        /// </summary>
        public void PartbImport(DataGridView dataGridView1, int vCol)
        {
            double nGross = YearSum("nGrossTurnover", "tblTaxableInterstateSale")
                + YearSum("nSalesBrTrans+nSalesExTurnover+nSalesDirectImport+nSalesOutState+nSalesTurnoverExmpt+nSalesOthExmptTurnover", "tblInterStateTurnover");
            SetCell(dataGridView1, 1, vCol, nGross);
            SetCell(dataGridView1, 2, vCol, nGross - YearSum("nNetTurnOver", "tblTaxableInterstateSale"));
            SetCell(dataGridView1, 4, vCol, YearSum("nVatPayable", "tblTaxableInterstateSale"));
            SetCell(dataGridView1, 6, vCol, YearSum("nAmtDeposited+nIntAmount", "tblVATTaxChallanDtl", " and cNature='CST'"));
            SetCell(dataGridView1, 7, vCol, YearSum("nAmtSalesTax", "tblInputTaxCredit"));
            SetCell(dataGridView1, 8, vCol, PeriodValue("nExcessCredit", "tblCSTDetails", true));
            SetCell(dataGridView1, 9, vCol, YearSum("nAmtAdj", "tblVATTaxRAODetails", " and cNature='CST'"));
            SetCell(dataGridView1, 12, vCol, YearSum("nAddInterest", "tblCSTDetails"));
            SetCell(dataGridView1, 15, vCol, YearSum("nExcess", "tblCSTDetails"));
        }

        /// <summary>
        /// Table 2 from the audited schedules I-III as saved: gross turnover (row 1 of the net
        /// turnover grids) and tax (audited tax of the tax-payable grids).
        /// </summary>
        public void PartaImportAsperAudit(DataGridView dataGridView1, int vCol)
        {
            SetCell(dataGridView1, 1, vCol, ScheduleSum("cAmt2", "tblTableData", "'NetTurnoverofSalesLiableSchedule1','NetTurnoverofSalesLiableSchedule2','NetTurnoverofSalesLiableSchedule3'", "1"));
            SetCell(dataGridView1, 4, vCol, ScheduleSum("cAmt4", "tblTableRateData", "'TaxPayableSchedule1','TaxPayableSchedule2','TaxPayableSchedule3'", ""));
        }

        /// <summary>
        /// Table 3 from the audited Schedule VI as saved: gross turnover and CST.
        /// </summary>
        public void PartbImportAsperAudit(DataGridView dataGridView1, int vCol)
        {
            SetCell(dataGridView1, 1, vCol, ScheduleSum("cAmt2", "tblTableData", "'NetTurnoverofSalesLiableSchedule6'", "1"));
            SetCell(dataGridView1, 4, vCol, ScheduleSum("cAmt4", "tblTableRateData", "'SalesTaxable81','SalesTaxable82'", ""));
        }
    }
}
