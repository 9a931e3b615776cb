using System.Data;
using Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;
using System.IO;

namespace ValraNex
{
    partial class ClseFile704
    {
        /// <summary>
        /// Joins an address part onto what has been built so far, with ", " between them. A part
        /// that is empty or only whitespace adds nothing, because of the Trim checks. For example,
        /// ("Main Rd", "North") gives "Main Rd, North", ("", "North") gives "North", and ("Main
        /// Rd", " ") gives "Main Rd". Both arguments must be non-null, or Trim throws.
        /// </summary>
        private string GetAddressValue(string oldValue, string newValue)
        {
            // When newValue is blank, oldValue is returned exactly as passed, untrimmed.
            if (newValue.Trim().Length == 0)
                return oldValue;
            else
                if (oldValue.Trim().Length > 0)
                return oldValue + ", " + newValue;
            else
                return newValue;
        }

        /// <summary>
        /// Builds the workbook from the file at cSavePath, fills it one section at a time, then
        /// saves it back over that same path. The status label changes between steps, and
        /// Program.MdiObj.Refresh repaints the window during this long synchronous run.
        /// </summary>
        public void EFile704(string cSavePath, ToolStripStatusLabel obj)
        {
            clsProgress.startProgress();
            // Holds the label's current text so it can be put back after a successful save. Only
            // the success path restores it.
            string StatusMessage = obj.Text;
            obj.Text = "File Opening...";
            Program.MdiObj.Refresh();

            clsDBConnection obcon = new clsDBConnection();
            // Starts a separate Excel instance through COM. It must be released on every path,
            // which is why the try and catch below both call DisposeExcelInstance.
            Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.ApplicationClass();

            // Starts as null so the catch can still pass it to DisposeExcelInstance when
            // Workbooks.Add itself fails.
            Microsoft.Office.Interop.Excel.Workbook xBook = null;
            try
            {
            // Workbooks.Add with a path creates a new, unsaved workbook that uses that file as its
            // template. The file on disk is only written by SaveCopyAs below.
            xBook = oXL.Workbooks.Add(cSavePath);
            obj.Text = "Creating Part1...";
            Program.MdiObj.Refresh();

            // Every filler receives the same workbook and connection, and they run in this fixed
            // order. If one throws, the rest are skipped and control goes to the catch.
            this.EFile704LetterSub(xBook, obcon);
            obj.Text = "Creating Letter Submission...";
            Program.MdiObj.Refresh();

            this.EFile704Part1(xBook, obcon);
            obj.Text = "Creating Part2...";
            Program.MdiObj.Refresh();

            this.EFile704Part2(xBook, obcon);
            obj.Text = "Creating Sch. 1...";
            Program.MdiObj.Refresh();

            this.EFile704Sch1(xBook, obcon);
            obj.Text = "Creating Sch. 2...";
            Program.MdiObj.Refresh();

            this.EFile704Sch2(xBook, obcon);
            obj.Text = "Creating Sch. 3...";
            Program.MdiObj.Refresh();

            this.EFile704Sch3(xBook, obcon);
            obj.Text = "Creating Sch. 4...";
            Program.MdiObj.Refresh();

            this.EFile704Sch4(xBook, obcon);
            obj.Text = "Creating Sch. 5...";
            Program.MdiObj.Refresh();

            this.EFile704Sch5(xBook, obcon);
            obj.Text = "Creating Sch. 6...";
            Program.MdiObj.Refresh();

            this.EFile704Sch6(xBook, obcon);
            obj.Text = "Creating Ann. A...";
            Program.MdiObj.Refresh();

            this.EFile704AnnA(xBook, obcon);
            obj.Text = "Creating Ann. B...";
            Program.MdiObj.Refresh();

            this.EFile704AnnB(xBook, obcon);
            obj.Text = "Creating Ann. C...";
            Program.MdiObj.Refresh();

            this.EFile704AnnC(xBook, obcon);
            obj.Text = "Creating Ann. D...";
            Program.MdiObj.Refresh();

            this.EFile704AnnD(xBook, obcon);
            obj.Text = "Creating Ann. E...";
            Program.MdiObj.Refresh();

            this.EFile704AnnE(xBook, obcon);
            obj.Text = "Creating Ann. F...";
            Program.MdiObj.Refresh();

            this.EFile704AnnF(xBook, obcon);
            obj.Text = "Creating Ann. H...";
            Program.MdiObj.Refresh();

            this.EFile704AnnG(xBook, obcon);
            obj.Text = "Creating Ann. G...";
            Program.MdiObj.Refresh();

            this.EFile704AnnH(xBook, obcon);
            obj.Text = "Creating Ann. I...";
            Program.MdiObj.Refresh();

            this.EFile704AnnI(xBook, obcon);
            obj.Text = "Creating Ann. J Sec 1...";
            Program.MdiObj.Refresh();

            this.EFile704AnnJ1(xBook, obcon);
            obj.Text = "Creating Ann. J Sec 2...";
            Program.MdiObj.Refresh();

            this.EFile704AnnJ2(xBook, obcon);
            obj.Text = "Creating Ann. J Sec 3...";
            Program.MdiObj.Refresh();

            this.EFile704AnnJ5(xBook, obcon);
            obj.Text = "Creating Ann. J Sec 5...";
            Program.MdiObj.Refresh();

            this.EFile704AnnJ6(xBook, obcon);
            obj.Text = "Creating Ann. J Sec 6...";
            Program.MdiObj.Refresh();

            this.EFile704AnnK(xBook, obcon);
            obj.Text = "Saving...";
            Program.MdiObj.Refresh();
            // The progress indicator is stopped before saving, so it is not running during the
            // save.
            clsProgress.stopProgress();

            // SaveCopyAs overwrites the template path. Close(false) then discards the open
            // workbook without a save prompt.
            xBook.SaveCopyAs(cSavePath);
            xBook.Close(false, cSavePath, Type.Missing);
            oXL.Quit();
            // oXL is null from here on, so this path passes a null application to
            // DisposeExcelInstance.
            oXL = null;

            obj.Text = StatusMessage;
            clsCommon.DisposeExcelInstance(oXL, xBook);
            }
            catch
            {
                // A failure closes the workbook and Excel before the error is passed on.
                clsCommon.DisposeExcelInstance(oXL, xBook);
                throw;
            }
        }
        
