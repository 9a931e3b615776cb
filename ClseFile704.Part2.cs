/*
 * Fills the fourth worksheet of an open Excel workbook with one client's details for one financial
 * year, using clsCommon.vCodeNo as the client key and clsCommon.nFyear as the year. Each block
 * runs a query through obcon.setDataSet, which returns a DataTable, and writes fields from the
 * first row, or from a capped number of rows, into fixed row and column positions of the sheet.
 * The dt table holds the client master row until late in the method, and several blocks read from
 * it, so it is not replaced until the status mapping has run. The dt1 table is reused and
 * overwritten by each query in turn.
 */
using System;
using System.Data;
using Microsoft.Office.Interop.Excel;
namespace ValraNex
{
    partial class ClseFile704
    {
        /// <summary>
        /// Writes straight into the caller's workbook and returns nothing. It stops early only when
        /// the client master lookup finds no row; empty results from any later query just leave
        /// their cells untouched.
        /// </summary>
        public void EFile704Part2(Workbook xBook, clsDBConnection obcon)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            // Excel interop collections are 1-based, so index 4 is the fourth sheet. Cells take
            // the row first and then the column.
            Microsoft.Office.Interop.Excel.Worksheet excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)xBook.Worksheets[4];
            string cAdd = "";
            

            // If this query returns no row, nothing is written. Every later dt.Rows[0] access
            // depends on this check having passed.
            dt = obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
            if (dt.Rows.Count == 0)
                return;

            // Appending "" turns a DBNull or null field into an empty string before it goes into
            // the cell.
            excelSheet.Cells[11, 7] = dt.Rows[0]["cTradeName"] + "";

