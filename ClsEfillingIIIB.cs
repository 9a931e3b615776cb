/*
 * Fills the second worksheet of an Excel workbook with a client's tax-return details and saves the
 * result back to the chosen path. EFileIIIB starts Excel and builds a new workbook from the file
 * at cSavePath. It passes that workbook to EFileIIIBInformation, then saves a copy over the same
 * path and quits, updating a status label between steps. EFileIIIBInformation reads the client row
 * selected by clsCommon.vCodeNo and the first bank deposit row for that client and
 * clsCommon.nFyear. An option setting decides whether the signing date and place come from a
 * dialog or from today's date.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;


namespace ValraNex
{
    class ClsEfillingIIIB
    {
        /// <summary>
        /// Connection used by SALDETAIL; EFileIIIB passes it on to EFileIIIBInformation, which
        /// takes its connection as a parameter.
        /// </summary>
        clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// Joins two address parts with a comma. A blank newValue returns oldValue unchanged, a
        /// blank oldValue returns newValue, and otherwise "12 Main St" and "Area" give "12 Main St,
        /// Area". Blank means empty after trimming, and a null argument throws on Trim.
        /// </summary>
        private string GetAddressValue(string oldValue, string newValue)
        {
            if (newValue.Trim().Length == 0)
                return oldValue;
            else if (oldValue.Trim().Length > 0)
                return oldValue + ", " + newValue;
            else
                return newValue;
        }

        /// <summary>
        /// Runs the whole export and reports progress through obj. The label's original text is
        /// kept in lbltext and put back only after the workbook is saved and Excel has quit.
        /// </summary>
        public void EFileIIIB(string cSavePath, ToolStripStatusLabel obj)
        {
            clsProgress.startProgress();
            string lbltext = obj.Text;
            obj.Text = "File Opening...";
            // Repainting the main form lets the new status text appear while this call runs
            // synchronously.
            Program.MdiObj.Refresh();
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel.Workbook xBook = null;
            try
            {
            // Workbooks.Add with a path creates a new, unsaved workbook that uses the file at
            // cSavePath as its template, so the file on disk is not changed until SaveCopyAs.
            xBook = xlApp.Workbooks.Add(cSavePath);
            obj.Text = "Creating Form 501...";
            Program.MdiObj.Refresh(); 
            EFileIIIBInformation(xBook, obcon);
            obj.Text = "Creating Form 501...";
            Program.MdiObj.Refresh(); 
         
            clsProgress.stopProgress();
            xlApp.Visible = true;
            // SaveCopyAs writes the filled workbook over cSavePath, and the Close with false that
            // follows discards the in-memory workbook without a save prompt.
            xBook.SaveCopyAs(cSavePath);
            xBook.Close(false, cSavePath, Type.Missing);
            xlApp.Quit();
            xlApp = null;
            obj.Text = lbltext;
            }
            catch
            {
                // A failure closes the workbook and Excel before the error is passed on.
                clsCommon.DisposeExcelInstance(xlApp, xBook);
                throw;
            }
        }

        /// <summary>
        /// Writes client, bank and date fields into fixed row-and-column cells of the workbook's
        /// second sheet, so these positions must match the template's layout. When no client
        /// matches clsCommon.vCodeNo it returns early and the sheet keeps the template's contents.
        /// </summary>
        public void EFileIIIBInformation(Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {

            DataTable dtbl = new DataTable();
            DataTable dtblbankdtl = new DataTable();
            DataTable dset = new DataTable();
            Microsoft.Office.Interop.Excel.Worksheet xsheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[2];
            // The client code is concatenated straight into the SQL text, so clsCommon.vCodeNo
            // must hold a numeric value for the query to parse.
            dtbl = obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
            if (dtbl.Rows.Count == 0) { return; }
            xsheet.Cells[4, 14] = dtbl.Rows[0]["cPANNO"].ToString();
            xsheet.Cells[5, 14] = dtbl.Rows[0]["cTINNO"].ToString();
            xsheet.Cells[6, 14] = dtbl.Rows[0]["cTINNO"].ToString();
            xsheet.Cells[7, 14] = dtbl.Rows[0]["cClientName"].ToString();
            xsheet.Cells[8, 12] = dtbl.Rows[0]["cBldNo"].ToString();
            xsheet.Cells[8, 24] = dtbl.Rows[0]["cBldName"].ToString();
            xsheet.Cells[9, 12] = dtbl.Rows[0]["cStreet"].ToString();
            xsheet.Cells[9, 24] = dtbl.Rows[0]["cArea"].ToString();
            xsheet.Cells[10, 12] = dtbl.Rows[0]["cCity"].ToString() == null ? "" : dtbl.Rows[0]["cCity"].ToString();
            xsheet.Cells[10, 18] = dtbl.Rows[0]["cDistrict"].ToString() == null ? "" : dtbl.Rows[0]["cDistrict"].ToString();
            xsheet.Cells[10, 24] = dtbl.Rows[0]["cPIN"].ToString() == null ? "" : dtbl.Rows[0]["cPIN"].ToString();
            xsheet.Cells[11, 14] = dtbl.Rows[0]["cLocationSales"].ToString() == null ? "" : dtbl.Rows[0]["cLocationSales"].ToString();
            xsheet.Cells[11, 24] = dtbl.Rows[0]["cEmail"].ToString() == null ? "" : dtbl.Rows[0]["cEmail"].ToString();
            xsheet.Cells[12, 14] = dtbl.Rows[0]["cPhone"].ToString();
            // Each period date is split into three two-character pieces taken from character
            // positions 0, 2 and 6 of the string from clsCommon.StartDate or EndDate. Those
            // strings must be at least eight characters long, or Substring throws.
            xsheet.Cells[15, 14] = clsCommon.StartDate().Substring(0, 2);
            xsheet.Cells[15, 16] = clsCommon.StartDate().Substring(2, 2);
            xsheet.Cells[15, 18] = clsCommon.StartDate().Substring(6, 2);
            xsheet.Cells[15, 24] = clsCommon.EndDate().Substring(0, 2);
            xsheet.Cells[15, 26] = clsCommon.EndDate().Substring(2, 2);
            xsheet.Cells[15, 28] = clsCommon.EndDate().Substring(6, 2);

            xsheet.Cells[51, 10] = dtbl.Rows[0]["cAuthName"].ToString();
            xsheet.Cells[52, 10] = dtbl.Rows[0]["cAuthDesignation"].ToString();
            xsheet.Cells[53, 10] = dtbl.Rows[0]["cAuthEmail"].ToString();


            // Only the first matching deposit row is written into row 34. With no row for this
            // client and year, those cells keep the template's contents.
            dtblbankdtl = obcon.Execute("select * From tblBankDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "", "TBlBankD");
            if (dtblbankdtl.Rows.Count > 0)
            {
                xsheet.Cells[34, 2] = dtblbankdtl.Rows[0]["cCIN"].ToString();
                xsheet.Cells[34, 7] = dtblbankdtl.Rows[0]["nTaxAmt"].ToString();
                xsheet.Cells[34, 15] = dtblbankdtl.Rows[0]["cDtDeposit"].ToString();
                xsheet.Cells[34, 20] = dtblbankdtl.Rows[0]["cBankName"].ToString();
                xsheet.Cells[34, 25] = dtblbankdtl.Rows[0]["cBranchName"].ToString();
            }

            // A null result from ExecuteResult becomes an empty string before Program.val converts
            // it to a number. The query selects only rows where nDtPlace is 1, so the dialog
            // branch depends on that option being set.
            double flag = Program.val(obcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
            if (flag == 1)
            {
                FrmDatePlace ob = new FrmDatePlace();
                // ShowDialog blocks until the form closes, and the place and date are read
                // afterwards from clsCommon.cPlace and clsCommon.cDate.
                ob.ShowDialog();
                xsheet.Cells[50, 21] = clsCommon.cPlace.ToString() == null ? "" : clsCommon.cPlace.ToString();
                // An empty cDate leaves the three date cells of row 50 as the template has them.
                if (clsCommon.cDate != "")
                {
                    // Convert.ToDateTime parses with the current culture and throws on text it
                    // cannot read.
                    DateTime strdate = Convert.ToDateTime(clsCommon.cDate);
                    // Builds ddMMyy from clsCommon.cDate, e.g. 5 March 2024 gives "050324", split into "05",
                    // "03" and "24".
                    String onlyDate = strdate.Date.ToString("dd") + strdate.Date.ToString("MM") + strdate.Date.ToString("yy");

                    if (onlyDate != "")
                    {
                        xsheet.Cells[50, 09] = onlyDate.Substring(0, 2);
                        xsheet.Cells[50, 13] = onlyDate.Substring(2, 2);
                        xsheet.Cells[50, 17] = onlyDate.Substring(4, 2);
                    }
                }              
            }
            else
            {
                // Without the option, today's date fills the same three cells as two-digit day,
                // month and year.
                DateTime strdate = Convert.ToDateTime(DateTime.Now);
                String onlyDate = strdate.Date.ToString("dd") + strdate.Date.ToString("MM") + strdate.Date.ToString("yy");

                if (onlyDate != "")
                {
                    xsheet.Cells[50, 09] = onlyDate.Substring(0, 2);
                    xsheet.Cells[50, 13] = onlyDate.Substring(2, 2);
                    xsheet.Cells[50, 17] = onlyDate.Substring(4, 2);
                }
            }
        }

        /// <summary>
        /// Sums six income-band columns of TblEmpTaxDetail for one master record and merges the
        /// single result row into a DataSet under the table name TblEmpTaxDetail.
        /// </summary>
        private void SALDETAIL(Microsoft.Office.Interop.Excel.Worksheet xSheet, int nMasterId, int nRtnType, int nRtnPrd)
        {
            DataSet dset = new DataSet();
            // In Access SQL, IIF(ISNULL(SUM(x)),0,SUM(x)) returns 0 instead of NULL when no rows
            // match, so each backtick-quoted alias yields a number.
            dset.Merge(obcon.setDataSet("Select IIF(ISNULL(SUM(nUpTo20)),0,SUM(nUpTo20)) as `U20`," +
              "IIF(ISNULL(SUM(n2to25)),0,SUM(n2to25)) as `U225`," +
              "IIF(ISNULL(SUM(n25to35)),0,SUM(n25to35)) as `U235`," +
              "IIF(ISNULL(SUM(n35to50)),0,SUM(n35to50)) as `U350`," +
              "IIF(ISNULL(SUM(n50to100)),0,SUM(n50to100)) as `U510`," +
              "IIF(ISNULL(SUM(nMorethen100)),0,SUM(nMorethen100)) as `U100` " +
              "from TblEmpTaxDetail where  nMasterID = " + Convert.ToInt32(nMasterId) + " ", "TblEmpTaxDetail"));

            // An aggregate query without GROUP BY returns one row even when nothing matches, so
            // this count is 1 whenever the query succeeds.
            if (dset.Tables["TblEmpTaxDetail"].Rows.Count > 0)
            {

            }



        }




    }
}