        /// <summary>
        /// Fills the second worksheet (Excel's Worksheets collection starts at 1) from several
        /// tables. Every query is filtered by the client in clsCommon.vCodeNo, and most also by the
        /// year in clsCommon.nFyear.
        /// </summary>
        private void EFile704LetterSub( Microsoft.Office.Interop.Excel.Workbook xBook, clsDBConnection obcon)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dtOther = new System.Data.DataTable();
            int rwindex = 0;
            Worksheet xsheet = (Worksheet)xBook.Worksheets[2];

            dt = obcon.setDataSet("select * from tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID = 'SRDA'", "DATA");

            for (int x = 0; x < dt.Rows.Count; x++)
            {
                // -1 means "no target row". nID values "1" to "8" map to rows 12 to 19, which is
                // row = nID + 11; for example, "3" goes to row 14. Any other nID, including a null
                // one (which becomes "" through + ""), writes nothing.
                rwindex = -1;

                switch (dt.Rows[x]["nID"] + "")
                {
                    case "1":
                        rwindex = 12;
                        break;
                    case "2":
                        rwindex = 13;
                        break;
                    case "3":
                        rwindex = 14;
                        break;
                    case "4":
                        rwindex = 15;
                        break;
                    case "5":
                        rwindex = 16;
                        break;
                    case "6":
                        rwindex = 17;
                        break;
                    case "7":
                        rwindex = 18;
                        break;
                    case "8":
                        rwindex = 19;
                        break;
                }
                // If two rows share an nID, the later row overwrites the earlier one's cells.
                if (rwindex != -1)
                {
                   
                    // Writes both amounts side by side, in columns 14 and 17 of the mapped row.
                    xsheet.Cells[rwindex, 14] = dt.Rows[x]["nAmount"];
                    xsheet.Cells[rwindex, 17] = dt.Rows[x]["nAmount2"];
                }
            }