            // This result is only read from the dt1.Rows.Count > 0 block below, after the four
            // client master cells have been written.
            dt1 = obcon.setDataSet("Select * from tblAuditBusInfo  where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + " ", "DATA");
            excelSheet.Cells[7, 7] = dt.Rows[0]["cEmail"];
            excelSheet.Cells[8, 7] = dt.Rows[0]["cMobNo"];
            excelSheet.Cells[9, 7] = dt.Rows[0]["cPANNO"];
            excelSheet.Cells[10, 7] = dt.Rows[0]["cClientName"];

            if (dt1.Rows.Count > 0)
            {
                excelSheet.Cells[78, 9] = dt1.Rows[0]["nWCapital"];
                // The address is built from the client master only when cChangeAddress reads "0".
                // Any other value, including an empty field, leaves row 12 alone.
                if ((dt1.Rows[0]["cChangeAddress"] + "") == "0")
                {
                    cAdd = "";
                    // Each GetAddressValue call gets the text built so far plus the next field,
                    // and its return value replaces cAdd. The order of these calls therefore sets
                    // the order of the parts in the final address.
                    cAdd = GetAddressValue(cAdd, dt.Rows[0]["cBldNo"].ToString());
                    cAdd = GetAddressValue(cAdd, dt.Rows[0]["cBldName"].ToString());
                    cAdd = GetAddressValue(cAdd, dt.Rows[0]["cStreet"].ToString());
                    cAdd = GetAddressValue(cAdd, dt.Rows[0]["cArea"].ToString());
                    cAdd = GetAddressValue(cAdd, dt.Rows[0]["cCity"].ToString());
                    cAdd = GetAddressValue(cAdd, dt.Rows[0]["cPIN"].ToString());
                    cAdd = GetAddressValue(cAdd, dt.Rows[0]["cDistrict"].ToString());
                    cAdd = GetAddressValue(cAdd, dt.Rows[0]["cState"].ToString());
                    excelSheet.Cells[12, 7] = cAdd;

                }
                // cChangeAddPlace is read from the business-info row before dt1 is replaced by the
                // place query inside this block.
                if ((dt1.Rows[0]["cChangeAddPlace"] + "") == "0")
                {
                    dt1 = obcon.setDataSet("Select * From tblGeneralInfoPlace  where nCodeNo= " + clsCommon.vCodeNo + " order by nID", "DATA");
                    // At most eight places are written, into sheet rows 15 to 22, in nID order.
                    // Any rows beyond that are ignored.
                    for (int i = 0; i < dt1.Rows.Count && i < 8; i++)
                    {
                        cAdd = "";
                        excelSheet.Cells[15 + i, 2] = dt1.Rows[i]["cName"].ToString();
                        excelSheet.Cells[15 + i, 3] = dt1.Rows[i]["cBName"].ToString();
                        cAdd = GetAddressValue(cAdd, dt1.Rows[i]["cStreet"].ToString());
                        cAdd = GetAddressValue(cAdd, dt1.Rows[i]["cArea"].ToString());
                        excelSheet.Cells[15 + i, 5] = cAdd;
                        excelSheet.Cells[15 + i, 8] = dt1.Rows[i]["cCity"].ToString();
                        excelSheet.Cells[15 + i, 9] = dt1.Rows[i]["cPIN"].ToString();
                        excelSheet.Cells[15 + i, 10] = dt1.Rows[i]["cDistrict"].ToString();
                    }
                }
            }

            // Reads at most eight rows. Each recognised cSpecifyName writes its registration
            // number into a fixed row of column 8; names that match no case write nothing. If two
            // rows share a name, the later row overwrites the earlier one.
            dt1 = obcon.setDataSet("Select * From tblAuditBusInfoOAct where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "", "DATA");
            for (int i = 0; i < dt1.Rows.Count && i < 8; i++)
            {
                switch (dt1.Rows[i]["cSpecifyName"] + "")
                {
                    case "P.T.Act,1975":
                        excelSheet.Cells[24, 8] = dt1.Rows[i]["cRegNo"] + "";
                     // An empty date gives an empty cell. Anything else is parsed with
                     // Convert.ToDateTime and written as day/month/two-digit-year text.
                     excelSheet.Cells[25, 8] = (dt1.Rows[i]["cEffectDate"] + "" == "" ? "" : Convert.ToDateTime(dt1.Rows[i]["cEffectDate"]).ToString("dd/MM/yy"));
                        break;
                    case "Luxury Act,1987":
                        excelSheet.Cells[31, 8] = dt1.Rows[i]["cRegNo"] + "";
                        break;
                    case "Entry Tax on Goods Act,2002":
                        excelSheet.Cells[34, 8] = dt1.Rows[i]["cRegNo"] + "";
                        break;
                    case "Sugarcane Purchase Tax Act,1962":
                        excelSheet.Cells[35, 8] = dt1.Rows[i]["cRegNo"] + "";
                        break;
                    case "Service Tax":
                        excelSheet.Cells[40, 8] = dt1.Rows[i]["cRegNo"] + "";
                        break;
                }
            }
            dt1 = obcon.setDataSet("Select * from tblAuditTable1 where  nCodeNo = " + clsCommon.vCodeNo + " and  nFinYear =" + clsCommon.nFyear + "", "tblAuditTable1");
            if (dt1.Rows.Count > 0)
            {
                excelSheet.Cells[36, 8] = dt1.Rows[0]["cEligiCerNo"] + "";
                excelSheet.Cells[37, 8] = dt1.Rows[0]["cEntiCerNo"] + "";
            }

            cAdd = "";
            
            // Writes the count of units rows for this client and year whose nWhSepBooks equals 1.
            excelSheet.Cells[42, 9] = obcon.ExecuteResult("Select count(*) From  tblAuditGenInfoUnits   where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nWhSepBooks=1 ");
            cAdd = "";
            dt1 = obcon.setDataSet("Select * From  tblAuditGenInfoUnits   where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " ", "DATA");
            // At most nine units are written, into rows 45 to 53. Column 3 joins floor and
            // building, and column 5 joins plot, street and address, each using the same
            // GetAddressValue chaining.
            for (int i = 0; i < dt1.Rows.Count && i < 9; i++)
            {
                excelSheet.Cells[45 + i, 2] = dt1.Rows[i]["cUnits"];
                cAdd = "";
                cAdd = GetAddressValue(cAdd, dt1.Rows[i]["cFloor"].ToString());
                cAdd = GetAddressValue(cAdd, dt1.Rows[i]["cBuildName"].ToString());
                excelSheet.Cells[45 + i, 3] = cAdd;
                cAdd = "";
                cAdd = GetAddressValue(cAdd, dt1.Rows[i]["cPlotNo"].ToString());
                cAdd = GetAddressValue(cAdd, dt1.Rows[i]["cStreet"].ToString());
                cAdd = GetAddressValue(cAdd, dt1.Rows[i]["cAddress"].ToString());
                excelSheet.Cells[45 + i, 5] = cAdd;
                cAdd = "";
                excelSheet.Cells[45 + i, 8] = dt1.Rows[i]["cCity"];
                excelSheet.Cells[45 + i, 9] = dt1.Rows[i]["cPIN"];
                excelSheet.Cells[45 + i, 10] = dt1.Rows[i]["cDistrict"];


            }
            cAdd = "";
            dt1 = obcon.setDataSet("Select * from tblAuditGenInfo where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + "  ", "DATA");
            if (dt1.Rows.Count > 0)
            {
                // Software name and version are joined by a comma, for example "Name,Version".
                excelSheet.Cells[62, 7] = dt1.Rows[0]["cNameofSoftware"] + "," + dt1.Rows[0]["cVersionSoftware"];
                excelSheet.Cells[63, 7] = dt1.Rows[0]["cAccSoftware"] + "";
                excelSheet.Cells[65, 7] = dt1.Rows[0]["cValuationStock"] + "";
                excelSheet.Cells[66, 7] = dt1.Rows[0]["cAccSystem"] + "";
                excelSheet.Cells[67, 7] = dt1.Rows[0]["cProductLine"] + "";
                excelSheet.Cells[68, 7] = dt1.Rows[0]["cBusinessAct"] + "";
                string cSpeType = "";
                // The specify query runs only when a tblAuditGenInfo row exists, so cell (69,3) is
                // otherwise untouched.
                dt1 = obcon.setDataSet("select * From tblAuditSpecify  where (cTableID='GeneralInfo') and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "DATA");
                // Joins every cDesc with commas and no leading comma. For example, descriptions A
                // and B give "A,B"; with no rows the cell gets an empty string.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    if (cSpeType == "")
                    {
                        cSpeType = dt1.Rows[i]["cDesc"] + "";
                    }
                    else
                    {
                        cSpeType = cSpeType + "," + dt1.Rows[i]["cDesc"];
                    }
                }
                excelSheet.Cells[69, 3] = cSpeType;
            }
            // The same business-info query as before is run again, because dt1 was overwritten in
            // between.
            dt1 = obcon.setDataSet("Select * from tblAuditBusInfo where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + " ", "DATA");
            if (dt1.Rows.Count > 0)
            {
                excelSheet.Cells[54, 3] = dt1.Rows[0]["cBAcitvity"] + "";
                string[] cCommodities;
                string[] cScheduleEntries;
                // Both fields hold '^'-separated lists. For example, "Rice^Wheat" puts "Rice" in
                // row 56 and "Wheat" in row 57. Split always returns at least one element, so an
                // empty field still writes "" to row 56. Only the first five entries of each list
                // are used, in rows 56 to 60.
                cCommodities = (dt1.Rows[0]["cCommodity"] + "").Split('^');
                cScheduleEntries = (dt1.Rows[0]["nScheduleEnt"] + "").Split('^');
                if (cCommodities.Length > 0) excelSheet.Cells[56, 2] = cCommodities[0];
                if (cScheduleEntries.Length > 0) excelSheet.Cells[56, 10] = cScheduleEntries[0];
                if (cCommodities.Length > 1) excelSheet.Cells[57, 2] = cCommodities[1];
                if (cScheduleEntries.Length > 1) excelSheet.Cells[57, 10] = cScheduleEntries[1];
                if (cCommodities.Length > 2) excelSheet.Cells[58, 2] = cCommodities[2];
                if (cScheduleEntries.Length > 2) excelSheet.Cells[58, 10] = cScheduleEntries[2];
                if (cCommodities.Length > 3) excelSheet.Cells[59, 2] = cCommodities[3];
                if (cScheduleEntries.Length > 3) excelSheet.Cells[59, 10] = cScheduleEntries[3];
                if (cCommodities.Length > 4) excelSheet.Cells[60, 2] = cCommodities[4];
                if (cScheduleEntries.Length > 4) excelSheet.Cells[60, 10] = cScheduleEntries[4];
                // Working capital also goes to (78,9) in the earlier block; here it is written
                // again, to (81,9).
                excelSheet.Cells[81, 9] = dt1.Rows[0]["nWCapital"] + "";
                excelSheet.Cells[61, 7] = dt1.Rows[0]["cBAddress"] + "";
                excelSheet.Cells[28, 8] = dt1.Rows[0]["cECNo"] + "";
                excelSheet.Cells[29, 8] = (dt1.Rows[0]["cECDate"] + "" == "" ? "" : Convert.ToDateTime(dt1.Rows[0]["cECDate"]).ToString("dd/MM/yy"));
                // Only "0" maps to "YES". Any other value, including an empty field, gives "NO".
                excelSheet.Cells[30, 8] = (dt1.Rows[0]["nTaxReturns"] + "" == "0" ? "YES" : "NO");
                excelSheet.Cells[38, 8] = dt1.Rows[0]["cECCNo"] + "";
                excelSheet.Cells[39, 8] = dt1.Rows[0]["cIECCode"] + "";


            }
            // Unlike the earlier pass over this table, there is no row cap here. Only two names
            // are handled: nReturnFiled and nPaymentMade map "1" to "YES", "2" to "NO", and
            // anything else to an empty cell.
            dt1 = obcon.setDataSet("Select * from tblAuditBusInfoOAct where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear=" + clsCommon.nFyear + " ", "DATA");
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                switch (dt1.Rows[i]["cSpecifyName"] + "")
                {
                    case "P.T.Act,1975":
                        excelSheet.Cells[26, 8] = dt1.Rows[i]["nReturnFiled"] + "" == "1" ? "YES" : (dt1.Rows[i]["nReturnFiled"] + "" == "2" ? "NO" : "");
                        excelSheet.Cells[27, 8] = (dt1.Rows[i]["nPaymentMade"] + "" == "1" ? "YES" : (dt1.Rows[i]["nPaymentMade"] + "" == "2" ? "NO" : ""));
                        break;
                    case "Luxury Act,1987":
                        excelSheet.Cells[32, 8] = dt1.Rows[i]["nReturnFiled"] + "" == "1" ? "YES" : (dt1.Rows[i]["nReturnFiled"] + "" == "2" ? "NO" : "");
                        excelSheet.Cells[33, 8] = (dt1.Rows[i]["nPaymentMade"] + "" == "1" ? "YES" : (dt1.Rows[i]["nPaymentMade"] + "" == "2" ? "NO" : ""));
                        break;
                }
            }

            // This table is filtered only by nCodeNo, not by financial year.
            dt1 = obcon.setDataSet("Select * from tblGeneralInfo where nCodeNo = " + clsCommon.vCodeNo + "", "DATA");
            if (dt1.Rows.Count > 0)
            {
                // Each flag is written as "TRUE" only when its value is "1"; any other value,
                // including an empty one, gives "FALSE".
                excelSheet.Cells[71, 3] = (dt1.Rows[0]["nMManuf"] + "" == "1" ? "TRUE" : "FALSE");
                excelSheet.Cells[71, 7] = (dt1.Rows[0]["nMRest"] + "" == "1" ? "TRUE" : "FALSE");
                excelSheet.Cells[71, 9] = (dt1.Rows[0]["nMResaller"] + "" == "1" ? "TRUE" : "FALSE");
                excelSheet.Cells[71, 11] = (dt1.Rows[0]["nMWhol"] + "" == "1" ? "TRUE" : "FALSE");
                excelSheet.Cells[72, 3] = (dt1.Rows[0]["nMRetail"] + "" == "1" ? "TRUE" : "FALSE");
                // These cells get fixed values whatever the data holds.
                excelSheet.Cells[72, 7] = "NO";
                excelSheet.Cells[72, 9] = (dt1.Rows[0]["nMImport"] + "" == "1" ? "TRUE" : "FALSE");
                excelSheet.Cells[72, 11] = "NO";
                excelSheet.Cells[73, 3] = (dt1.Rows[0]["nMWork"] + "" == "1" ? "TRUE" : "FALSE");
                excelSheet.Cells[73, 7] = (dt1.Rows[0]["nMPSI"] + "" == "1" ? "TRUE" : "FALSE");
                excelSheet.Cells[73, 9] = (dt1.Rows[0]["nMJob"] + "" == "1" ? "TRUE" : "FALSE");
                excelSheet.Cells[73, 11] = "NO";
                excelSheet.Cells[74, 3] = (dt1.Rows[0]["nMMand"] + "" == "1" ? "TRUE" : "FALSE");
                excelSheet.Cells[74, 7] = "FALSE"; ; ;
                excelSheet.Cells[74, 9] = "FALSE";
                // A non-empty cMOther goes to column 3 and leaves (75,7) unwritten. Otherwise
                // (75,7) becomes "TRUE" when any of nMExport, nMLeas or nMComm is "1", and "FALSE"
                // when none is.
                if ((dt1.Rows[0]["cMOther"] + "") != "")
                {
                    excelSheet.Cells[75, 3] = (dt1.Rows[0]["cMOther"] + "");
                }
                else if ((dt1.Rows[0]["nMExport"] + "") == "1" || (dt1.Rows[0]["nMLeas"] + "") == "1" || (dt1.Rows[0]["nMComm"] + "") == "1")
                {
                    excelSheet.Cells[75, 7] = "TRUE";
                }
                else
                {
                    excelSheet.Cells[75, 7] = "FALSE"; ;
                }


            }
            // This still reads the client master row held in dt. It must run before dt is
            // reassigned below. Each known cStatus text maps to the sheet's own label, and an
            // unknown status gives an empty cell.
            if (dt.Rows[0]["cStatus"] + "" == "Proprietorship")
            {
                excelSheet.Cells[76, 9] = "Proprietor";
            }
            else if (dt.Rows[0]["cStatus"] + "" == "Partnership Firm")
            {
                excelSheet.Cells[76, 9] = "Partnership";
            }
            else if (dt.Rows[0]["cStatus"] + "" == "Private Limited")
            {
                excelSheet.Cells[76, 9] = "Pvt. Ltd Co.";
            }
            else if (dt.Rows[0]["cStatus"] + "" == "Public Trust")
            {
                excelSheet.Cells[76, 9] = "Trust";
            }
            else if (dt.Rows[0]["cStatus"] + "" == "AOP")
            {
                excelSheet.Cells[76, 9] = "Others";
            }
            else if (dt.Rows[0]["cStatus"] + "" == "Public Limited")
            {
                excelSheet.Cells[76, 9] = "Public Ltd Co";
            }
            else if (dt.Rows[0]["cStatus"] + "" == "HUF")
            {
                excelSheet.Cells[76, 9] = "HUF";
            }
            else if (dt.Rows[0]["cStatus"] + "" == "Other")
            {
                excelSheet.Cells[76, 9] = "Others (Please specify Below)";
            }
            else if (dt.Rows[0]["cStatus"] + "" == "Cooperative Society")
            {
                excelSheet.Cells[76, 9] = "Co-operative Society";
            }
            else
            {
                excelSheet.Cells[76, 9] = "";
            }

            dt = obcon.setDataSet("Select * from tblAuditOtherInfo where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear="+clsCommon.nFyear+"", "DATA");
            // The loop runs while j is at most 5, so up to six rows are written, into rows 81 to
            // 86. Columns 2, 3, 8 and 10 are written, and these rows share the sheet area with the
            // working capital cell at (81,9).
            for (int j = 0; j < dt.Rows.Count && j <= 5; j++)
            {
                excelSheet.Cells[81 + j, 2] = dt.Rows[j]["cCode"] + "";
                excelSheet.Cells[81 + j, 3] = dt.Rows[j]["cACode"] + "";
                excelSheet.Cells[81 + j, 8] = dt.Rows[j]["nTurnover"] + "";
                excelSheet.Cells[81 + j, 10] = dt.Rows[j]["nTax"] + "";
            }
           


            // Bank rows are filtered only by nCodeNo. Up to six are written, into rows 89 to 94.
            dt = obcon.setDataSet("Select * from tblGeneralInfoBank where nCodeNo = " + clsCommon.vCodeNo + "" , "DATA");
            for (int j = 0; j < dt.Rows.Count && j <= 5; j++)
            {

                excelSheet.Cells[89 + j, 2] = dt.Rows[j]["cBankName"] + "";
               // When a BSR code exists, it is written with a leading apostrophe so Excel keeps it
               // as text, for example keeping leading zeros. When the code is empty, the branch
               // name is used instead.
               if(dt.Rows[j]["cBSRCode"] +""!="")
                
                   excelSheet.Cells[89+ j, 3] = "'" + dt.Rows[j]["cBSRCode"];
               else
                   excelSheet.Cells[89 + j, 3] = dt.Rows[j]["cBranchName"] + "";
                // The account number also gets the apostrophe prefix so Excel keeps it as text
                // rather than turning it into a number.
                excelSheet.Cells[89+ j, 9] = "'" + dt.Rows[j]["cAcNo"];
               
               
            }


        }




    }
}
