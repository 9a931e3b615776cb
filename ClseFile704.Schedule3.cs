/*
 * Fills one schedule worksheet of an open Excel workbook from database rows for the current client
 * code and financial year held in clsCommon. A single method runs six queries in turn through the
 * clsDBConnection helper, each returning a DataTable. It maps table and row identifiers to fixed
 * sheet rows, mostly writing amounts into columns 5 and 6. Some rows are added onto what a cell
 * already holds, so the sheet should start from its template values. One step reads back a cell
 * written by an earlier one, so the order of the blocks matters.
 */
using System.Windows.Forms;
using System.Data;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using Control = System.Windows.Forms.Control;
using System.Data.OleDb;


namespace ValraNex
{
    partial class ClseFile704
    {
        /// <summary>
        /// Fills the seventh worksheet of the workbook (Excel's Worksheets collection is 1-based)
        /// for the client and year in clsCommon.vCodeNo and clsCommon.nFyear.
        /// </summary>
        public void EFile704Sch3(Excel.Workbook xBook, clsDBConnection obcon)
        {
            // ccell holds a cell's current text so a new amount or description can be added to it;
            // ctext holds a description from the row being processed.
            string ccell;
            string ctext = "";
            // n is the target sheet row; -1 marks a database row that has no place on the sheet,
            // and such a row is skipped.
            short n = 0;
            int j = 0;
            DataTable tabl = new DataTable();
            Excel.Worksheet xSheet;
            xSheet = (Excel.Worksheet)xBook.Worksheets[7];
            
            // Only the first matching row is used. When none exists, cell (2,7) keeps whatever the
            // sheet already held, which matters for the YES test further down.
            tabl = obcon.setDataSet("select * From tblAuditEnclSch  where  nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear , "tblAuditEnclSch");
            if (tabl.Rows.Count > 0)
            {
                xSheet.Cells[2, 7] = tabl.Rows[0]["nSch3"].ToString() == "1" ? "YES" : "NO";
            }
           
            // Rows come sorted by table and row identifier, so rows sharing a target cell are
            // handled in that order and the last written value stays.
            tabl = obcon.setDataSet("select * from tblTableData where (cTableID='NetTurnoverofSalesLiableSchedule3' or cTableID='NTCompositionSch3' or cTableID='ComputationofNetTurnover96G' or cTableID='ComputationofNetTurnover96F' or cTableID='TurnoverofPurchaseSchedule3' or cTableID='ComputationOfTaxPayableSchedule3') and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear+ " order by cTableID,cRowID ", "DATA");
            for (j = 0; j < tabl.Rows.Count; j++)
            {
                // Reset for every row so an identifier that matches no case leaves the row
                // unwritten.
                n = -1;
                switch (tabl.Rows[j]["cTableID"] + "")
                {
                    // Sheet rows for sales turnover; identifier 22 maps to row 12, between the
                    // rows for 3 and 5, and identifiers 4 and 21 have no case.
                    case "NetTurnoverofSalesLiableSchedule3":
                        switch (tabl.Rows[j]["cRowID"] + "")
                        {
                            case "1":
                                n = 7;
                                break;
                            case "2":
                                n = 8;
                                break;
                            case "3":
                                n = 10;
                                break;
                            case "22":
                                n = 12;
                                break;
                            case "5":
                                n = 13;
                                break;
                            case "6":
                                n = 14;
                                break;
                            case "7":
                                n = 16;
                                break;
                            case "8":
                                n = 17;
                                break;
                            case "9":
                                n = 18;
                                break;
                            // Row identifiers 10 to 17 all land on sheet row 19, so their amounts
                            // are summed rather than overwritten.
                            case "10":
                            case "11":
                            case "12":
                            case "13":
                            case "14":
                            case "15":
                            case "16":
                            case "17":
                                n = 19;
                                break;
                            case "18":
                                n = 20;
                                break;
                            case "19":
                                n = 21;
                                break;
                            case "20":
                                n = 22;
                                break;
                            case "23":
                                n = 23;
                                break;
                        }
                        // Adds the row's cAmt1 and cAmt2 onto the current values of cells (19,5)
                        // and (19,6). For example, a cell holding 0 and rows 10 and 11 carrying
                        // 100 and 50 end at 150. n is then set back to -1 so the shared write
                        // below does not replace the sum.
                        if (n == 19)
                        {
                            ccell = xSheet.Cells[n, 5].Value2 + "";
                            xSheet.Cells[n, 5] = Program.val(ccell) + Program.val(tabl.Rows[j]["cAmt1"] + "");
                            ccell = xSheet.Cells[n, 6].Value2 + "";
                            xSheet.Cells[n, 6] = Program.val(ccell) + Program.val(tabl.Rows[j]["cAmt2"] + "");
                            n = -1;
                        }
                        break;
                    // Composition rows start at identifier 5; lower identifiers have no case and
                    // are skipped.
                    case "NTCompositionSch3":
                        switch (tabl.Rows[j]["cRowID"] + "")
                        {
                            case "5":
                                n = 31;
                                break;
                            case "6":
                                n = 32;
                                break;
                            case "7":
                                n = 33;
                                break;
                            case "8":
                                n = 36;
                                break;
                            case "9":
                                n = 38;
                                break;
                            case "10":
                                n = 40;
                                break;
                            case "11":
                                n = 41;
                                break;
                        }
                        break;
                    case "ComputationofNetTurnover96G":
                        switch (tabl.Rows[j]["cRowID"] + "")
                        {
                            case "2":
                                n = 49;
                                break;
                            case "3":
                                n = 50;
                                break;
                            case "4":
                                n = 51;
                                break;
                         }
                        break;
                    case "ComputationofNetTurnover96F":
                        // Only row identifier 2 of this table is placed, at sheet row 58.
                        if ((tabl.Rows[j]["cRowID"] + "") == "2") n = 58;
                        break;
                    case "TurnoverofPurchaseSchedule3":
                        switch (tabl.Rows[j]["cRowID"] + "")
                        {
                            case "1":
                                n = 79;
                                break;
                            case "2":
                                n = 80;
                                break;
                            case "4":
                                n = 82;
                                break;
                            case "5":
                                n = 84;
                                break;
                            // Identifiers 5 and 6 map to rows 84 and 83, and 14 maps to 89, so
                            // sheet order does not follow identifier order.
                            case "6":
                                n = 83;
                                break;
                            case "7":
                                n = 85;
                                break;
                            case "8":
                                n = 86;
                                break;
                            case "9":
                                n = 87;
                                break;
                            case "10":
                                n = 88;
                                break;
                            case "11":
                                n = 90;
                                break;
                            case "12":
                                n = 91;
                                break;
                            case "14":
                                n = 89;
                                break;
                        }
                        break;
                    case "ComputationOfTaxPayableSchedule3":
                        ctext = "";
                        switch (tabl.Rows[j]["cRowID"] + "")
                        {
                            case "2":
                                n = 121;
                                break;
                            case "3":
                                n = 122;
                                break;
                            case "4":
                                n = 123;
                                break;
                            case "5":
                                n = 124;
                                break;
                            // Identifiers 6 and 7 share sheet row 125; with the sort order, the
                            // later row's amounts replace the earlier one's.
                            case "6":
                            case "7":
                                n = 125;
                                break;
                            case "20":
                                n = 131;
                                break;
                            case "21":
                                n = 132;
                                break;
                            case "22":
                                n = 133;
                                break;
                            case "24":
                                n = 137;
                                break;
                            case "27":
                                n = 134;
                                break;
                            case "19":
                                n = 130;
                                break;
                            case "28":
                                n =  135;
                                break;
                        
                        }
                        break;
                }
                // Writes the mapped row's amounts. Column 6 is set for every mapped row, and row
                // 125 also gets the label Other in column 3 along with both amounts.
                if (n != -1)
                {
                    if (n == 125)
                    {
                        if(tabl.Rows[j]["cAmt1"] !=""  || tabl.Rows[j]["cAmt1"] !="" )
                        {
                            xSheet.Cells[n, 3] = "Other";
                            xSheet.Cells[n, 5] = tabl.Rows[j]["cAmt1"];
                            xSheet.Cells[n, 6] = tabl.Rows[j]["cAmt2"];
                        }
                    }
                    else
                        xSheet.Cells[n, 5] = tabl.Rows[j]["cAmt1"];
                    xSheet.Cells[n, 6] = tabl.Rows[j]["cAmt2"];
                }
            }

            // Reads back the flag written from nSch3 above; when it is YES, empty cells in row 74
            // show 0 instead of staying blank.
            if (xSheet.Cells[2, 7].Value2 + "" == "YES")
            {
                if (xSheet.Cells[74, 5].Value2 + "" == "") { xSheet.Cells[74, 5] = "0"; }
                if (xSheet.Cells[74, 6].Value2 + "" == "") { xSheet.Cells[74, 6] = "0"; }

            }


            // Free-text extra items: for each of the two tables, descriptions are joined into one
            // cell and amounts are summed into the cells beside it.
            tabl = obcon.setDataSet("select * From tblAuditSpecify  where (cTableID='NetTurnoverofSalesLiableSchedule3' or cTableID='TurnoverofPurchaseSchedule3') and nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblTableData");
            
            for (j = 0; j < tabl.Rows.Count; j++)
            {
                // Rows where both amounts are zero are left out, so their descriptions never
                // appear on the sheet.
                if (Program.val(tabl.Rows[j]["nAmount"] + "") != 0 || Program.val(tabl.Rows[j]["nAmount2"] + "") != 0)
                {
                    switch (tabl.Rows[j]["cTableID"] + "")
                    {
                        case "NetTurnoverofSalesLiableSchedule3":
                            ctext = tabl.Rows[j]["cDesc"] + "";
                            ccell = xSheet.Cells[24, 3].Value2 + "";
                            // Adds a comma only when the cell already has text, so items A then B
                            // give "A, B" with no leading separator.
                            xSheet.Cells[24, 3] = ccell + (ccell == "" ? "" : ", ") + ctext;

                            ccell = xSheet.Cells[24, 5].Value2 + "";
                            // Running totals: sales items gather on row 24, purchase items on row
                            // 92.
                            xSheet.Cells[24, 5] = Program.val(ccell) + Program.val(tabl.Rows[j]["nAmount"] + "");

                            ccell = xSheet.Cells[24, 6].Value2 + "";
                            xSheet.Cells[24, 6] = Program.val(ccell) + Program.val(tabl.Rows[j]["nAmount2"] + "");
                            break;

                        case "TurnoverofPurchaseSchedule3":
                            ctext = tabl.Rows[j]["cDesc"] + "";
                            ccell = xSheet.Cells[92, 3].Value2 + "";
                            xSheet.Cells[92, 3] = ccell + (ccell == "" ? "" : ", ") + ctext;

                            ccell = xSheet.Cells[92, 5].Value2 + "";
                            xSheet.Cells[92, 5] = Program.val(ccell) + Program.val(tabl.Rows[j]["nAmount"] + "");

                            ccell = xSheet.Cells[92, 6].Value2 + "";
                            xSheet.Cells[92, 6] = Program.val(ccell) + Program.val(tabl.Rows[j]["nAmount2"] + "");
                            break;
                    }
                }
            }


            tabl = obcon.setDataSet("select * from tblTableRateData where cTableID='TaxPayableSchedule3'  and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");
            // Rate rows fill consecutive sheet rows from 63. The j < 10 limit stops at row 72 and
            // ignores any further rows.
            n = 63;
            for (j = 0; j < tabl.Rows.Count && j < 10; j++)
            {
                xSheet.Cells[n, 2] = tabl.Rows[j]["cRate"];
                xSheet.Cells[n, 3] = tabl.Rows[j]["cAmt1"];
                xSheet.Cells[n, 5] = tabl.Rows[j]["cAmt3"];
                n++;
            }


            tabl = obcon.setDataSet("select * from tblTableRateData where  cTableID='Annex4Sch3' and nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear, "tblTableData");

            // Same pattern starting at row 97, capped at ten rows so row 106 is the last written,
            // with amounts in columns 3 to 6.
            n = 97;
            for (j = 0; j < tabl.Rows.Count && j < 10; j++)
            {
                xSheet.Cells[n, 2] = tabl.Rows[j]["cRate"];
                xSheet.Cells[n, 3] = tabl.Rows[j]["cAmt1"];
                xSheet.Cells[n, 4] = tabl.Rows[j]["cAmt2"];
                xSheet.Cells[n, 5] = tabl.Rows[j]["cAmt3"];
                xSheet.Cells[n, 6] = tabl.Rows[j]["cAmt4"];
                n++;
            }


            // Only reduction rows 2, 3 and 4 are placed, on sheet rows 112 to 114. Each value is
            // joined with an empty string, so it is written as text.
            tabl = obcon.setDataSet("select * from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3'", "tblTableData");
            for (j = 0; j < tabl.Rows.Count; j++)
            {
                n = -1;
                switch (tabl.Rows[j]["cRowID"] + "")
                {
                    case "2":
                        n = 112;
                        break;
                    case "3":
                        n = 113;
                        break;
                    case "4":
                        n = 114;
                        break;
                }
                if (n != -1)
                {
                    xSheet.Cells[n, 3] = tabl.Rows[j]["cAmt1"] + "";
                    xSheet.Cells[n, 4] = tabl.Rows[j]["cAmt2"] + "";
                    xSheet.Cells[n, 5] = tabl.Rows[j]["cAmt3"] + "";
                    xSheet.Cells[n, 6] = tabl.Rows[j]["cAmt4"] + "";
                }
            }


            // Row 75 gets the value from SumlastYearTax, passed through Program.val, in both
            // amount columns; the method is called once for each column.
            ClsNewFunctionForSch3 oFunc = new ClsNewFunctionForSch3();
            xSheet.Cells[75, 5] = Program.val(oFunc.SumlastYearTax() + "");
            xSheet.Cells[75, 6] = Program.val(oFunc.SumlastYearTax() + "");
        }

    }

}