            dtOther = obcon.Execute("Select * From tblOtherSRDA where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + @"
                                    and cTableId = 'SRDA'", "DATA");
            // Only the first matching row's reason is written, into row 21, column 2.
            if (dtOther.Rows.Count > 0)
            {
                xsheet.Cells[21, 2] = dtOther.Rows[0]["cReason"].ToString();
            }

            System.Data.DataTable dtAuthSig = new System.Data.DataTable();

            // The query's iif turns the spelling "Authorized Signatory" into "Authorised
            // Signatory", so it matches the list checked below.
            dtAuthSig = obcon.Execute("Select cAuthName,iif(cAuthDesignation='Authorized Signatory','Authorised Signatory',cAuthDesignation) as `cAuthDesignation` from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster");
            if (dtAuthSig.Rows.Count > 0)
            {
                xsheet.Cells[2, 3] = dtAuthSig.Rows[0]["cAuthName"].ToString() ?? "";

                // The designation is written only when it is one of these four values. Any other
                // value leaves the cell blank.
                if ((dtAuthSig.Rows[0]["cAuthDesignation"].ToString() ?? "") == "Proprietor"
                    || (dtAuthSig.Rows[0]["cAuthDesignation"].ToString() ?? "") == "Partner"
                    || (dtAuthSig.Rows[0]["cAuthDesignation"].ToString() ?? "") == "Director"
                    || (dtAuthSig.Rows[0]["cAuthDesignation"].ToString() ?? "") == "Authorised Signatory")
                {
                    xsheet.Cells[2, 16] = dtAuthSig.Rows[0]["cAuthDesignation"].ToString() ?? "";
                }
                else
                {
                    xsheet.Cells[2, 16] = "";
                }
            }
            dtOther = obcon.Execute("Select * from tblSection61 where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear, "DATA");
            // VAT rows fill row 24 and CST rows fill row 25, while rows for any other act are
            // ignored. If there are several rows for one act, the last one wins.
            for (int x = 0; x < dtOther.Rows.Count; x++)
            {
                if (dtOther.Rows[x]["cAct"].ToString() == "VAT")
                {
                    xsheet.Cells[24, 3] = dtOther.Rows[x]["cChalanCINNo"].ToString();
                    xsheet.Cells[24, 4] = dtOther.Rows[x]["nAmount"].ToString();
                    // Keeps only the text before the first space, which drops any time part from
                    // the payment date.
                    string[] strDate = dtOther.Rows[x]["cPaymentDate"].ToString().Split(' ');
                    xsheet.Cells[24, 7] = strDate[0];
                    xsheet.Cells[24, 11] = dtOther.Rows[x]["cBankName"].ToString();
                    xsheet.Cells[24, 15] = dtOther.Rows[x]["cBranchName"].ToString();
                }
                else
                   if (dtOther.Rows[x]["cAct"].ToString() == "CST")
                {
                    xsheet.Cells[25, 3] = dtOther.Rows[x]["cChalanCINNo"].ToString();
                    xsheet.Cells[25, 4] = dtOther.Rows[x]["nAmount"].ToString();
                    string[] strDate = dtOther.Rows[x]["cPaymentDate"].ToString().Split(' ');
                    xsheet.Cells[25, 7] = strDate[0];
                    xsheet.Cells[25, 11] = dtOther.Rows[x]["cBankName"].ToString();
                    xsheet.Cells[25, 15] = dtOther.Rows[x]["cBranchName"].ToString();
                }
            }

            // The column aliases (such as `Name`) are the keys read below. The contact details
            // fill rows 29 to 31.
            dt = obcon.Execute(@"select nCodeNo as `Client Id`, cDisplayCodeNo as `Client Code`,cAuthName as `Name`,cCity,cMobNo,cEmail,cAuthDesignation 
                from tblClientMaster where nCodeNo = " + clsCommon.vCodeNo, "DATA");
            if (dt.Rows.Count > 0)
            {
                xsheet.Cells[29, 5] = dt.Rows[0]["Name"].ToString();
                xsheet.Cells[30, 5] = dt.Rows[0]["cAuthDesignation"].ToString();
                xsheet.Cells[31, 5] = dt.Rows[0]["cEmail"].ToString();
                xsheet.Cells[30, 15] = dt.Rows[0]["cMobNo"].ToString();
                xsheet.Cells[31, 17] = dt.Rows[0]["cCity"].ToString();
            }

            // If there are several certification rows, only the first is used.
            dt = obcon.Execute("Select cAuditDate from tblAuditCertification where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear, "DATA");
            if (dt.Rows.Count > 0)
            {
                // Splits a slash-separated date into day, month and year, which go to columns 8,
                // 12 and 16 of row 28.
                string[] strDate = dt.Rows[0]["cAuditDate"].ToString().Split('/');
                if (strDate.Length > 1)
                {
                    xsheet.Cells[28, 8] = strDate[0];
                    xsheet.Cells[28, 12] = strDate[1];
                    // Removes the first two characters of the year, so a four-character year is
                    // written as its last two characters.
                    xsheet.Cells[28, 16] = strDate[2].Remove(0, 2);
                }

            }
        }
    }
}
