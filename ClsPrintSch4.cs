/*
 * Builds the Schedule 4 return document. PrintSch4 calls SetReg, FileOpen and SetCaption on kd,
 * then runs the section printers in a fixed order, and ends with ShowWord. Each section method
 * builds a query from clsCommon.vCodeNo, clsCommon.nFyear and a grid id, runs it through
 * od.setDataSet, and writes the results into numbered tables of the loaded document through
 * TableText. Computed rows are not read from the database. GetTxt reads back cells already
 * written, so each total has to be written after the cells it covers. printtbldatasub writes one
 * grid row (columns 3, 4 and their difference), ChkNegative shows negative results as "0", and val
 * parses the leading numeric text of a cell.
 */
#region using

using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace ValraNex
{
    /// <summary>
    /// Every private method writes into the document held by kd, so they only make sense when
    /// called from PrintSch4 after the template has been loaded there.
    /// </summary>
    class ClsPrintSch4
    {
        /// <summary>
        /// Every query in this class goes through this field's setDataSet, and each result is
        /// assigned to a DataTable. The second argument is the table name passed with that query.
        /// </summary>
        clsDBConnection od = new clsDBConnection();

        /// <summary>
        /// Shared by every method. The table ids passed to TableText, GetSum and ctl.Tables.GetItem
        /// all refer to tables of the template loaded in PrintSch4.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();

        /// <summary>
        /// to print all fields of Schedule 4
        /// </summary>
        public void PrintSch4()
        {            
            // SetReg and FileOpen run before any section method, because every section writes to,
            // and reads back from, the tables of the template loaded next.
            kd.SetReg(clsCommon.IsRegister.ToString());

            // write the data, after template is loaded 
            kd.FileOpen(Application.StartupPath + "\\Reports\\Schedule4.BRAVETIX");

            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            //Net Turnover of Sales Liable under Schedule 4
            PrintNetTurnoverofSalesLiableSchedule4("NetTurnoverofSalesLiableSchedule4");

            //Computation of Tax Payable eligible for CForm Sale
            PrintTaxPayableEligibleSale("TaxPayableEligibleSale");

            //Computation of Tax Payable Others
            PrintTaxPayableOthers("TaxPayableOthers");

            // Computation of turnover of purchase
            PrintComputationOfTurnoverofPurchaseSch4("ComputationOfTurnoverofPurchaseSch4");

            // Computation of Tax Payable under schedule 4
            PrintCompTaxPayableSchedule4("CompTaxPayableSchedule4");

            // UR 2A
            PrintECDetail("ECDetail6", 120);
            // The header cells of each block come from tblTableBenefits. These calls only fill
            // existing cells and insert no rows.
            PrintECDetail("ECDetail7", 130);
            PrintECDetail("ECDetail8", 140);

            // The suffix digit picks a block of tables: block 6 uses 120–128, block 7 uses 130–138
            // and block 8 uses 140–148. Within a block, ECDetail takes offset 0, CQBa 2, CQBb 4,
            // BenefitUR81 6 and CQBUR7881 8.
            PrintCQB("CQBa6", 122);
            PrintCQB("CQBb6", 124);
            // BenefitUR81 and CQBUR7881 compute their totals only from cells of their own table,
            // not from the CQB tables. Their place among a block's calls therefore does not change
            // the output.
            PrintBenefitUR81("BenefitUR816", 126);
            PrintCQBUR7881("CQBUR78816", 128);

            PrintCQB("CQBa7", 132);
            PrintCQB("CQBb7", 134);
            PrintBenefitUR81("BenefitUR817", 136);
            PrintCQBUR7881("CQBUR78817", 138);

            PrintCQB("CQBa8", 142);
            // Block 8 prints BenefitUR818 before CQBb8. Each of these methods reads back only its
            // own table, so this order gives the same result as in blocks 6 and 7.
            PrintBenefitUR81("BenefitUR818", 146);
            PrintCQB("CQBb8", 144);
            PrintCQBUR7881("CQBUR78818", 148);

            // Printing Credit of Eligible 
            PrintEC8Repayment("EC8Repayment");

            // The shared sections get the same kd, so their output lands in the same document. The
            // numeric arguments below are passed as table ids in the same way as the ones used in
            // this class.
            ClsPrintSchCommon objCommon = new ClsPrintSchCommon();

            // TO print the Client Address
            objCommon.FillClientInfo(kd, 201);

            // To Print TaxBreakUp of Amt paid at time of submission of return of Sch4
            objCommon.PrintTBAmtPaidSch("TBAmtPaidSch4", 114, kd);

            // To Print TaxBreakUp of Rebates,Adjustments & others of Sch4
            objCommon.PrintTBRAOSch("TBRAOSch4", 116, kd);

            // To Print TaxBreakUp of Amt Deducted at Source Sch4
            objCommon.PrintTBTDSSch("TBTDSSch4", 118, kd);
            
            // Determination of Tax Payable Sch4
            objCommon.PrintTblBalanceSheet("DeterminationTOSch4", 151, kd);

            //Printing Annexure1 data to the documnet from tblTableRateData
            objCommon.PrintdataFromTblRateDataAnnexure1("Schedule4","Annex1Sch4", 152, kd);

            //Printing Annexure2 data to the documnet from tblTableRateData
            objCommon.PrintdataFromTblRateDataAnnexure1("Schedule4", "Annex2Sch4", 153, kd);

            //Printing Annexure3 data to the documnet from tblTableRateData
            objCommon.PrintdataFromTblRateDataAnnexure1("Schedule4", "Annex3Sch4", 154, kd);

            //Printing Annexure4 data to the documnet from tblTableRateData
            objCommon.PrintdataFromTblRateDataAnnexure1("Schedule4", "Annex4Sch4", 155, kd);

            //Printing Annexure Table to the documnet from tblTableRateData
            objCommon.PrintdataFromTblRateDataAnnexure1("Schedule4", "Annex5Sch4", 156, kd);

            // Verification
            objCommon.FillSignatoryInfo(kd, 100, 108, 109, 101, 103, 102, 104);

            // Called only after every section has written its cells, so the document is shown
            // complete.
            kd.ShowWord();
        }

        /// <summary>
        /// Printing Credit of Eligible 
        /// </summary>
        /// <param name="GrdType"></param>
        private void PrintEC8Repayment(string GrdType)
        {
            // Lists every installment record of the grid in table 150, one numbered row each, then
            // writes the amount-due and amount-paid totals into the last row.
            DataTable dt = new DataTable();
            string sqlPrnt2 = "";
            // The list query and the totals query below use the same three filters (nCodeNo,
            // nFinYear, cTableID), so the totals cover exactly the rows listed.
            sqlPrnt2 = "select * from tblTableInstall where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(sqlPrnt2, "tblTableInstall");
            for (int vrow = 0; vrow < dt.Rows.Count; vrow++)
            {
                if (vrow >= 0)
                {
                    // For each record, the selection moves to column 6 of row vrow + 2 and one row
                    // is inserted after it before that row is written. The table grows by exactly
                    // the number of records, and the totals, addressed later through Rows.Count,
                    // land in whatever the last row is after the loop.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(150).Cells.GetItem(vrow + 2, 6).Start;
                    kd.ctl.Tables.GetItem(150).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                }
                // The serial number counts from 1 in record order, so the first record shows 1 in
                // row 2.
                kd.TableText(150, vrow + 2, 1, System.Convert.ToString(vrow + 1));
                kd.TableText(150, vrow + 2, 2, System.Convert.ToString(dt.Rows[vrow]["nAmtDue"]));
                kd.TableText(150, vrow + 2, 3, System.Convert.ToString(dt.Rows[vrow]["nAmtPaid"]));
                kd.TableText(150, vrow + 2, 4, System.Convert.ToString(dt.Rows[vrow]["cPayDate"]));
                kd.TableText(150, vrow + 2, 5, System.Convert.ToString(dt.Rows[vrow]["cBankName"]));
                kd.TableText(150, vrow + 2, 6, System.Convert.ToString(dt.Rows[vrow]["cBranchName"]));
            }

            // The SQL sums return one row even when no record matches. Their values are then null,
            // and Convert.ToString writes them as empty text.
            sqlPrnt2 = "select sum(nAmtDue),sum(nAmtPaid) from tblTableInstall where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(sqlPrnt2, "tblTableInstall");
            if (dt.Rows.Count > 0)
            {
                // Rows.Count is read after the loop has inserted its rows, so this always
                // addresses the final row, whatever the number of records.
                kd.TableText(150, kd.ctl.Tables.GetItem(150).Rows.Count, 2, System.Convert.ToString(dt.Rows[0][0]));
                kd.TableText(150, kd.ctl.Tables.GetItem(150).Rows.Count, 3, System.Convert.ToString(dt.Rows[0][1]));
            }
        }

        /// <summary>
        /// Serving Tax UR78(11) Benefit, UR78(11) Benefit status 
        /// </summary>
        private void PrintCQBUR7881(string GrdType,int vTblID)
        {
            // Grid rows 1–5 go to table rows 3–7. printtbldatasub leaves a row untouched when its
            // grid row is missing, so the computations below then read whatever the template holds
            // in that row.
            printtbldatasub(1, vTblID, 3, GrdType);
            printtbldatasub(2, vTblID, 4, GrdType);
            printtbldatasub(3, vTblID, 5, GrdType);
            printtbldatasub(4, vTblID, 6, GrdType);
            printtbldatasub(5, vTblID, 7, GrdType);

            // Row 8 is row 4 minus rows 5–7; row 3 is not part of the formula. A negative result
            // is shown as 0. Example: 1000 − (200 + 300 + 100) = 400, while 1000 − 1200 shows 0.
            kd.TableText(vTblID, 8, 3, ChkNegative(System.Convert.ToString(GetTxt(vTblID, 4, 3) - (GetTxt(vTblID, 5, 3) + GetTxt(vTblID, 6, 3) + GetTxt(vTblID, 7, 3)))));
            kd.TableText(vTblID, 8, 4, ChkNegative(System.Convert.ToString(GetTxt(vTblID, 4, 4) - (GetTxt(vTblID, 5, 4) + GetTxt(vTblID, 6, 4) + GetTxt(vTblID, 7, 4)))));
            // Written after columns 3 and 4 of row 8 because it reads them back. It is not
            // clamped: 0 and 400 give 400, and 500 and 300 give -200.
            kd.TableText(vTblID, 8, 5, System.Convert.ToString(GetTxt(vTblID, 8, 4) - GetTxt(vTblID, 8, 3)));
        }

        /// <summary>
        /// Benefit UR81 print
        /// </summary>
        private void PrintBenefitUR81(string GrdType, int vTblID)
        { 
            // Two single-rate lookups fill fixed rows: cRate 0 goes to row 4 and cRate 1 goes to
            // row 5. Only the first matching record is used, and a missing record leaves that row
            // as the template has it.
            DataTable dt = new DataTable();
            string sqlPrnt2 = "";

            sqlPrnt2 = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=0";
            dt = od.setDataSet(sqlPrnt2, "tblTableData");

            if (dt.Rows.Count > 0)
            {
                kd.TableText(vTblID, 4, 3, System.Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(vTblID, 4, 4, System.Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(vTblID, 4, 5, System.Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(vTblID, 4, 6, System.Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(vTblID, 4, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["camt4"]) - System.Convert.ToDouble(dt.Rows[0]["camt2"])));
            }

            sqlPrnt2 = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=1";
            dt = od.setDataSet(sqlPrnt2, "tblTableData");
            
            if (dt.Rows.Count > 0)
            {
                kd.TableText(vTblID, 5, 3, System.Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(vTblID, 5, 4, System.Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(vTblID, 5, 5, System.Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(vTblID, 5, 6, System.Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(vTblID, 5, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["camt4"]) - System.Convert.ToDouble(dt.Rows[0]["camt2"])));
            }
            
            // Row 6 adds rows 4 and 5 column by column by reading the cells back. A cell whose
            // text val cannot read counts as 0.
            kd.TableText(vTblID, 6, 3, System.Convert.ToString(GetTxt(vTblID, 4, 3) + GetTxt(vTblID, 5, 3)));
            kd.TableText(vTblID, 6, 4, System.Convert.ToString(GetTxt(vTblID, 4, 4) + GetTxt(vTblID, 5, 4)));
            kd.TableText(vTblID, 6, 5, System.Convert.ToString(GetTxt(vTblID, 4, 5) + GetTxt(vTblID, 5, 5)));
            kd.TableText(vTblID, 6, 6, System.Convert.ToString(GetTxt(vTblID, 4, 6) + GetTxt(vTblID, 5, 6)));
            // Uses row 6's own columns 6 and 4, so it must stay after those two writes. Example:
            // 900 − 600 = 300.
            kd.TableText(vTblID, 6, 7, System.Convert.ToString(GetTxt(vTblID, 6, 6) - GetTxt(vTblID, 6, 4)));
        }

        /// <summary>
        /// Credit Eligibility status
        /// </summary>
        private void PrintCQB(string GrdType,int vTblID)
        {
            // Fills a credit table with fixed rows for two rates, a list of all other rates, and
            // one or two totals rows at the end, depending on whether the grid is an a or a b
            // grid.
            DataTable dt = new DataTable();
            string sqlPrnt2 = "";
            
            // The rate 12.5 record fills row 4 and the rate 4.0 record fills row 5. The match is
            // done on cRate in SQL, and only the first record found is written.
            sqlPrnt2 = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=12.5";
            dt = od.setDataSet(sqlPrnt2, "tblTableData");
            
            if (dt.Rows.Count > 0)
            {
                // The rate cell is val of cRate formatted with two decimals plus a percent sign,
                // so 12.5 becomes 12.50% and 4 becomes 4.00%.
                kd.TableText(vTblID, 4, 2, val(System.Convert.ToString(dt.Rows[0]["cRate"])).ToString("0.00") + "%");
                kd.TableText(vTblID, 4, 3, System.Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(vTblID, 4, 4, System.Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(vTblID, 4, 5, System.Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(vTblID, 4, 6, System.Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(vTblID, 4, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["camt4"]) - System.Convert.ToDouble(dt.Rows[0]["camt2"])));
            }

            sqlPrnt2 = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4.0";
            dt = od.setDataSet(sqlPrnt2, "tblTableData");
            
            if (dt.Rows.Count > 0)
            {
                kd.TableText(vTblID, 5, 2, val(System.Convert.ToString(dt.Rows[0]["cRate"])).ToString("0.00") + "%");
                kd.TableText(vTblID, 5, 3, System.Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(vTblID, 5, 4, System.Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(vTblID, 5, 5, System.Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(vTblID, 5, 6, System.Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(vTblID, 5, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["camt4"]) - System.Convert.ToDouble(dt.Rows[0]["camt2"])));
            }
           
            // Every other rate is listed from row 6 on. These rows are numbered from 3, because
            // the two fixed rates come first.
            sqlPrnt2 = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>4 and cRate<>12.5";
            dt = od.setDataSet(sqlPrnt2, "tblTableRateData");
            for (int vrow = 0; vrow < dt.Rows.Count; vrow++)
            {
                // The first two other-rate records use rows 6 and 7 without insertion. From the
                // third record on, a row is inserted after row vrow + 5 so that row vrow + 6
                // exists. Example: vrow 2 selects row 7, inserts row 8 and writes there.
                if (vrow >= 2)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(vTblID).Cells.GetItem(vrow + 5, 7).Start;
                    kd.ctl.Tables.GetItem(vTblID).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                }
                kd.TableText(vTblID, vrow + 6, 1, (vrow + 3).ToString());
                kd.TableText(vTblID, vrow + 6, 2, val(System.Convert.ToString(dt.Rows[vrow]["cRate"])).ToString("0.00") + "%");
                kd.TableText(vTblID, vrow + 6, 3, System.Convert.ToString(dt.Rows[vrow]["camt1"]));
                kd.TableText(vTblID, vrow + 6, 4, System.Convert.ToString(dt.Rows[vrow]["camt2"]));
                kd.TableText(vTblID, vrow + 6, 5, System.Convert.ToString(dt.Rows[vrow]["camt3"]));
                kd.TableText(vTblID, vrow + 6, 6, System.Convert.ToString(dt.Rows[vrow]["camt4"]));
                kd.TableText(vTblID, vrow + 6, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[vrow]["camt4"]) - System.Convert.ToDouble(dt.Rows[vrow]["camt2"])));
            }

            string Str1 = "";
            // Only the b grids of each block get two totals rows. Every other grid id takes the
            // else branch and gets one totals row.
            if (GrdType == "CQBb6" || GrdType == "CQBb7" || GrdType == "CQBb8")
            {
                // Maps each b grid to the a grid of the same block, so the last row can total
                // both.
                switch (GrdType)
                {
                    case "CQBb6":
                        Str1 = "CQBa6";
                        break;
                    case "CQBb7":
                        Str1 = "CQBa7";
                        break;
                    case "CQBb8":
                        Str1 = "CQBa8";
                        break;
                }
                // The second-last row gets the sums of the b grid alone, including its fixed-rate
                // records. diff is sum(camt4) − sum(camt2).
                sqlPrnt2 = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableID='" + GrdType + "'";
                dt = od.setDataSet(sqlPrnt2, "tblTableRateData");
                
                if (dt.Rows.Count > 0)
                {
                    // Rows.Count is read after any insertions, so the second-last and last rows
                    // stay correct for any number of other-rate records.
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, 3, System.Convert.ToString(dt.Rows[0][0]));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, 4, System.Convert.ToString(dt.Rows[0][1]));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, 5, System.Convert.ToString(dt.Rows[0][2]));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, 6, System.Convert.ToString(dt.Rows[0][3]));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count - 1, 7, System.Convert.ToString(dt.Rows[0]["diff"]));
                }

                // The last row totals the b grid together with its a grid. Example: if CQBa6 sums
                // to 1000 in camt1 and CQBb6 sums to 400, this row shows 1400 in column 3.
                sqlPrnt2 = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and (cTableID='" + GrdType + "' or cTableID='" + Str1 + "')";
                dt = od.setDataSet(sqlPrnt2, "tblTableRateData");
                
                if (dt.Rows.Count > 0)
                {
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 3, System.Convert.ToString(dt.Rows[0][0]));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 4, System.Convert.ToString(dt.Rows[0][1]));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 5, System.Convert.ToString(dt.Rows[0][2]));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 6, System.Convert.ToString(dt.Rows[0][3]));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 7, System.Convert.ToString(dt.Rows[0]["diff"]));
                }
            }
            else
            {
                // The a grids get a single totals row at the end of the table. Unlike the Eligible
                // Sale and Others tables, it gets no Total label.
                sqlPrnt2 = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
                dt = od.setDataSet(sqlPrnt2, "tblTableRateData");
                
                if (dt.Rows.Count > 0)
                {
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 3, System.Convert.ToString(dt.Rows[0][0]));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 4, System.Convert.ToString(dt.Rows[0][1]));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 5, System.Convert.ToString(dt.Rows[0][2]));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 6, System.Convert.ToString(dt.Rows[0][3]));
                    kd.TableText(vTblID, kd.ctl.Tables.GetItem(vTblID).Rows.Count, 7, System.Convert.ToString(dt.Rows[0]["diff"]));
                }
            }
        }

        /// <summary>
        /// To Print Eligibility Status of EC 
        /// </summary>
        /// <param name="GrdType"></param>
        private void PrintECDetail(string GrdType,int vTblID)
        {
            // Reads the first matching record of tblTableBenefits and writes four fields into
            // fixed cells of the block's header table. With no record, nothing is written.
            DataTable dt = new DataTable();
            string sqlPrnt2 = "";
            sqlPrnt2 = "select * from tblTableBenefits where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(sqlPrnt2, "tblTableBenefits");
            
            if (dt.Rows.Count > 0)
            {
                kd.TableText(vTblID, 1, 2, System.Convert.ToString(dt.Rows[0]["cCEONo"]));
                kd.TableText(vTblID, 1, 6, System.Convert.ToString(dt.Rows[0]["cPeriodFrom"]));
                kd.TableText(vTblID, 1, 8, System.Convert.ToString(dt.Rows[0]["cPeriodTo"]));
                kd.TableText(vTblID, 2, 4, System.Convert.ToString(dt.Rows[0]["cLocUnits"]));
            }
        }

        /// <summary>
        /// Computation of Tax Payable under schedule 4
        /// </summary>
        private void PrintCompTaxPayableSchedule4(string GrdType)
        {
            // Rows 3–8 of table 108 come from grid rows 1–6. Every computed row below reads these
            // back, so these calls must come first.
            printtbldatasub(1, 108, 3, GrdType);
            printtbldatasub(2, 108, 4, GrdType);
            printtbldatasub(3, 108, 5, GrdType);
            printtbldatasub(4, 108, 6, GrdType);
            printtbldatasub(5, 108, 7, GrdType);
            printtbldatasub(6, 108, 8, GrdType);
            
            // Row 9 is the sum of rows 3–8 for each column, shown as 0 if negative. Column 5 then
            // takes column 4 minus column 3 of that row, unclamped.
            kd.TableText(108, 9, 3, ChkNegative(System.Convert.ToString(GetTxt(108, 3, 3) + GetTxt(108, 4, 3) + GetTxt(108, 5, 3) + GetTxt(108, 6, 3) + GetTxt(108, 7, 3) + GetTxt(108, 8, 3))));
            kd.TableText(108, 9, 4, ChkNegative(System.Convert.ToString(GetTxt(108, 3, 4) + GetTxt(108, 4, 4) + GetTxt(108, 5, 4) + GetTxt(108, 6, 4) + GetTxt(108, 7, 4) + GetTxt(108, 8, 4))));
            kd.TableText(108, 9, 5, System.Convert.ToString(GetTxt(108, 9, 4) - GetTxt(108, 9, 3)));
            // Table 110 starts with grid rows 8 and 9 in its rows 1 and 2.
            printtbldatasub(8, 110, 1, GrdType);
            printtbldatasub(9, 110, 2, GrdType);
            // Row 3 is row 1 minus row 2, clamped at 0. Example: 700 − 200 = 500, while 200 − 700
            // shows 0.
            kd.TableText(110, 3, 3, ChkNegative(System.Convert.ToString(GetTxt(110, 1, 3) - GetTxt(110, 2, 3))));
            kd.TableText(110, 3, 4, ChkNegative(System.Convert.ToString(GetTxt(110, 1, 4) - GetTxt(110, 2, 4))));
            kd.TableText(110, 3, 5, System.Convert.ToString(GetTxt(110, 3, 4) - GetTxt(110, 3, 3)));
            // Grid rows 11–15 fill rows 4–8 of table 110, which are summed with the computed row 3
            // below.
            printtbldatasub(11, 110, 4, GrdType);
            printtbldatasub(12, 110, 5, GrdType);
            printtbldatasub(13, 110, 6, GrdType);
            printtbldatasub(14, 110, 7, GrdType);
            printtbldatasub(15, 110, 8, GrdType);
            // Row 9 of table 110 includes the computed row 3, so row 3 must already be written
            // when this sum is taken.
            kd.TableText(110, 9, 3, ChkNegative(System.Convert.ToString(GetTxt(110, 3, 3) + GetTxt(110, 4, 3) + GetTxt(110, 5, 3) + GetTxt(110, 6, 3) + GetTxt(110, 7, 3) + GetTxt(110, 8, 3))));
            kd.TableText(110, 9, 4, ChkNegative(System.Convert.ToString(GetTxt(110, 3, 4) + GetTxt(110, 4, 4) + GetTxt(110, 5, 4) + GetTxt(110, 6, 4) + GetTxt(110, 7, 4) + GetTxt(110, 8, 4))));
            kd.TableText(110, 9, 5, System.Convert.ToString(GetTxt(110, 9, 4) - GetTxt(110, 9, 3)));
            // Table 112 starts with grid rows 16 and 17 in its rows 1 and 2.
            printtbldatasub(16, 112, 1, GrdType);
            printtbldatasub(17, 112, 2, GrdType);
            // Rows 3 and 4 hold the two opposite differences of rows 1 and 2, each clamped at 0,
            // so at most one of them is above 0 in a column. Example: row 1 = 500 and row 2 = 800
            // give row 3 = 0 and row 4 = 300.
            kd.TableText(112, 3, 3, ChkNegative(System.Convert.ToString(GetTxt(112, 1, 3) - GetTxt(112, 2, 3))));
            kd.TableText(112, 3, 4, ChkNegative(System.Convert.ToString(GetTxt(112, 1, 4) - GetTxt(112, 2, 4))));
            kd.TableText(112, 3, 5, System.Convert.ToString(GetTxt(112, 3, 4) - GetTxt(112, 3, 3)));
            kd.TableText(112, 4, 3, ChkNegative(System.Convert.ToString(GetTxt(112, 2, 3) - GetTxt(112, 1, 3))));
            kd.TableText(112, 4, 4, ChkNegative(System.Convert.ToString(GetTxt(112, 2, 4) - GetTxt(112, 1, 4))));
            kd.TableText(112, 4, 5, System.Convert.ToString(GetTxt(112, 4, 4) - GetTxt(112, 4, 3)));
        }

        /// <summary>
        /// Computation of turnover of purchase Sch 4
        /// </summary>
        private void PrintComputationOfTurnoverofPurchaseSch4(string GrdType)
        {
            // Table 106 follows the same pattern as the sales table: rows 3 and 4 come from grid
            // rows 1 and 2, and row 5 holds their clamped difference.
            printtbldatasub(1, 106, 3, GrdType);
            printtbldatasub(2, 106, 4, GrdType);
            kd.TableText(106, 5, 3, ChkNegative(System.Convert.ToString(GetTxt(106, 3, 3) - GetTxt(106, 4, 3))));
            kd.TableText(106, 5, 4, ChkNegative(System.Convert.ToString(GetTxt(106, 3, 4) - GetTxt(106, 4, 4))));
            kd.TableText(106, 5, 5, System.Convert.ToString(GetTxt(106, 5, 4) - GetTxt(106, 5, 3)));

            // Grid rows 4–14 map to table rows 6–16 (table row = grid row + 2). All of them are
            // deducted from row 5 below.
            printtbldatasub(4, 106, 6, GrdType);
            printtbldatasub(5, 106, 7, GrdType);
            printtbldatasub(6, 106, 8, GrdType);
            printtbldatasub(7, 106, 9, GrdType);
            printtbldatasub(8, 106, 10, GrdType);
            printtbldatasub(9, 106, 11, GrdType);
            printtbldatasub(10, 106, 12, GrdType);
            printtbldatasub(11, 106, 13, GrdType);
            printtbldatasub(12, 106, 14, GrdType);
            printtbldatasub(13, 106, 15, GrdType);
            printtbldatasub(14, 106, 16, GrdType);
            // Row 17 is row 5 minus the sum of rows 6–16, clamped at 0. Example: 10000 − 2500 =
            // 7500, while 10000 − 12000 shows 0.
            kd.TableText(106, 17, 3, ChkNegative(System.Convert.ToString(GetTxt(106, 5, 3) - (GetTxt(106, 6, 3) + GetTxt(106, 7, 3) + GetTxt(106, 8, 3) + GetTxt(106, 9, 3) + GetTxt(106, 10, 3) + GetTxt(106, 11, 3) + GetTxt(106, 12, 3) + GetTxt(106, 13, 3) + GetTxt(106, 14, 3) + GetTxt(106, 15, 3) + GetTxt(106, 16, 3)))));
            kd.TableText(106, 17, 4, ChkNegative(System.Convert.ToString(GetTxt(106, 5, 4) - (GetTxt(106, 6, 4) + GetTxt(106, 7, 4) + GetTxt(106, 8, 4) + GetTxt(106, 9, 4) + GetTxt(106, 10, 4) + GetTxt(106, 11, 4) + GetTxt(106, 12, 4) + GetTxt(106, 13, 4) + GetTxt(106, 14, 4) + GetTxt(106, 15, 4) + GetTxt(106, 16, 4)))));
            kd.TableText(106, 17, 5, System.Convert.ToString(GetTxt(106, 17, 4) - GetTxt(106, 17, 3)));
            // Grid rows 16–18 fill rows 18–20 after the computed row 17 and take no part in any
            // total here.
            printtbldatasub(16, 106, 18, GrdType);
            printtbldatasub(17, 106, 19, GrdType);
            printtbldatasub(18, 106, 20, GrdType);
        }

        /// <summary>
        /// Computation of Tax Payable Others
        /// </summary>
        private void PrintTaxPayableOthers(string GrdType)
        {
            // Lists every rate record of the grid in table 104 from row 4, numbered from 1, then
            // writes the totals into the last row with a Total label.
            DataTable dt = new DataTable();
            string sqlPrnt2 = "";
            
            sqlPrnt2 = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(sqlPrnt2, "tblTableRateData");
            for (int vrow = 0; vrow < dt.Rows.Count; vrow++)
            {
                // Rows 4–6 are used without insertion. From the fourth record on, a row is
                // inserted after row vrow + 3 so that row vrow + 4 exists. Example: vrow 3 selects
                // row 6, inserts row 7 and writes into it.
                if (vrow >= 3)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(104).Cells.GetItem(vrow + 3, 7).Start;
                    kd.ctl.Tables.GetItem(104).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                }
                kd.TableText(104, vrow + 4, 1, (vrow + 1).ToString());
                kd.TableText(104, vrow + 4, 2, val(System.Convert.ToString(dt.Rows[vrow]["cRate"])).ToString("0.00") + "%");
                kd.TableText(104, vrow + 4, 3, System.Convert.ToString(dt.Rows[vrow]["camt1"]));
                kd.TableText(104, vrow + 4, 4, System.Convert.ToString(dt.Rows[vrow]["camt2"]));
                kd.TableText(104, vrow + 4, 5, System.Convert.ToString(dt.Rows[vrow]["camt3"]));
                kd.TableText(104, vrow + 4, 6, System.Convert.ToString(dt.Rows[vrow]["camt4"]));
                // Column 7 is camt4 − camt2 for each record, the same difference the totals query
                // computes as diff.
                kd.TableText(104, vrow + 4, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[vrow]["camt4"]) - System.Convert.ToDouble(dt.Rows[vrow]["camt2"])));
            }

            // diff is sum(camt4) − sum(camt2), which equals the sum of the column 7 values written
            // above.
            sqlPrnt2 = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(sqlPrnt2, "tblTableRateData");
            
            if (dt.Rows.Count > 0)
            {
                // Rows.Count is read after the loop, so the totals always go below the last listed
                // record.
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 2, "Total");
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 3, System.Convert.ToString(dt.Rows[0][0]));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 4, System.Convert.ToString(dt.Rows[0][1]));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 5, System.Convert.ToString(dt.Rows[0][2]));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 6, System.Convert.ToString(dt.Rows[0][3]));
                kd.TableText(104, kd.ctl.Tables.GetItem(104).Rows.Count, 7, System.Convert.ToString(dt.Rows[0]["diff"]));
            }
        }

        /// <summary>
        /// Computation of Tax Payable eligible under schedule 4 SaleTaxOFAnotherState
        /// </summary>
        private void PrintTaxPayableEligibleSale(string GrdType)
        {
            // Same layout as PrintCQB but on table 103, with a single spare other-rate row and a
            // Total label in the totals row.
            DataTable dt = new DataTable();
            string sqlPrnt2 = "";
            sqlPrnt2 = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=12.5";
            dt = od.setDataSet(sqlPrnt2, "tblTableData");
            if (dt.Rows.Count > 0)
            {
                kd.TableText(103, 4, 2, val(System.Convert.ToString(dt.Rows[0]["cRate"])).ToString("0.00") + "%");
                kd.TableText(103, 4, 3, System.Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(103, 4, 4, System.Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(103, 4, 5, System.Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(103, 4, 6, System.Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(103, 4, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["camt4"]) - System.Convert.ToDouble(dt.Rows[0]["camt2"])));
            }

            sqlPrnt2 = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate=4.0";
            dt = od.setDataSet(sqlPrnt2, "tblTableData");
            
            if (dt.Rows.Count > 0)
            {
                kd.TableText(103, 5, 2, val(System.Convert.ToString(dt.Rows[0]["cRate"])).ToString("0.00") + "%");
                kd.TableText(103, 5, 3, System.Convert.ToString(dt.Rows[0]["camt1"]));
                kd.TableText(103, 5, 4, System.Convert.ToString(dt.Rows[0]["camt2"]));
                kd.TableText(103, 5, 5, System.Convert.ToString(dt.Rows[0]["camt3"]));
                kd.TableText(103, 5, 6, System.Convert.ToString(dt.Rows[0]["camt4"]));
                kd.TableText(103, 5, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["camt4"]) - System.Convert.ToDouble(dt.Rows[0]["camt2"])));
            }
           
            sqlPrnt2 = "select * from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRate<>4 and cRate<>12.5";
            dt = od.setDataSet(sqlPrnt2, "tblTableRateData");
            for (int vrow = 0; vrow < dt.Rows.Count; vrow++)
            {
                // Only row 6 is used without insertion; each later record inserts a row after row
                // vrow + 5. Example: vrow 1 selects row 6, inserts row 7 and writes there.
                if (vrow >= 1)
                {
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(103).Cells.GetItem(vrow + 5, 7).Start;
                    kd.ctl.Tables.GetItem(103).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                }
                // Numbered from 3 because the 12.5 and 4.0 rows come first.
                kd.TableText(103, vrow + 6, 1, (vrow + 3).ToString());
                kd.TableText(103, vrow + 6, 2, val(System.Convert.ToString(dt.Rows[vrow]["cRate"])).ToString("0.00") + "%");
                kd.TableText(103, vrow + 6, 3, System.Convert.ToString(dt.Rows[vrow]["camt1"]));
                kd.TableText(103, vrow + 6, 4, System.Convert.ToString(dt.Rows[vrow]["camt2"]));
                kd.TableText(103, vrow + 6, 5, System.Convert.ToString(dt.Rows[vrow]["camt3"]));
                kd.TableText(103, vrow + 6, 6, System.Convert.ToString(dt.Rows[vrow]["camt4"]));
                kd.TableText(103, vrow + 6, 7, System.Convert.ToString(System.Convert.ToDouble(dt.Rows[vrow]["camt4"]) - System.Convert.ToDouble(dt.Rows[vrow]["camt2"])));
            }
            sqlPrnt2 = "select sum(camt1),sum(camt2),sum(camt3),sum(camt4),sum(camt4)-sum(camt2) as diff  from tblTableRateData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'";
            dt = od.setDataSet(sqlPrnt2, "tblTableRateData");
            
            if (dt.Rows.Count > 0)
            {
                // There is only one totals row here, in the last row, whatever the grid id.
                kd.TableText(103, kd.ctl.Tables.GetItem(103).Rows.Count, 2, "Total");
                kd.TableText(103, kd.ctl.Tables.GetItem(103).Rows.Count, 3, System.Convert.ToString(dt.Rows[0][0]));
                kd.TableText(103, kd.ctl.Tables.GetItem(103).Rows.Count, 4, System.Convert.ToString(dt.Rows[0][1]));
                kd.TableText(103, kd.ctl.Tables.GetItem(103).Rows.Count, 5, System.Convert.ToString(dt.Rows[0][2]));
                kd.TableText(103, kd.ctl.Tables.GetItem(103).Rows.Count, 6, System.Convert.ToString(dt.Rows[0][3]));
                kd.TableText(103, kd.ctl.Tables.GetItem(103).Rows.Count, 7, System.Convert.ToString(dt.Rows[0]["diff"]));
            }
        }

        /// <summary>
        /// Net Turnover of Sales Liable under Schedule 4
        /// </summary>
        private void PrintNetTurnoverofSalesLiableSchedule4(string GrdType)
        {
            // Rows 3 and 4 of table 101 come from grid rows 1 and 2. Row 5 is their difference,
            // shown as 0 when negative.
            printtbldatasub(1, 101, 3, GrdType);
            printtbldatasub(2, 101, 4, GrdType);
            kd.TableText(101, 5, 3, ChkNegative(System.Convert.ToString(GetTxt(101, 3, 3) - GetTxt(101, 4, 3))));
            kd.TableText(101, 5, 4, ChkNegative(System.Convert.ToString((GetTxt(101, 3, 4) - GetTxt(101, 4, 4)))));
            kd.TableText(101, 5, 5, System.Convert.ToString((GetTxt(101, 5, 4) - GetTxt(101, 5, 3))));
            // Grid rows 4–17 fill table rows 6–19 (table row = grid row + 2), and each is deducted
            // from row 5 to give row 20.
            printtbldatasub(4, 101, 6, GrdType);
            printtbldatasub(5, 101, 7, GrdType);
            printtbldatasub(6, 101, 8, GrdType);
            printtbldatasub(7, 101, 9, GrdType);
            printtbldatasub(8, 101, 10, GrdType);
            printtbldatasub(9, 101, 11, GrdType);
            printtbldatasub(10, 101, 12, GrdType);
            printtbldatasub(11, 101, 13, GrdType);
            printtbldatasub(12, 101, 14, GrdType);
            printtbldatasub(13, 101, 15, GrdType);
            printtbldatasub(14, 101, 16, GrdType);
            printtbldatasub(15, 101, 17, GrdType);
            printtbldatasub(16, 101, 18, GrdType);
            printtbldatasub(17, 101, 19, GrdType);
            // Row 20 is row 5 minus the sum of rows 6–19 for each column, clamped at 0. Example:
            // 50000 − 12000 = 38000.
            kd.TableText(101, 20, 3, ChkNegative(System.Convert.ToString(GetTxt(101, 5, 3) - (GetTxt(101, 6, 3) + GetTxt(101, 7, 3) + GetTxt(101, 8, 3) + GetTxt(101, 9, 3) + GetTxt(101, 10, 3) + GetTxt(101, 11, 3) + GetTxt(101, 12, 3) + GetTxt(101, 13, 3) + GetTxt(101, 14, 3) + GetTxt(101, 15, 3) + GetTxt(101, 16, 3) + GetTxt(101, 17, 3) + GetTxt(101, 18, 3) + GetTxt(101, 19, 3)))));
            kd.TableText(101, 20, 4, ChkNegative(System.Convert.ToString(GetTxt(101, 5, 4) - (GetTxt(101, 6, 4) + GetTxt(101, 7, 4) + GetTxt(101, 8, 4) + GetTxt(101, 9, 4) + GetTxt(101, 10, 4) + GetTxt(101, 11, 4) + GetTxt(101, 12, 4) + GetTxt(101, 13, 4) + GetTxt(101, 14, 4) + GetTxt(101, 15, 4) + GetTxt(101, 16, 4) + GetTxt(101, 17, 4) + GetTxt(101, 18, 4) + GetTxt(101, 19, 4)))));
            // Written last in row 20 because it reads columns 3 and 4 of that row back; it is not
            // clamped.
            kd.TableText(101, 20, 5, System.Convert.ToString(GetTxt(101, 20, 4) - GetTxt(101, 20, 3)));
            // Grid row 18 goes to a different table, 105, at row 3.
            printtbldatasub(18, 105, 3, GrdType);
        }

        #region function to print sub-tables data

        /// <summary>
        /// prints table data main function
        /// </summary>
        /// <param name="vRowID"></param>
        private void printtbldatasub(int vTblRowid, int vTblid, int vRowID, string GrdType)
        {
            // Looks up one grid row by cRowID, matched against the text of vTblRowid, and writes
            // cAmt1 to column 3, cAmt2 to column 4 and cAmt2 − cAmt1 to column 5 of table row
            // vRowID. Example: 1200 and 1500 give 300. With no matching record, the three cells
            // are left as they were.
            DataTable dt = new DataTable();
            string sqlPrnt2 = "";
            string qrypart = null;

            sqlPrnt2 = "select cAmt1,cAmt2 from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "' and cRowID='" + vTblRowid + "'";
            dt = od.setDataSet(sqlPrnt2, "tblTableData");
            if (dt.Rows.Count != 0)
            {
                kd.TableText(vTblid, vRowID, 3, dt.Rows[0]["cAmt1"].ToString());
                kd.TableText(vTblid, vRowID, 4, dt.Rows[0]["cAmt2"].ToString());

                qrypart = System.Convert.ToString(System.Convert.ToDouble(dt.Rows[0]["cAmt2"]) - System.Convert.ToDouble(dt.Rows[0]["cAmt1"]));
                kd.TableText(vTblid, vRowID, 5, qrypart);
            }
        }

        /// <summary>
        /// numeric value of a table cell
        /// </summary>
        /// <param name="Tblid"></param>
        /// <param name="vRow"></param>
        /// <param name="vCol"></param>
        /// <returns></returns>
        private double GetTxt(int Tblid, int vRow, int vCol)
        {
            // Passes the column before the row and uses vRow as both bounds, so only the one cell
            // is covered. The result goes through val, so empty or non-numeric text counts as 0.
            return val(System.Convert.ToString(kd.GetSum(Tblid, vCol, vRow, vRow)));
        }

        /// <summary>
        /// Val
        /// </summary>
        /// <param name="vstr"></param>
        /// <returns></returns>
        private double val(string vstr)
        {
            // Empty text gives 0 by parsing the string "0".
            if (vstr == "")
                return System.Convert.ToDouble("0" + vstr);
            else
            {
                string ss = "";
                char[] ch = new char[1];
                ch = vstr.ToCharArray();
                for (int vcnt1 = 0; vcnt1 <= vstr.Length - 1; vcnt1++)
                {
                    if ((((ch[vcnt1] < '0') || (ch[vcnt1] > '9')) && ch[vcnt1] != '-') && ch[vcnt1] != '.')
                    {
                        if (ss == string.Empty)
                            return System.Convert.ToDouble("0" + ss);
                        else
                            return System.Convert.ToDouble(ss);
                    }
                    else
                        ss = ss + vstr.Substring(vcnt1, 1);
                }
                // Reached only when every character was accepted, as with "1500" or "-250".
                return System.Convert.ToDouble(ss);
            }
        }

        /// <summary>
        /// Returns "0" when val reads a negative number and the input text unchanged otherwise:
        /// "-250" becomes "0" and "1500" stays "1500". Text that val reads as 0 also passes through
        /// unchanged.
        /// </summary>
        string ChkNegative(string vstr)
        {
            if (val(vstr)<0)
            return "0";
            else 
                return vstr;
        }
        #endregion;
    }
}
