/*
 * Builds one or more Excel annexure workbooks from database rows for the current client and
 * financial year. NonAudit runs every query first and keeps the result tables and their starting
 * row counts in fields. It then calls EFile704Annexures, which does all the Excel work: it copies
 * a template workbook, fills a header sheet and one sheet per annexure (J1, J2, C, D, G, H, I),
 * runs a validation macro inside the workbook and saves it. Each annexure sheet takes only a fixed
 * number of rows, so row cursors and the Records counts carry over between passes, and further
 * numbered files are written until no rows remain.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.IO;
using System.Text.RegularExpressions;
using DataTable = System.Data.DataTable;
using Application = Microsoft.Office.Interop.Excel.Application;


namespace ValraNex
{
    /// <summary>
    /// Query results and remaining-row counts live in instance fields, so each NonAudit call resets
    /// them and then consumes them while writing files.
    /// </summary>
    class ClsNonAudit
    {
        /// <summary>
        /// Result tables filled by NonAudit. The J11 and J22 tables hold blank-TIN sums, and the
        /// J111 and J222 tables hold other-turnover sums.
        /// </summary>
        DataTable DTANNJ1, DTANNJ2, DTANNC, DTANND, DTANNG, DTANNH, DTANNI, DTANNJ11, DTANNJ111, DTANNJ22, DTANNJ222;
        /// <summary>
        /// Used here only for its FileCopy and Periodname helpers. A form instance is created with
        /// every ClsNonAudit.
        /// </summary>
        FrmEFiling EFMain = new FrmEFiling();
        DataTable DTTaxPERIOD, DTNONTIN,DTNONTIN2;
        clsDBConnection obcon = new clsDBConnection();
        /// <summary>
        /// These start as the full row count of each annexure table and, after each file, become
        /// the number of rows still unwritten. The export loop stops once all seven are zero or
        /// less.
        /// </summary>
        double RecordsJ1 = 0, RecordsJ2 = 0, RecordsC = 0, RecordsD = 0, RecordsG = 0, RecordsH = 0, RecordsI = 0;
        Application xApp = null;
        /// <summary>
        /// Only its first space-separated word is used: "Original" or "Revised" goes into the
        /// return-type cell, and anything else leaves that cell blank.
        /// </summary>
        public static String cDealerType = "";
        /// <summary>
        /// Loads every table the export needs, filtered by clsCommon.vCodeNo and clsCommon.nFyear,
        /// and records the starting row counts before writing the workbooks. cSavePath is the first
        /// file's path, and FilePath is the folder used for any further files.
        /// </summary>
        public void NonAudit(string cSavePath, ToolStripStatusLabel obj, string FilePath)
        {
            // The first J1 query uses Execute while the rest use setDataSet. Rows are grouped by
            // TIN, so each TIN gives one row. Rows with a blank TIN are left out here and summed
            // separately in DTANNJ11.
            DTANNJ1 = obcon.Execute("select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'TreeNodePart1AnnXJ12NonAudit' and cTINCustSupp <> '' group by cTINCustSupp ", "DATA");
            RecordsJ1 = DTANNJ1.Rows.Count;

            DTANNJ2 = obcon.setDataSet("select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'TreeNodePart2AnnXJ12NonAudit'  and cTINCustSupp <> ''  group by cTINCustSupp  ", "DATA");
            RecordsJ2 = DTANNJ2.Rows.Count;

            DTANNC = obcon.setDataSet("select * from tblAnnexureCSch1 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='AnnexCAnnXCD' order by nID", "DATA");
            RecordsC = DTANNC.Rows.Count;

            DTANND = obcon.setDataSet("select TaxData.nContid as `nContid`,TaxData.cAmt1 as `cAmt1`,TaxData.cAmt2 as `cAmt2`,TaxData.cAmt3 as `cAmt3`,TaxData.cAmt4 as `cAmt4`,TaxData.cPayDate as `cPayDate`,TaxData.cQuantum as `cQuantum` from tblTableTaxData  as `TaxData` left join tblContractorMaster as `tblCont` On  TaxData.nContid=tblCont.Nid where TaxData.nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='TBTDSSch1AnnXCD' ", "DATA");
            RecordsD = DTANND.Rows.Count;

            DTANNG = obcon.setDataSet("select cDealerName,cTinNo,cDealerType,cFormIssued,cDCNo,sum(cGrossAmt),sum(cAmtW) from tblAnnexures where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'DOPNEW' Group by cDealerName,cTinNo,cDealerType,cFormIssued,cDCNo ", "DATA");
            RecordsG = DTANNG.Rows.Count;

            DTANNH = obcon.setDataSet("select * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ConsignSupportedAnnXHI'", "DATA");
            RecordsH = DTANNH.Rows.Count;

            DTANNI = obcon.setDataSet("select * from tblTableForm where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='SalesSupportedAnnXHI' ", "DATA");
            RecordsI = DTANNI.Rows.Count;

            // Sums the part-1 rows that have an empty TIN. Grouping on that single blank value
            // gives at most one row, and only whether a row exists is checked, to mark J1 as
            // present.
            DTANNJ11 = obcon.setDataSet("select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'TreeNodePart1AnnXJ12NonAudit'  and cTINCustSupp ='' group by cTINCustSupp", "DATA");
            // Other-turnover totals for part 1, one row per portal period. Only the first row is
            // read: it supplies the period cells on the header sheet and the turnover cell on the
            // J1 sheet.
            DTANNJ111 = obcon.setDataSet("select sum(nTurnoverAmt)as nTurnoverAmt,nPortalPeriodFrom,nPortalPeriodTo from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'TreeNodePart1AnnXJ12NonAudit' group by nPortalPeriodFrom,nPortalPeriodTo ", "DATA");

            DTANNJ22 = obcon.setDataSet("select cTINCustSupp,sum(nTaxAmount) as nTaxAmount,sum(nOutputAmount) as nOutputAmount from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'TreeNodePart2AnnXJ12NonAudit'   and cTINCustSupp = '' group by cTINCustSupp", "DATA");
            // Unlike the part-1 query, this one is not grouped by period, so it yields one total
            // row.
            DTANNJ222 = obcon.setDataSet("select sum(nTurnoverAmt)as nTurnoverAmt from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = 'TreeNodePart2AnnXJ12NonAudit'", "DATA");
            // nFirstReturn and nLastRetrun for the current period and return set the two Yes/No
            // flags on the header sheet.
            DTTaxPERIOD = obcon.setDataSet("Select nFirstReturn,nLastRetrun from tblReturnTaxPeriod where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "", "tblReturnTaxPeriod");

            //others turnover
            DTNONTIN = obcon.setDataSet("Select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'TreeNodePart1AnnXJ12NonAudit'", "DATA");
            // Every part-2 other-turnover row. The J2 loop writes each row's non-TIN amounts into
            // the same two cells.
            DTNONTIN2 = obcon.setDataSet("Select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'TreeNodePart2AnnXJ12NonAudit'", "DATA");

            EFile704Annexures(obcon, cSavePath, obj, FilePath);
        }
        /// <summary>
        /// Writes the workbooks with one full pass per file. Each pass copies the template to
        /// SavePath and fills up to a fixed number of rows per annexure, starting at that
        /// annexure's cursor (pjoubseq, sjoubseq, cRow and so on). It then validates, saves and
        /// quits Excel. The cursors keep their values across passes, so the next file continues
        /// where the last one stopped; for example, 2500 J1 rows are split as 999, 999 and 502 over
        /// three files.
        /// </summary>
        private void EFile704Annexures(clsDBConnection obcon, string SavePath, ToolStripStatusLabel obj, string FilePath)
        {

            clsProgress.startProgress();

            int nFileSeq = 0;
            int pjoubseq = 0, sjoubseq = 0, cRow = 0, dRow = 0, gRow = 0, hRow = 0, iRow = 0;
            //Creating ananexures
            string sText = obj.Text;
            // The label's earlier text is kept in sText and restored after each file is saved.
            obj.Text = "File Opening...";
            Program.MdiObj.Refresh();
            Application xApp = null;
            Workbook xBook = null;
            try
            {
            while (true)
            {
                // A new Excel instance is started for every file, and the previous one is quit at
                // the end of its pass.
                xApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                // The template is copied to the target path and the workbook is created from that
                // copy. When FileCopy returns false, the method returns before any cell is
                // written.
                Boolean IllFound = EFMain.FileCopy(System.Windows.Forms.Application.StartupPath + "\\ExlFile\\e-Return_Annexures.xls", SavePath);
                xBook = xApp.Workbooks.Add(SavePath);
                obj.Text = "Creating Annexures...";
                Program.MdiObj.Refresh();
                // Worksheet 3 is the header sheet, holding the return details and one Yes/No flag
                // per annexure.
                Worksheet xSheet = (Worksheet)xBook.Worksheets[3];
                if (!IllFound)
                {
                    return;
                }
                // A dealer type with no space still splits into one element, so sDealerType[0]
                // always exists.
                string[] sDealerType = cDealerType.Split(' ');
                if (sDealerType[0].ToString() == "Original" || sDealerType[0].ToString() == "Revised")
                { xSheet.Cells[4, 3] = sDealerType[0]; }
                else
                { xSheet.Cells[4, 3] = ""; }
                if (DTANNJ111.Rows.Count > 0)
                {
                    xSheet.Cells[4, 6] = DTANNJ111.Rows[0]["nPortalPeriodFrom"].ToString();
                    xSheet.Cells[4, 7] = DTANNJ111.Rows[0]["nPortalPeriodTo"].ToString();
                }
                // With no tax-period row, both the first-return and last-return flags default to
                // No.
                if (DTTaxPERIOD.Rows.Count > 0)
                {
                    if (DTTaxPERIOD.Rows[0]["nFirstReturn"].ToString() == "1")
                    {
                        xSheet.Cells[3, 9] = "Yes";
                    }
                    else
                    {
                        xSheet.Cells[3, 9] = "No";
                    }

                    if (DTTaxPERIOD.Rows[0]["nLastRetrun"].ToString() == "1")
                        xSheet.Cells[4, 9] = "Yes";
                    else
                        xSheet.Cells[4, 9] = "No";
                }
                else
                {
                    xSheet.Cells[3, 9] = "No";
                    xSheet.Cells[4, 9] = "No";
                }

                // If the client master has no row for the code number, the method returns and no
                // header or annexure data is written.
                DataTable DT = obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
                if (DT.Rows.Count == 0)
                    return;
                if (DT.Rows.Count > 0)
                {
                    // The client TIN is written with a trailing V appended.
                    xSheet.Cells[2, 3] = DT.Rows[0]["cTINNO"] + "V";
                    xSheet.Cells[2, 6] = clsCommon.nFyear + " - " + (clsCommon.nFyear + 1);
                    // The sequence cell is filled only on later files: the first file leaves it as
                    // in the template, the second gets 2 and the third gets 3.
                    if (nFileSeq > 0)
                    {
                        xSheet.Cells[2, 8] = nFileSeq + 1;
                    }

                }

                // && binds tighter than ||, so this reads: J1 rows remain, or blank-TIN rows
                // exist, or a period row exists whose turnover is non-zero. The Rows.Count test
                // also stops Rows[0] from being read on an empty table. On later files RecordsJ1
                // is the remaining count, but the blank-TIN and turnover tests give the same
                // answer on every file.
                if (RecordsJ1 > 0 || DTANNJ11.Rows.Count > 0 || DTANNJ111.Rows.Count > 0 && (Program.val(DTANNJ111.Rows[0]["nTurnoverAmt"] + "") != 0)) xSheet.Cells[5, 3] = "Yes";
                else xSheet.Cells[5, 3] = "No";

                if (RecordsJ2 > 0 || DTANNJ22.Rows.Count > 0 || DTANNJ222.Rows.Count > 0 && (Program.val(DTANNJ222.Rows[0]["nTurnoverAmt"] + "") != 0)) xSheet.Cells[6, 3] = "Yes";
                else xSheet.Cells[6, 3] = "No";

                if (RecordsC > 0) xSheet.Cells[7, 3] = "Yes"; else xSheet.Cells[7, 3] = "No";
                if (RecordsD > 0) xSheet.Cells[8, 3] = "Yes"; else xSheet.Cells[8, 3] = "No";
                if (RecordsG > 0) xSheet.Cells[9, 3] = "Yes"; else xSheet.Cells[9, 3] = "No";
                if (RecordsH > 0) xSheet.Cells[10, 3] = "Yes"; else xSheet.Cells[10, 3] = "No";
                if (RecordsI > 0) xSheet.Cells[11, 3] = "Yes"; else xSheet.Cells[11, 3] = "No";


                obj.Text = "Creating Ann. J1...";
                Program.MdiObj.Refresh();
                // Worksheet 4 is Annexure J1, and the header flag is repeated in its own cell.
                xSheet = (Worksheet)xBook.Worksheets[4];
                if (RecordsJ1 > 0 || DTANNJ11.Rows.Count > 0 || DTANNJ111.Rows.Count > 0 && (Program.val(DTANNJ111.Rows[0]["nTurnoverAmt"] + "") != 0)) xSheet.Cells[3, 6] = "Yes"; else xSheet.Cells[3, 6] = "No";
                int rj1 = 0;
                // At most 999 TIN rows go to sheet rows 8 to 1006 per file. pjoubseq indexes
                // DTANNJ1 and is never reset, so a second file starts at table row 999.
                for (; rj1 < RecordsJ1 && rj1 < 999; rj1++)
                {
                    string val = DTANNJ1.Rows[pjoubseq]["cTINCustSupp"].ToString();
                    // An 11-character TIN gets a trailing V; any other length, including empty, is
                    // written unchanged. J2, C and D follow the same rule.
                    if (val.Length == 11)
                    {
                        xSheet.Cells[8 + rj1, 2] = DTANNJ1.Rows[pjoubseq]["cTINCustSupp"] + "V";
                    }
                    else
                    {
                        xSheet.Cells[8 + rj1, 2] = DTANNJ1.Rows[pjoubseq]["cTINCustSupp"];
                    }
                    xSheet.Cells[8 + rj1, 3] = DTANNJ1.Rows[pjoubseq]["nTaxAmount"];
                    xSheet.Cells[8 + rj1, 4] = DTANNJ1.Rows[pjoubseq]["nOutputAmount"];
                    pjoubseq++;
                }
                // Non-TIN holder amounts come from the first part-1 other-turnover row and go to
                // row 1007, just below the data rows. A zero amount leaves that cell as the
                // template had it.
                if (DTNONTIN.Rows.Count > 0)
                {
                    if (Convert.ToDouble(DTNONTIN.Rows[0]["nNonTinHodlerAmt1"]) != 0)
                    {
                        xSheet.Cells[1007, 3] = DTNONTIN.Rows[0]["nNonTinHodlerAmt1"];
                    }
                    if (Convert.ToDouble(DTNONTIN.Rows[0]["nNonTinHodlerAmt2"]) != 0)
                    {
                        xSheet.Cells[1007, 4] = DTNONTIN.Rows[0]["nNonTinHodlerAmt2"];
                    }
                }
                // Turnover without a TIN goes to row 1008, and only when it is non-zero.
                if (DTANNJ111.Rows.Count > 0)
                {
                    if (Program.val(DTANNJ111.Rows[0]["nTurnoverAmt"] + "") != 0)
                    {
                        xSheet.Cells[1008, 3] = DTANNJ111.Rows[0]["nTurnoverAmt"];
                    }
                }
                // Leaves the number of J1 rows still to write: 2500 rows become 1501 after the
                // first file, 502 after the second and 0 after the third.
                RecordsJ1 = DTANNJ1.Rows.Count - pjoubseq;


                obj.Text = "Creating Ann. J2...";
                Program.MdiObj.Refresh();
                // Worksheet 5 is Annexure J2, laid out like J1 but driven by its own cursor,
                // sjoubseq.
                xSheet = (Worksheet)xBook.Worksheets[5];
                if (RecordsJ2 > 0 || DTANNJ22.Rows.Count > 0 || DTANNJ222.Rows.Count > 0 && (Program.val(DTANNJ222.Rows[0]["nTurnoverAmt"] + "") != 0)) xSheet.Cells[3, 6] = "Yes"; else xSheet.Cells[3, 6] = "No";
                int J2j1 = 0;
                for (; J2j1 < RecordsJ2 && J2j1 < 999; J2j1++)
                {
                    string val = DTANNJ2.Rows[sjoubseq]["cTINCustSupp"].ToString();
                    if (val.Length == 11)
                    {
                        xSheet.Cells[8 + J2j1, 2] = DTANNJ2.Rows[sjoubseq]["cTINCustSupp"] + "V";
                    }
                    else
                    {
                        xSheet.Cells[8 + J2j1, 2] = DTANNJ2.Rows[sjoubseq]["cTINCustSupp"];
                    }
                    xSheet.Cells[8 + J2j1, 3] = DTANNJ2.Rows[sjoubseq]["nTaxAmount"];
                    xSheet.Cells[8 + J2j1, 4] = DTANNJ2.Rows[sjoubseq]["nOutputAmount"];
                    sjoubseq++;
                }
                // Each part-2 other-turnover row overwrites the two cells at row 1007, so when
                // there are several rows the last one read stands. Unlike J1, zero amounts are
                // written too.
                for (J2j1 = 0; J2j1 < DTNONTIN2.Rows.Count && J2j1 < 1000; J2j1++)
                {
                    xSheet.Cells[1007, 3] = DTNONTIN2.Rows[J2j1]["nNonTinHodlerAmt1"];
                    xSheet.Cells[1007, 4] = DTNONTIN2.Rows[J2j1]["nNonTinHodlerAmt2"];
                }
                if (DTANNJ222.Rows.Count > 0)
                {
                    if (Program.val(DTANNJ222.Rows[0]["nTurnoverAmt"] + "") != 0) xSheet.Cells[1008, 3] = DTANNJ222.Rows[0]["nTurnoverAmt"];
                }
                RecordsJ2 = DTANNJ2.Rows.Count - sjoubseq;

                obj.Text = "Creating Ann. C...";
                Program.MdiObj.Refresh();
                // Worksheet 6 is Annexure C: up to 99 rows per file, filling sheet rows 6 to 104.
                xSheet = (Worksheet)xBook.Worksheets[6];
                if (RecordsC > 0) xSheet.Cells[2, 6] = "Yes"; else xSheet.Cells[2, 6] = "No";
                int c = 0;
                for (; c < RecordsC && c < 99; c++)
                {
                    xSheet.Cells[6 + c, 2] = DTANNC.Rows[cRow]["cName"];
                    xSheet.Cells[6 + c, 3] = DTANNC.Rows[cRow]["cAddress"];
                    String val = DTANNC.Rows[cRow]["cTIN"].ToString();
                    if (val.Length == 11)
                    {
                        xSheet.Cells[6 + c, 4] = DTANNC.Rows[cRow]["cTIN"] + "V";
                    }
                    else
                    {
                        xSheet.Cells[6 + c, 4] = DTANNC.Rows[cRow]["cTIN"];
                    }
                    // An empty certificate date stays blank; otherwise the date is parsed and
                    // written as two-digit day, month and year.
                    xSheet.Cells[6 + c, 5] = DTANNC.Rows[cRow]["cCertDate"] + "" == "" ? "" : Convert.ToDateTime(DTANNC.Rows[cRow]["cCertDate"]).ToString("dd/MM/yy");
                    xSheet.Cells[6 + c, 6] = DTANNC.Rows[cRow]["nAmount"];
                    cRow++;
                }
                RecordsC = DTANNC.Rows.Count - cRow;

                obj.Text = "Creating Ann. D...";
                Program.MdiObj.Refresh();
                // Worksheet 7 is Annexure D: up to 499 contractor rows per file, starting at sheet
                // row 6.
                xSheet = (Worksheet)xBook.Worksheets[7];
                if (RecordsD > 0) xSheet.Cells[2, 8] = "Yes"; else xSheet.Cells[2, 8] = "No";
                int d = 0;
                for (; d < RecordsD && d < 499; d++)
                {
                    // Contractor name and RC number are fetched by the row's nContid with two
                    // separate queries, so each D row costs two extra database calls.
                    xSheet.Cells[6 + d, 2] = obcon.ExecuteResult("select cContName from tblContractorMaster where nCodeNo=" + clsCommon.vCodeNo + " and nId=" + DTANND.Rows[dRow]["nContid"] + " ");
                    String val = obcon.ExecuteResult("select cRcNo from tblContractorMaster where nCodeNo=" + clsCommon.vCodeNo + " and nId=" + DTANND.Rows[dRow]["nContid"] + " ");
                    if (val.Length == 11)
                    {
                        xSheet.Cells[6 + d, 3] = (val + "V");
                    }
                    else
                    {
                        xSheet.Cells[6 + d, 3] = (val);
                    }
                    // The amount columns are written in the order cAmt1, cAmt4, cAmt2, cQuantum,
                    // cAmt3, which differs from their order in the query.
                    xSheet.Cells[6 + d, 4] = DTANND.Rows[dRow]["cAmt1"];
                    xSheet.Cells[6 + d, 5] = DTANND.Rows[dRow]["cAmt4"];
                    xSheet.Cells[6 + d, 6] = DTANND.Rows[dRow]["cAmt2"];
                    xSheet.Cells[6 + d, 7] = DTANND.Rows[dRow]["cQuantum"];
                    xSheet.Cells[6 + d, 8] = DTANND.Rows[dRow]["cAmt3"];
                    dRow++;
                }
                RecordsD = DTANND.Rows.Count - dRow;

                obj.Text = "Creating Ann. G...";
                Program.MdiObj.Refresh();
                // Worksheet 8 is Annexure G: up to 999 grouped dealer rows per file from sheet row
                // 7, with the TIN written as stored and no V suffix.
                xSheet = (Worksheet)xBook.Worksheets[8];
                if (RecordsG > 0) xSheet.Cells[2, 8] = "Yes"; else xSheet.Cells[2, 8] = "No";
                int g = 0;
                double GrossAmt = 0, GNtAmt = 0;
                for (; g < RecordsG && g < 999; g++)
                {
                    if (g < 1000)
                    {
                        xSheet.Cells[7 + g, 2] = DTANNG.Rows[gRow]["cDealerName"];
                        String val = DTANNG.Rows[gRow]["cTinNo"].ToString();
                        if (val.Length == 11)
                        {
                            xSheet.Cells[7 + g, 3] = DTANNG.Rows[gRow]["cTinNo"];
                        }
                        else
                        {
                            xSheet.Cells[7 + g, 3] = DTANNG.Rows[gRow]["cTinNo"];
                        }
                        xSheet.Cells[7 + g, 4] = DTANNG.Rows[gRow]["cDealerType"];
                        xSheet.Cells[7 + g, 5] = DTANNG.Rows[gRow]["cFormIssued"];
                        xSheet.Cells[7 + g, 6] = DTANNG.Rows[gRow]["cDCNo"];
                        // The unaliased sum(cGrossAmt) and sum(cAmtW) columns of the G query are
                        // read here under the names Expr1005 and Expr1006.
                        xSheet.Cells[7 + g, 7] = DTANNG.Rows[gRow]["Expr1005"];
                        xSheet.Cells[7 + g, 8] = DTANNG.Rows[gRow]["Expr1006"];
                        gRow++;
                    }
                    else
                    {
                        GrossAmt = GrossAmt + Program.val(DTANNG.Rows[gRow]["Expr1005"] + "");
                        GNtAmt = GNtAmt + Program.val(DTANNG.Rows[gRow]["Expr1006"] + "");
                    }
                }
                RecordsG = DTANNG.Rows.Count - gRow;

                obj.Text = "Creating Ann. H...";
                Program.MdiObj.Refresh();
                // Worksheet 9 is Annexure H: up to 199 rows per file from sheet row 7. Columns 4
                // and 8 are left untouched, and the TIN gets no V suffix.
                xSheet = (Worksheet)xBook.Worksheets[9];
                if (RecordsH > 0) xSheet.Cells[2, 11] = "Yes"; else xSheet.Cells[2, 11] = "No";
                int h = 0;
                for (; h < RecordsH && h < 199; h++)
                {
                    xSheet.Cells[7 + h, 2] = DTANNH.Rows[hRow]["cName"];
                    String val = DTANNH.Rows[hRow]["cTIn"].ToString();
                    if (val.Length == 11)
                    {
                        xSheet.Cells[7 + h, 3] = DTANNH.Rows[hRow]["cTIn"];
                    }
                    else
                    {
                        xSheet.Cells[7 + h, 3] = DTANNH.Rows[hRow]["cTIn"];
                    }
                    xSheet.Cells[7 + h, 5] = DTANNH.Rows[hRow]["cIno"];
                    xSheet.Cells[7 + h, 6] = (DTANNH.Rows[hRow]["cDate"] + "" == "" ? "" : Convert.ToDateTime(DTANNH.Rows[hRow]["cDate"]).ToString("dd/MM/yy"));
                    xSheet.Cells[7 + h, 7] = DTANNH.Rows[hRow]["cAmt"];
                    xSheet.Cells[7 + h, 9] = DTANNH.Rows[hRow]["nTaxRt"];
                    hRow++;
                }
                RecordsH = DTANNH.Rows.Count - hRow;

                obj.Text = "Creating Ann. I...";
                Program.MdiObj.Refresh();
                // Worksheet 10 is Annexure I: up to 999 rows per file from sheet row 7, with the
                // TIN written as stored.
                xSheet = (Worksheet)xBook.Worksheets[10];
                if (RecordsI > 0) xSheet.Cells[2, 11] = "Yes"; else xSheet.Cells[2, 11] = "No";
                int i = 0;
                for (; i < RecordsI && i < 999; i++)
                {
                    xSheet.Cells[7 + i, 2] = DTANNI.Rows[iRow]["cName"];
                    String val = DTANNI.Rows[iRow]["cTIn"].ToString();
                    xSheet.Cells[7 + i, 3] = DTANNI.Rows[iRow]["cTIn"];
                    xSheet.Cells[7 + i, 4] = DTANNI.Rows[iRow]["cDeclaration"];
                    xSheet.Cells[7 + i, 5] = DTANNI.Rows[iRow]["cIno"];
                    xSheet.Cells[7 + i, 6] = (DTANNI.Rows[iRow]["cDate"] + "" == "" ? "" : Convert.ToDateTime(DTANNI.Rows[iRow]["cDate"]).ToString("dd/MM/yy"));
                    xSheet.Cells[7 + i, 7] = DTANNI.Rows[iRow]["cAmt"];
                    xSheet.Cells[7 + i, 8] = DTANNI.Rows[iRow]["nTaxAmt1"];
                    xSheet.Cells[7 + i, 9] = DTANNI.Rows[iRow]["nTaxRt"];
                    iRow++;
                }
                RecordsI = DTANNI.Rows.Count - iRow;
                clsProgress.stopProgress();
                // Runs the workbook's own validation macro after every sheet is filled, so it
                // checks this file's data.
                xApp.Run("Annexures.cmdvalidate_Click()");
                xApp.Visible = false;

                // SaveCopyAs writes the filled workbook to SavePath, and Close then discards it
                // without saving again. Excel is quit before the next pass starts a new instance.
                xBook.SaveCopyAs(SavePath);
                xBook.Close(false, SavePath, Type.Missing);
                xBook = null;
                xApp.Quit();
                xApp = null;
                obj.Text = sText;
                // The loop ends only when no annexure has rows left. Any annexure with remaining
                // rows causes another file, which again fills the header sheet and the fixed cells
                // below the data rows.
                if (RecordsJ1 <= 0 && RecordsJ2 <= 0 && RecordsC <= 0 && RecordsD <= 0 && RecordsG <= 0 && RecordsH <= 0 && RecordsI <= 0)
                {
                    break;
                }
                nFileSeq++;
                // Later files go into the FilePath folder, named from the period name, then the
                // sequence number, then _e-Return_Annexures.xls; the second file uses sequence 1.
                SavePath = (FilePath + "\\" + EFMain.Periodname() + nFileSeq + "_e-Return_Annexures.xls");


            }
            // By this point the last pass has already set xApp and xBook to null.
            clsCommon.DisposeExcelInstance(xApp, xBook);
            }
            catch
            {
                // A failure closes the workbook and Excel before the error is passed on.
                clsCommon.DisposeExcelInstance(xApp, xBook);
                throw;
            }
        }

    }
}
