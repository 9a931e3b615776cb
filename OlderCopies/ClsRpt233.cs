/*
 * Builds a filled-in tax return document from database rows for the client, financial year, period
 * and return id held in static clsCommon fields, then shows it on screen. Report233 opens a
 * template through KDKWord and writes the client header, return-type and period marks, the date
 * and place, and the period start and end. It then writes sales and turnover figures, purchase
 * figures, per-rate sales and purchase tables, credit and payment fields, challan and RAO tables,
 * and a consultant footer. One DataSet is reused for every query, with Clear calls between steps,
 * so the order of Clear and Merge decides which rows each read sees. Totals combine ClsCalc,
 * ClsVAT, ClsNetTaxTurn and clsCommon helper results with sums read back from tables already
 * written into the document.
 */
using System;
using System.Data;
using TXTextControl;

namespace ValraNex
{
    /// <summary>
    /// Holds the single entry point Report233; the class keeps no fields, so each call starts from
    /// fresh locals and reads all shared context from clsCommon statics.
    /// </summary>
    class ClsRpt233
    {
        /// <summary>
        /// Fills every field of the document in one pass. Later fields depend on earlier writes,
        /// because GetSum reads back table cells already filled, so steps must not be reordered.
        /// The document is shown only at the very end.
        /// </summary>
        public void Report233()
        {
            // Shared by every query below. Merge adds rows into a table of the same name, and
            // Clear empties the rows of all tables while keeping them. Every read uses Rows[0] or
            // loops over rows, so a stale row left from an earlier Merge would be read instead of
            // the new one.
            DataSet dset = new DataSet();
            int i;
            // Running sales total, built from ClsCalc results plus four tblSalesPurchases columns,
            // and folded into C26temp further down.
            double Totalrec = 0;
            double PreviousAmt;
            string str;
            double total, total1, total2, total3;
            // Stays 0 when tblInputTaxCredit has no row for the return; it ends up in row 1,
            // column 3 of document table 113.
            double tottax = 0.0;
            clsDBConnection db = new clsDBConnection();
            ClsCalc objCalcln = new ClsCalc();
            clsCommon objCommon = new clsCommon();
            ClsVAT objVAT = new ClsVAT();
            double C3 = 0.0;
            // Document wrapper: SetFieldText writes a numbered form field, TableText writes a cell
            // as (table, row, column, text), and GetSum reads back a total of table cells.
            KDKWord.KDKWord word = new KDKWord.KDKWord();
            // Holds the tblOption lookup result; the code treats 0 and 1 as its only meaningful
            // values when choosing where the place and date come from.
            double bpls = 0;
            word.SetReg(clsCommon.IsRegister.ToString());
            // The template is loaded from the reports folder beside the running executable, so the
            // file must ship with the application.
            word.FileOpen(System.Windows.Forms.Application.StartupPath.ToString() + "\\reports\\form233.bravetix");
            word.SetCaption("MVAT", Program.MdiObj.Icon);

            // Only the first client row is used; when none is found, the whole header block is
            // skipped and its fields keep their template text.
            dset.Merge(db.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            if (dset.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Spreads column 7 one character per cell over cells 3 to 13 of row 1 of table
                // 100. For i=3 the first character goes in, and for i=13 the eleventh does. A
                // non-empty value shorter than eleven characters makes Substring throw
                // ArgumentOutOfRangeException.
                for (i = 3; i <= 13; i++)
                {
                    if (dset.Tables["tblClientMaster"].Rows[0][7].ToString() == "")
                        word.TableText(100, 1, i, "");
                    else
                        word.TableText(100, 1, i, dset.Tables["tblClientMaster"].Rows[0][7].ToString().Substring(i - 3, 1));

                }
                // Column 5 acts as a flag: the text "0" clears field 101, and any other value,
                // empty included, writes the mark "a".
                if (dset.Tables["tblClientMaster"].Rows[0][5].ToString() == "0")
                {
                    word.SetFieldText(101, "");
                }
                else
                {
                    word.SetFieldText(101, "a");
                }

                // The same column 2 value fills three separate fields of the form.
                word.SetFieldText(100, dset.Tables["tblClientMaster"].Rows[0][2].ToString());
                word.SetFieldText(232, dset.Tables["tblClientMaster"].Rows[0][2].ToString());
                word.SetFieldText(233, dset.Tables["tblClientMaster"].Rows[0][2].ToString());
                word.SetFieldText(103, dset.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString());
                word.SetFieldText(102, dset.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString());
                word.SetFieldText(104, dset.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString());
                word.SetFieldText(105, dset.Tables["tblClientMaster"].Rows[0]["cArea"].ToString());
                word.SetFieldText(106, dset.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                word.SetFieldText(238, dset.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                word.SetFieldText(239, dset.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());

                // ExecuteResult returns null when tblOption has no row with nDTPlace = 1; the ??
                // turns that into an empty string before Program.val. When bpls is 0, the client's
                // city becomes the place field 249; otherwise field 249 is filled later from the
                // date/place dialog.
                bpls = Program.val(db.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                if (bpls == 0)
                {
                    word.SetFieldText(249, dset.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                }

                word.SetFieldText(107, dset.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString());
                word.SetFieldText(108, dset.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString());
                word.SetFieldText(109, dset.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                word.SetFieldText(110, dset.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString());
                word.SetFieldText(250, dset.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                word.SetFieldText(251, dset.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                word.SetFieldText(252, dset.Tables["tblClientMaster"].Rows[0]["cAuthEmail"].ToString());
                word.SetFieldText(253, dset.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());

                // Same flag rule as column 5: "0" blanks field 240, and anything else writes "a".
                if (dset.Tables["tblClientMaster"].Rows[0]["nIsCSTNo"].ToString() == "0")
                {
                    word.SetFieldText(240, "");
                }
                else
                {
                    word.SetFieldText(240, "a");
                }
                // Splits the code into its first character (field 241) and the rest (field 242).
                // For example "AB12" gives "A" and "B12". A single character leaves the second
                // field as an empty string, and an empty code leaves both fields untouched.
                if (dset.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString() != "")
                {
                    word.SetFieldText(241, dset.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(0, 1));
                    word.SetFieldText(242, dset.Tables["tblClientMaster"].Rows[0]["cSepretCode"].ToString().Substring(1));
                }
                // The PIN goes one character per cell, into cells 5 to 10 of table 115. A shorter
                // or empty cPin leaves the rest blank.
                for (i = 5; i <= 10; i++)
                {
                    // PadRight(6) makes sure six characters exist for Substring, and a longer PIN
                    // is cut to its first six.
                    str = dset.Tables["tblClientMaster"].Rows[0]["cPin"].ToString().PadRight(6).Substring(i - 5, 1);
                    word.TableText(115, 1, i, str);
                }
                // Added without a Clear, so the client master rows stay in the set alongside the
                // new table.
                dset.Merge(db.setDataSet("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReturnTaxPeriod"));
                // Every return-type and activity mark is blanked first. The block below only
                // writes "a", so a missing tblReturnTaxPeriod row leaves all of them empty.
                word.SetFieldText(112, "");
                word.SetFieldText(113, "");
                word.SetFieldText(114, "");
                word.SetFieldText(115, "");
                word.SetFieldText(116, "");
                word.SetFieldText(117, "");
                word.SetFieldText(118, "");
                word.SetFieldText(119, "");
                word.SetFieldText(216, "");
                word.SetFieldText(217, "");

                word.SetFieldText(120, "");
                word.SetFieldText(121, "");
                word.SetFieldText(122, "");
                word.SetFieldText(123, "");

                if (dset.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                {
                    // nReturnType picks exactly one of three marks: 0 marks field 112, 2 marks
                    // 113, and 1, 3 or 4 mark 114. Any other value leaves all three blank.
                    if (dset.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "0")
                    {
                        word.SetFieldText(112, "a");
                        word.SetFieldText(113, "");
                        word.SetFieldText(114, "");
                    }
                    else if (dset.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "1" || dset.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "3" || dset.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "4")
                    {
                        word.SetFieldText(112, "");
                        word.SetFieldText(113, "");
                        word.SetFieldText(114, "a");
                    }
                    else if (dset.Tables["tblReturnTaxPeriod"].Rows[0]["nReturnType"].ToString() == "2")
                    {
                        word.SetFieldText(112, "");
                        word.SetFieldText(113, "a");
                        word.SetFieldText(114, "");
                    }
                    // These flag columns go through Convert.ToInt32 on their text, so each must
                    // hold whole-number text. A database null becomes an empty string, and parsing
                    // it throws FormatException.
                    if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nFirstReturn"].ToString()) == 1)
                    {
                        word.SetFieldText(118, "a");
                    }
                    if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                    {
                        word.SetFieldText(119, "a");
                    }
                    // nPeriod chooses the period mark: 1 to 12 marks field 115, 13 to 16 marks
                    // 116, and 17 or 18 marks 117. For example nPeriod 14 marks only field 116,
                    // and values outside 1 to 18 mark nothing.
                    if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 1 && Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 12)
                    {
                        word.SetFieldText(115, "a");
                    }
                    if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) >= 13 && Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) <= 16)
                    {
                        word.SetFieldText(116, "a");
                    }
                    if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 17 || Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nPeriod"].ToString()) == 18)
                    {
                        word.SetFieldText(117, "a");
                    }
                    if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nLastRetrun"].ToString()) == 1)
                    {
                        word.SetFieldText(119, "a");
                    }
                    if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nWorkContract"].ToString()) == 1)
                    {
                        word.SetFieldText(216, "a");
                    }

                    if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nLeasingActivity"].ToString()) == 1)
                    {
                        word.SetFieldText(217, "a");
                    }
                    if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nRetailer"].ToString()) == 1)
                    {
                        word.SetFieldText(120, "a");
                    }
                    if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nRestaurent"].ToString()) == 1)
                    {
                        word.SetFieldText(121, "a");
                    }
                    if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nBaker"].ToString()) == 1)
                    {
                        word.SetFieldText(122, "a");
                    }
                    if (Convert.ToInt32(dset.Tables["tblReturnTaxPeriod"].Rows[0]["nSecondHand"].ToString()) == 1)
                    {
                        word.SetFieldText(123, "a");
                    }
                }
            }

            // Looked up again outside the client block, so the date and place step runs even when
            // no client row was found.
            bpls = Program.val(db.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");

            if (bpls == 1)
            {
                { FrmDatePlace parm7 = new FrmDatePlace(); parm7.ShowDialog(); }

                word.SetFieldText(249, clsCommon.cPlace.ToString());
                if (clsCommon.cDate != "")
                {
                    // Convert.ToDateTime parses cDate with the current culture, so the stored text
                    // must match that culture's date format.
                    DateTime dt0 = Convert.ToDateTime(clsCommon.cDate);
                    // Builds six digits from the two-digit day, month and year. The loop puts
                    // character i−1 into cell i+1 of row 1 of table 127, so the first day digit
                    // lands in cell 2 and the last year digit in cell 7.
                    string dtstr0 = dt0.Date.ToString("dd") + dt0.Date.ToString("MM") + dt0.Date.ToString("yy");
                    if (dtstr0 != "")
                    {
                        for (i = 1; i < 7; i++)
                        {
                            word.TableText(127, 1, i + 1, dtstr0.Substring(i - 1, 1));
                            word.TableText(127, 1, i + 1, dtstr0.Substring(i - 1, 1));
                        }
                    }
                }
            }
            else
            {
                // Without the dialog setting, today's date fills the same six date cells.
                DateTime dt0 = Convert.ToDateTime(System.DateTime.Now);
                string dtstr0 = dt0.Date.ToString("dd") + dt0.Date.ToString("MM") + dt0.Date.ToString("yy");
                if (dtstr0 != "")
                {
                    for (i = 1; i < 7; i++)
                    {
                        word.TableText(127, 1, i + 1, dtstr0.Substring(i - 1, 1));
                        word.TableText(127, 1, i + 1, dtstr0.Substring(i - 1, 1));
                    }
                }
            }
            // Characters 0–1, 2–3 and 6–7 go to cells 4, 5 and 6 of row 3 of table 130, and
            // characters 4–5 are skipped. The string must therefore be at least eight characters
            // long.
            string StDate = Convert.ToString(clsCommon.StartDate());

            if (StDate != " ")
            {
                word.TableText(130, 3, 4, StDate.Substring(0, 2));
                word.TableText(130, 3, 5, StDate.Substring(2, 2));
                word.TableText(130, 3, 6, StDate.Substring(6, 2));
            }

            // The period end date follows the same character layout into cells 7, 8 and 9.
            string StEn = Convert.ToString(clsCommon.EndDate());

            if (StEn != "")
            {
                word.TableText(130, 3, 7, StEn.Substring(0, 2));
                word.TableText(130, 3, 8, StEn.Substring(2, 2));
                word.TableText(130, 3, 9, StEn.Substring(6, 2));
            }

            // A second ClsCalc instance; the totals below mix calls on it and on objCalcln.
            ClsCalc cobjCal = new ClsCalc();

            // C23 adds goods returns to the tax-free and branch-consignment return details for
            // sales. It is shown in field 125 and later subtracted to get C28C21Amt.
            double C23 =
               cobjCal.SalesGoodsReturn() + objVAT.vTaxFreeGoodsDetail("Sale") + objVAT.vBranchConGoodsRetDetail("Sale");

            double C24 = 0;

            // C24 is fixed at 0 here, so C26 is just the VAT collected. It is only used for field
            // 131.
            double C26 = Convert.ToDouble(cobjCal.CompSalesVATCollected()) + C24;

            dset.Merge(db.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblSalesPurchases"));
            // These default to 0 when no tblSalesPurchases row exists, and are shown in fields 132
            // and 138 to 141.
            double C22Asec11 = 0.00;
            double C22Asec18 = 0.00;
            double C22Asec19 = 0.00;
            double C22Asec20 = 0.00;
            double C22Asec21 = 0.00;
            if (dset.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                C22Asec11 = Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString());
                C22Asec18 = Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString());
                C22Asec19 = Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString());
                C22Asec20 = Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesTaxFreeTurnover"].ToString());
                C22Asec21 = Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString());
            }

            // Starts the sales total from four ClsCalc figures: goods returns, net turnover
            // including tax, interstate sales and taxable interstate totals.
            Totalrec = Convert.ToDouble(objCalcln.SalesGoodsReturn()) +
            Convert.ToDouble(objCalcln.NetturnSalesAgTaxInc()) +
            Convert.ToDouble(objCalcln.InterStateSaleTotal()) +
            Convert.ToDouble(objCalcln.TaxableInterStateTot());

            // Clears the set and queries tblSalesPurchases again, then adds four of its sales
            // columns to Totalrec. nSalesTaxFreeTurnover is left out of this sum.
            dset.Clear();
            dset.Merge(db.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblSalesPurchases"));
            if (dset.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                Totalrec = Convert.ToDouble(Convert.ToDouble(Totalrec) +
                     Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) +
                     Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) +
                     Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString()) +
                     Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString())
                     );

            }
            // Merged on top of the re-queried tblSalesPurchases rows; only nAmtSalesTax is
            // selected, and it is kept in tottax.
            dset.Merge(db.setDataSet("SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
            if (dset.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                tottax = Convert.ToDouble(dset.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);
            }
            dset.Clear();

            double C25Tax = 0.00;
            // The IIF/ISNULL wrapper makes a SUM over no matching rows come back as 0 instead of
            // null, so the single result row always converts to a number.
            dset.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            if (dset.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                C25Tax = Convert.ToDouble(dset.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }
            double C26temp = 0.00;
            // For example, Totalrec 1000, VAT collected 50, CST collected 20 and C25Tax 30 give
            // 1000 + 50 + 20 − 30 = 1040.
            C26temp = Convert.ToDouble(Totalrec) + Convert.ToDouble(objCalcln.CompSalesVATCollected()) + Convert.ToDouble(objCalcln.CSTCollectedInterState()) - Convert.ToDouble(C25Tax);

            // Field 124 shows C26temp plus VAT payable, tax-free goods, tax-free details and
            // branch-consignment returns. Continuing the example with 10, 5, 0 and 15, it shows
            // 1070.
            word.SetFieldText(124, clsCommon.NilReturn(Convert.ToString(Convert.ToDouble(C26temp) + Convert.ToDouble(objVAT.vatPay()) + Convert.ToDouble(objVAT.vTaxFreeGoodsDetail("Sale")) + Convert.ToDouble(objVAT.vTaxFreeDetail("Sale")) + Convert.ToDouble(objVAT.vBranchConGoodsRetDetail("Sale")))));

            // Folds the same four amounts into C26temp, so C26temp now equals the value shown in
            // field 124 (1070 in the example). The branch-consignment value here goes through
            // Program.val rather than being used directly.
            C26temp = Convert.ToDouble(C26temp) + Convert.ToDouble(objVAT.vTaxFreeGoodsDetail("Sale")) + Convert.ToDouble(objVAT.vTaxFreeDetail("Sale")) + Convert.ToDouble(objVAT.vatPay() + Program.val(objVAT.vBranchConGoodsRetDetail("Sale") + ""));

            word.SetFieldText(125, Convert.ToString(clsCommon.NilReturn(C23)));

            // Subtracting the returns in C23 gives the figure for field 126. For example 1070 −
            // 200 = 870.
            double C28C21Amt = Convert.ToDouble(C26temp) - C23;

            word.SetFieldText(126, clsCommon.NilReturn(Convert.ToString(C28C21Amt)));

            ClsNetTaxTurn objnetturn = new ClsNetTaxTurn();

            // C33 to C37 come from ClsNetTaxTurn. C34 and C35 are reduced by the tblOnGoing
            // deductions below, and C36 is replaced later by a database sum.
            double C33 = objnetturn.CompTurnOver();
            double C34 = objnetturn.CompTurnSaleOnWork();
            double C35 = objnetturn.CompTurnSaleOnLease();
            double C36 = objnetturn.CompTurnSaleSubLeaseWork();
            double C37 = objnetturn.CompTurnSaleSubLeaseWorkExce();


            word.SetFieldText(127, Convert.ToString(clsCommon.NilReturn(C33)));

            double nLessSubContractWk = 0.00, nLessNonTaxableWk = 0.00;
            dset.Clear();
            // Reads the work-contract deductions. When no 'Work' row exists, both stay 0 and C34
            // is used unchanged.
            dset.Merge(db.setDataSet("Select * from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature = 'Work'", "tblOnGoing"));
            if (dset.Tables["tblOnGoing"].Rows.Count > 0)
            {
                nLessSubContractWk = Convert.ToDouble(dset.Tables["tblOnGoing"].Rows[0]["nLessSubContract"]);
                nLessNonTaxableWk = Convert.ToDouble(dset.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"]);
            }
            word.SetFieldText(128, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(C34) - Convert.ToDouble(nLessSubContractWk) - Convert.ToDouble(nLessNonTaxableWk))));

            // C34 keeps the net value after this line, and fields 155 and 159 later rely on it.
            // For example 500 − 100 − 50 = 350.
            C34 = Convert.ToDouble(C34) - Convert.ToDouble(nLessSubContractWk) - Convert.ToDouble(nLessNonTaxableWk);
            dset.Clear();

            double nLessSubContractLease = 0.00, nLessNonTaxableLease = 0.00, C35C4;
            // Same deduction for leasing, but the net goes into C35C4 and C35 keeps its original
            // value.
            dset.Merge(db.setDataSet("Select * from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature = 'Lease'", "tblOnGoing"));
            if (dset.Tables["tblOnGoing"].Rows.Count > 0)
            {
                nLessSubContractLease = Convert.ToDouble(dset.Tables["tblOnGoing"].Rows[0]["nLessSubContract"]);
                nLessNonTaxableLease = Convert.ToDouble(dset.Tables["tblOnGoing"].Rows[0]["nLessNonTaxable"]);
            }
            word.SetFieldText(129, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(C35) - Convert.ToDouble(nLessSubContractLease) - Convert.ToDouble(nLessNonTaxableLease))));
            C35C4 = Convert.ToDouble(C35) - Convert.ToDouble(nLessSubContractLease) - Convert.ToDouble(nLessNonTaxableLease);

            // C30 takes the turnover figures away from the adjusted total. For example 870 − (300
            // + 350 + 0) = 220. Field 130 gets the raw number without NilReturn formatting.
            double C30 = (C28C21Amt) - (C33 + C34 + C35C4);


            word.SetFieldText(130, Convert.ToString(C30));
            dset.Clear();

            double C25Page2Tax1 = 0.00;
            // Repeats the sale output tax sum taken for C25Tax, this time for field 131.
            dset.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            if (dset.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                C25Page2Tax1 = Convert.ToDouble(dset.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }
            dset.Clear();
            word.SetFieldText(131, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(C26) + Convert.ToDouble(objVAT.vatPay()) - Convert.ToDouble(C25Page2Tax1))));

            word.SetFieldText(132, Convert.ToString(clsCommon.NilReturn(C22Asec11)));

            word.SetFieldText(133, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(objCalcln.InterStateSaleTotal()) + Convert.ToDouble(objCalcln.CSTCollectedInterState()) + Convert.ToDouble(objCalcln.TaxableInterStateTot()))));
            // Fields 134 and 135 come straight from single-value queries on tblInterStateTurnover
            // and pass through NilReturn unchanged in form.
            word.SetFieldText(134, Convert.ToString(clsCommon.NilReturn(db.getResult("Select nSalesExTurnover from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " "))));
            word.SetFieldText(135, Convert.ToString(clsCommon.NilReturn(db.getResult("Select nSalesDirectImport from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " "))));
            word.SetFieldText(136, Convert.ToString(clsCommon.NilReturn(C37)));
            // C36 is reset and refilled from a subcontract deduction sum over every tblOnGoing row
            // for the return, whatever its cNature, instead of the ClsNetTaxTurn value.
            C36 = 0.00;
            dset.Clear();
            dset.Merge(db.setDataSet("Select IIF(ISNULL(SUM(nLessSubContract)),0,SUM(nLessSubContract)) as TaxSum from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " ", "tblOnGoing"));
            if (dset.Tables["tblOnGoing"].Rows.Count > 0)
            {
                C36 = Convert.ToDouble(dset.Tables["tblOnGoing"].Rows[0]["TaxSum"]);
            }
            word.SetFieldText(137, Convert.ToString(clsCommon.NilReturn(C36)));

            word.SetFieldText(138, clsCommon.NilReturn(C22Asec20));
            word.SetFieldText(139, clsCommon.NilReturn(C22Asec21));
            word.SetFieldText(140, clsCommon.NilReturn(C22Asec18));
            word.SetFieldText(141, clsCommon.NilReturn(C22Asec19));
            // Field 142 reads back totals of cells already in the document from tables 103 and
            // 200. The result depends on what the template and earlier writes put there.
            word.SetFieldText(142, Convert.ToString(Program.val(word.GetSum(103, 3, 9, 11) + "") + Program.val(word.GetSum(200, 3, 1, 6) + "")));
            double C38 = Program.val(word.GetSum(103, 3, 9, 11) + "") + Program.val(word.GetSum(200, 3, 1, 6) + "");
            word.SetFieldText(142, Convert.ToString(C38));
            // A positive or negative difference goes through NilReturn, while an exact zero writes
            // the literal "NIL".
            if (C30 - C38 > 0)
            {
                word.SetFieldText(143, Convert.ToString(clsCommon.NilReturn(C30 - C38)));
            }
            else if (C30 - C38 < 0)
            {
                word.SetFieldText(143, Convert.ToString(clsCommon.NilReturn(C30 - C38)));
            }
            else
            {
                word.SetFieldText(143, "NIL");
            }

            word.SetFieldText(144, Convert.ToString(C33));

            // Merged without a Clear, so tblOnGoing rows from the sum query above are still in the
            // set.
            dset.Merge(db.setDataSet("Select * from tblSaleoutput where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSaleoutput"));

            if (dset.Tables["tblSaleoutput"].Rows.Count > 0)
            {
                word.SetFieldText(145, clsCommon.NilReturn(dset.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString()));
                word.SetFieldText(146, clsCommon.NilReturn(dset.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString()));
                word.SetFieldText(147, clsCommon.NilReturn(dset.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString()));
                // These columns go through Convert.ToInt32, so they must hold whole-number text.
                // For example turnover 1000 less returns 100 and allowable 50 gives total 850 for
                // field 148. Zero or less shows "NIL".
                PreviousAmt = Convert.ToInt32(dset.Tables["tblSaleoutput"].Rows[0]["nLessSalesRet"].ToString()) + Convert.ToInt32(dset.Tables["tblSaleoutput"].Rows[0]["nLessAllowableRet"].ToString());
                total = Convert.ToInt32(dset.Tables["tblSaleoutput"].Rows[0]["nTotalTurnoverRet"].ToString()) - Convert.ToInt32(PreviousAmt);
                if (total > 0)
                {
                    word.SetFieldText(148, Convert.ToString(clsCommon.NilReturn(total)));
                }
                else
                {
                    word.SetFieldText(148, "NIL");
                }

                word.SetFieldText(149, clsCommon.NilReturn(dset.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString()));
                word.SetFieldText(150, clsCommon.NilReturn(dset.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString()));
                word.SetFieldText(151, clsCommon.NilReturn(dset.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString()));
                word.SetFieldText(152, clsCommon.NilReturn(dset.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString()));
                // The same net-of-returns rule applies to the SHV columns for field 153.
                total2 = Convert.ToInt32(dset.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverSHV"].ToString()) - Convert.ToInt32(dset.Tables["tblSaleoutput"].Rows[0]["nLessSalesSHV"].ToString());
                if (total2 > 0)
                {
                    word.SetFieldText(153, Convert.ToString(clsCommon.NilReturn(total2)));
                }
                else
                {
                    word.SetFieldText(153, "NIL");
                }
                // Uses the raw total and total2 even when their fields showed "NIL". For example,
                // total −50, total2 200, rest 100 and baker 0 give 250 before CheckNegative.
                total3 = total + total2 + Convert.ToInt32(dset.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverRest"].ToString()) + Convert.ToInt32(dset.Tables["tblSaleoutput"].Rows[0]["nTotalTrunoverBaker"].ToString());
                word.SetFieldText(154, Convert.ToString(clsCommon.NilReturn(clsCommon.CheckNegative(total3))));
            }
            else
            {
                // With no tblSaleoutput row, fields 145 to 153 read "NIL" and field 154 keeps its
                // template text.
                word.SetFieldText(145, "NIL");
                word.SetFieldText(146, "NIL");
                word.SetFieldText(147, "NIL");
                word.SetFieldText(148, "NIL");
                word.SetFieldText(149, "NIL");
                word.SetFieldText(150, "NIL");
                word.SetFieldText(151, "NIL");
                word.SetFieldText(152, "NIL");
                word.SetFieldText(153, "NIL");
            }

            dset.Clear();
            // Re-queries the 'Work' row; field 155 shows the net C34 from above, and field 159
            // subtracts the three further deductions from it.
            dset.Merge(db.setDataSet("Select * from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature='Work'", "tblOnGoing"));
            if (dset.Tables["tblOnGoing"].Rows.Count > 0)
            {
                word.SetFieldText(155, Convert.ToString(clsCommon.NilReturn(C34)));
                word.SetFieldText(156, clsCommon.NilReturn(dset.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString()));
                word.SetFieldText(157, clsCommon.NilReturn(dset.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString()));
                word.SetFieldText(158, clsCommon.NilReturn(dset.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString()));
                // For example, net C34 350 less exempt 50, deduction 6 of 20 and 6A of 30 gives
                // 250.
                total = Convert.ToDouble(C34) - Convert.ToDouble(dset.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString()) - Convert.ToDouble(dset.Tables["tblOnGoing"].Rows[0]["nLessDed6"].ToString()) - Convert.ToDouble(dset.Tables["tblOnGoing"].Rows[0]["nDed6A"].ToString());
                word.SetFieldText(159, Convert.ToString(clsCommon.NilReturn(total)));
            }
            else
            {
                word.SetFieldText(155, "NIL");
                word.SetFieldText(156, "NIL");
                word.SetFieldText(157, "NIL");
                word.SetFieldText(158, "NIL");
                word.SetFieldText(159, "NIL");
            }
            dset.Clear();
            // Lease counterpart: C3 is the net lease turnover C35C4 less the exempt turnover,
            // shown in field 162.
            dset.Merge(db.setDataSet("Select * from tblOnGoing where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature='Lease'", "tblOnGoing"));
            if (dset.Tables["tblOnGoing"].Rows.Count > 0)
            {
                word.SetFieldText(160, Convert.ToString(clsCommon.NilReturn(C35C4)));
                word.SetFieldText(161, clsCommon.NilReturn(dset.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString()));
                C3 = Convert.ToDouble(C35C4) - Convert.ToDouble(dset.Tables["tblOnGoing"].Rows[0]["nLessTurnoverExe"].ToString());
                word.SetFieldText(162, Convert.ToString(clsCommon.NilReturn(C3)));
            }
            else
            {
                word.SetFieldText(160, "NIL");
                word.SetFieldText(161, "NIL");
                word.SetFieldText(162, "NIL");
            }
            //--------------------------------Puchase-----------------------------------   
            double totsp = 0.00;
            // Field 164 adds four purchase return and tax-free figures from ClsCalc and ClsVAT.
            word.SetFieldText(164, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(objCalcln.PurchaseGoodsReturn()) + Convert.ToDouble(objVAT.vTaxFreeGoodsDetail("Purchase")) + Convert.ToDouble(objVAT.vTaxInterStateGoodsReturn()) + Convert.ToDouble(objVAT.vBranchConGoodsRetDetail("Purchase")))));
            dset.Clear();
            dset.Merge(db.setDataSet("SELECT * from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            if (dset.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                word.SetFieldText(165, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblInterStateturnover"].Rows[0]["nPurchaseDirectImport"].ToString())));
                word.SetFieldText(166, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblInterStateturnover"].Rows[0]["nPurchaseHighSeas"].ToString())));

                // totsp keeps the other exempt purchase turnover and is 0 when no interstate row
                // exists.
                totsp = Program.val(dset.Tables["tblInterStateturnover"].Rows[0]["nPurchaseOthExmptTurnover"] + "");
                word.SetFieldText(168, Convert.ToString(clsCommon.NilReturn((Convert.ToDouble(dset.Tables["tblInterStateturnover"].Rows[0]["nPurchaseBrTrans"])))));

            }
            else
            {
                word.SetFieldText(165, "NIL");
                word.SetFieldText(166, "NIL");
                word.SetFieldText(167, "NIL");
                word.SetFieldText(168, "NIL");
            }
   
            // Field 167 is written here on every path, so it replaces the "NIL" set in the else
            // branch above with totsp plus the interstate net turnover detail.
            word.SetFieldText(167, Convert.ToString(clsCommon.NilReturn(totsp + objVAT.vTaxInterStateNetTurnDetail())));
                       
            dset.Clear();
            dset.Merge(db.setDataSet("SELECT * from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            if (dset.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                word.SetFieldText(169, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nPurchaseBCTransfer"]))));
                word.SetFieldText(170, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsUnRegDealer"]))));
                word.SetFieldText(171, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nPurchaseGoodsRegDealer"]))));
                word.SetFieldText(172, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nPurchaseExemptTurnover"]))));
                word.SetFieldText(173, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nPurchaseTaxFreeTurnover"]))));
                word.SetFieldText(174, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["nPurchaseOthAllowChrg"]))));

            }
            else
            {
                word.SetFieldText(169, "NIL");
                word.SetFieldText(170, "NIL");
                word.SetFieldText(171, "NIL");
                word.SetFieldText(172, "NIL");
                word.SetFieldText(173, "NIL");
                word.SetFieldText(174, "NIL");

            }
                  
            total1 = 0.00;
            dset.Clear();
            // The six purchase columns are added inside the query itself, and the result comes
            // back as a single column named total.
            dset.Merge(db.setDataSet("SELECT nPurchaseBCTransfer + nPurchaseGoodsUnRegDealer + nPurchaseGoodsRegDealer+ nPurchaseExemptTurnover+nPurchaseTaxFreeTurnover+ nPurchaseOthAllowChrg as total from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblSalesPurchases"));
            if (dset.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                total1 = Convert.ToDouble(dset.Tables["tblSalesPurchases"].Rows[0]["total"].ToString());
            }
            dset.Clear();
            // Adds the three interstate purchase columns to total1 when a row exists; otherwise
            // total1 keeps the tblSalesPurchases figure.
            dset.Merge(db.setDataSet("SELECT nPurchaseDirectImport + nPurchaseHighSeas + nPurchaseBrTrans as total from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInterStateturnover"));
            if (dset.Tables["tblInterStateturnover"].Rows.Count > 0)
            {
                total1 = Convert.ToDouble(total1) + Convert.ToDouble(dset.Tables["tblInterStateturnover"].Rows[0]["total"].ToString());
            }
           
            // Field 175 is the grand purchase total: both query sums plus tax-included purchases,
            // purchase returns and the interstate net turnover detail.
            total1 = Convert.ToDouble(total1) + Convert.ToDouble(objCalcln.PurchaseTaxIncluded()) + Convert.ToDouble(objCalcln.PurchaseGoodsReturn()) + Convert.ToDouble(objVAT.vTaxInterStateNetTurnDetail());
            word.SetFieldText(175, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(total1))));
            word.SetFieldText(176, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(objCalcln.PurchaseNetTaxTurn() + Convert.ToDouble(objCalcln.PurchaseTaxIncluded())))));

            dset.Clear();
            // Order matters here. Row 16, column 3 of table 113 gets the sum of rows 3 to 15
            // first, and only then does row 4 take the sum of rows 16 to 17, which includes that
            // new subtotal.
            word.TableText(113, 16, 3, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(word.GetSum(113, 3, 3, 15)))));
            word.TableText(113, 4, 3, Convert.ToString(clsCommon.NilReturn(word.GetSum(113, 3, 16, 17))));

            double totPurAmt = 0.00, totPurTax = 0.00, C107 = 0.00;
            word.TableText(113, 1, 3, Convert.ToString(clsCommon.NilReturn(tottax)));
            dset.Clear();

            // Casts the wrapper's control so rows can be inserted into document tables directly.
            TextControlBase txCtl = (TextControlBase)word.ctl;
            int row = 2;
            // Groups purchases by nRate, so each rate gets one table row with its summed purchases
            // and tax.
            dset.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases)) as `nNetPurchases`,IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax)) as `nNetTax`,nRate from tblPurchaseRegister where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " group by nRate  ", "tblPurchaseRegister"));
            if (dset.Tables["tblPurchaseRegister"].Rows.Count > 0)
            {
                for (i = 0; i < dset.Tables["tblPurchaseRegister"].Rows.Count; i++)
                {
                    // The cursor is placed in the current row and one row is inserted after it, so
                    // each pass writes a row and leaves a fresh one below. With three rates, rows
                    // 2 to 4 are filled, row ends at 5, and the TOTAL line goes in row 6 summing
                    // rows 2 to 5.
                    txCtl.Selection.Start = txCtl.Tables.GetItem(116).Cells.GetItem(row, 4).Start;
                    txCtl.Tables.GetItem(116).Rows.Add(TableAddPosition.After, 1);
                    word.TableText(116, row, 1, (i + 1) + ".)");
                    word.TableText(116, row, 2, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblPurchaseRegister"].Rows[i]["nRate"].ToString())) + "%");
                    word.TableText(116, row, 3, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblPurchaseRegister"].Rows[i]["nNetPurchases"].ToString())));
                    word.TableText(116, row, 4, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblPurchaseRegister"].Rows[i]["nNetTax"].ToString())));
                    totPurAmt += Program.val(dset.Tables["tblPurchaseRegister"].Rows[i]["nNetPurchases"].ToString() + "");
                    totPurTax += Program.val(dset.Tables["tblPurchaseRegister"].Rows[i]["nNetTax"].ToString() + "");
                    row++;
                }
                word.TableText(116, row + 1, 2, "TOTAL");
                word.TableText(116, row + 1, 3, Convert.ToString(clsCommon.NilReturn(word.GetSum(116, 3, 2, row))));
                word.TableText(116, row + 1, 4, Convert.ToString(clsCommon.NilReturn(word.GetSum(116, 4, 2, row))));
            }
            // Fields 177 and 178 use the totals accumulated through Program.val in the loop, not
            // the table sums read back from the document.
            word.SetFieldText(177, Convert.ToString(clsCommon.NilReturn(totPurAmt)));
            word.SetFieldText(178, Convert.ToString(clsCommon.NilReturn(totPurTax)));

            // These defaults hold when there is no reduction-credit row: the gross purchases and
            // tax go in fields 185 and 186, and the tax in both 192 and 193.
            double c59fst, c59scond, c59third;
            c59fst = totPurAmt;
            c59scond = totPurTax;
            c59third = c59scond;
            word.SetFieldText(185, Convert.ToString(clsCommon.NilReturn(c59fst)));
            word.SetFieldText(186, Convert.ToString(clsCommon.NilReturn(c59scond)));
            word.SetFieldText(192, Convert.ToString(clsCommon.NilReturn(c59third)));
            word.SetFieldText(193, Convert.ToString(clsCommon.NilReturn(c59third)));

            dset.Clear();
            dset.Merge(db.setDataSet("Select * from tblReductionCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblReductionCredit"));
            if (dset.Tables["tblReductionCredit"].Rows.Count > 0)
            {
                word.SetFieldText(179, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblReductionCredit"].Rows[0]["nPurLess531"].ToString())));
                word.SetFieldText(180, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"].ToString())));
                word.SetFieldText(181, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblReductionCredit"].Rows[0]["nPurLess532"].ToString())));
                word.SetFieldText(182, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"].ToString())));


                word.SetFieldText(183, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblReductionCredit"].Rows[0]["nPurLess53"].ToString())));
                word.SetFieldText(184, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"].ToString())));

                // Net purchases and tax subtract three reductions each. For example, tax 1000 less
                // 100, 50 and 0 gives c59scond 850.
                c59fst = totPurAmt - (Convert.ToDouble(dset.Tables["tblReductionCredit"].Rows[0]["nPurLess531"]) + Convert.ToDouble(dset.Tables["tblReductionCredit"].Rows[0]["nPurLess532"]) + Convert.ToDouble(dset.Tables["tblReductionCredit"].Rows[0]["nPurLess53"]));
                c59scond = totPurTax - (Convert.ToDouble(dset.Tables["tblReductionCredit"].Rows[0]["nTaxLess531"]) + Convert.ToDouble(dset.Tables["tblReductionCredit"].Rows[0]["nTaxLess532"]) + Convert.ToDouble(dset.Tables["tblReductionCredit"].Rows[0]["nTaxLess53"]));

                word.SetFieldText(185, Convert.ToString(clsCommon.NilReturn(c59fst)));
                word.SetFieldText(186, Convert.ToString(clsCommon.NilReturn(c59scond)));
                word.SetFieldText(187, "NIL");
                word.SetFieldText(188, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"].ToString())));
                word.SetFieldText(189, "NIL");
                word.SetFieldText(190, Convert.ToString(clsCommon.NilReturn(dset.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"].ToString())));
                word.SetFieldText(191, Convert.ToString(clsCommon.NilReturn(c59fst)));
                // Convert.ToInt32 on these values rounds any fraction to a whole number.
                // Continuing the example, adding 20 and taking away 5 gives c59third 865 for
                // fields 192 and 193.
                c59third = c59scond + (Convert.ToInt32(dset.Tables["tblReductionCredit"].Rows[0]["nTaxAddAdj"]) - Convert.ToInt32(dset.Tables["tblReductionCredit"].Rows[0]["nTaxLessAdj"]));
                word.SetFieldText(192, Convert.ToString(clsCommon.NilReturn(c59third)));
                word.SetFieldText(193, Convert.ToString(clsCommon.NilReturn(c59third)));
            }
            else
            {
                // The loop stops before 184, so only fields 179 to 183 become "NIL".
                for (i = 179; i < 184; i++)
                {
                    word.SetFieldText(i, "NIL");
                }
            }
            // C107 starts from the final tax credit in c59third, whichever branch set it.
            C107 = C107 + c59third;
            ClsVAT vtot = new ClsVAT();
            double C106 = 0.00;
            double C108 = 0.00;
            double C109 = 0.00;
            double C110 = 0.00;
            double C111 = 0.00;
            double C112 = 0.00;
            double C113 = 0.00;
            double C114 = 0.00;
            double C115 = 0.00;
            double C116 = 0.00;
            dset.Clear();
            double bal;
            bal = 0;
            // bal sums tax from three sources for the return: VAT payable on invoices, sale output
            // tax and ongoing-contract tax. It becomes C106 in field 202.
            dset.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nVatPayable)),0,SUM(nVatPayable))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSalesWithinInvoice"));
            if (dset.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                bal = Convert.ToDouble(dset.Tables["tblSalesWithinInvoice"].Rows[0][0].ToString());
            }
            dset.Clear();
            dset.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            if (dset.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                bal += Convert.ToDouble(dset.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }
            dset.Clear();

            dset.Merge(db.setDataSet("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblOnGoingDtl"));

            if (dset.Tables["tblOnGoingDtl"].Rows.Count > 0)
            {
                bal += Convert.ToDouble(dset.Tables["tblOnGoingDtl"].Rows[0][0].ToString());
            }
            dset.Clear();

            C106 = Convert.ToDouble(bal);
            word.SetFieldText(202, Convert.ToString(clsCommon.NilReturn(C106)));
            word.SetFieldText(204, Convert.ToString(clsCommon.NilReturn(objCommon.CalOfAdsutmentTowardsCST())));
            word.SetFieldText(195, Convert.ToString(vtot.VATTaxChallanAmount()));
            word.SetFieldText(198, Convert.ToString(clsCommon.NilReturn(vtot.VATDetailRAO())));
            
            // Adds advance challan payments and RAO amounts to the credit total; field 200 shows
            // this value unless the credit row below replaces it.
            C107 = C107 + vtot.VATTaxChallanAmountAdvance2313() + vtot.VATDetailRAO();
            word.SetFieldText(200, Convert.ToString(clsCommon.NilReturn(C107)));
            dset.Clear();
            dset.Merge(db.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId, "tblInputTaxCredit"));
            if (dset.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                // Each input tax credit column goes through Convert.ToInt32 on its text, so it
                // must be a whole number; decimal text throws FormatException.
                C108 = Convert.ToInt32(dset.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
                C109 = Convert.ToInt32(dset.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
                C110 = Convert.ToInt32(dset.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
                C111 = Convert.ToInt32(dset.Tables["tblInputTaxCredit"].Rows[0]["nTaxDeducted"].ToString());
                C112 = Convert.ToInt32(dset.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
                C113 = Convert.ToInt32(dset.Tables["tblInputTaxCredit"].Rows[0]["nAdjMVAT"].ToString());
                C114 = Convert.ToInt32(dset.Tables["tblInputTaxCredit"].Rows[0]["nETPayable"].ToString());
                C116 = Convert.ToInt32(dset.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
                C115 = Convert.ToInt32(dset.Tables["tblInputTaxCredit"].Rows[0]["nExcessCrFwd"].ToString());
                word.SetFieldText(194, Convert.ToString(clsCommon.NilReturn(C108)));
                word.SetFieldText(196, Convert.ToString(clsCommon.NilReturn(C109)));

                word.SetFieldText(197, Convert.ToString(clsCommon.NilReturn(C110)));

                word.SetFieldText(199, Convert.ToString(clsCommon.NilReturn(C111)));
                // Adds brought-forward credit, excess credit, entry tax and tax deducted. For
                // example 865 + 10 + 5 + 0 + 20 = 900.
                C107 = C107 + C109 + C110 + C111 + C108;
                word.SetFieldText(200, Convert.ToString(clsCommon.NilReturn(C107)));
                word.SetFieldText(201, "NIL");
                word.SetFieldText(203, Convert.ToString(clsCommon.NilReturn(C113)));
                word.SetFieldText(205, Convert.ToString(clsCommon.NilReturn(C114)));
                word.SetFieldText(206, Convert.ToString(clsCommon.NilReturn(C112)));
                word.SetFieldText(207, Convert.ToString(clsCommon.NilReturn(C116)));

                // C12Total adds the adjustment, entry tax payable, interest, C106, the CST
                // adjustment and the sales tax amount into the total due.
                double C12Total = Convert.ToDouble(C113) + Convert.ToDouble(C114) + Convert.ToDouble(C116) + Convert.ToDouble(C106) + Convert.ToDouble(objCommon.CalOfAdsutmentTowardsCST() + Convert.ToDouble(C112));
                word.SetFieldText(208, Convert.ToString(clsCommon.NilReturn(C12Total)));
                // A strictly larger credit fills field 209 with the difference and sets field 210
                // to "NIL". Otherwise, equal included, field 209 is "NIL" and fields 210 and 213
                // get C12Total − C107. For example, C107 900 and C12Total 1000 put 100 in fields
                // 210 and 213.
                if (C107 > C12Total)
                {
                    word.SetFieldText(209, Convert.ToString(clsCommon.NilReturn(C107 - C12Total)));//BALANCE TAX PAYABLE
                    word.SetFieldText(210, "NIL");//CREDIT BF
                }
                else
                {
                    word.SetFieldText(209,  "NIL"); //BALANCE TAX PAYABLE 
                    word.SetFieldText(210,  Convert.ToString(clsCommon.NilReturn(C12Total - C107))); //CREDIT BF
                    word.SetFieldText(213, Convert.ToString(clsCommon.NilReturn(C12Total - C107)));
                }
                word.SetFieldText(211, Convert.ToString(clsCommon.NilReturn(C115)));
                // Field 212 is the credit balance after the excess carried forward (C115), passed
                // through CheckNegative before formatting.
                word.SetFieldText(212, Convert.ToString(clsCommon.NilReturn((clsCommon.CheckNegative(Convert.ToDouble(C107 - C12Total) - Convert.ToDouble(C115))))));
                word.SetFieldText(214, Convert.ToString(clsCommon.NilReturn(vtot.VATTaxChallanAmountRAndC())));
                word.SetFieldText(215, Convert.ToString(clsCommon.NilReturn(vtot.VATTaxChallanAmountFresh())));
            }
            else
            {
                word.SetFieldText(194,  "NIL");
                word.SetFieldText(196,  "NIL");
                word.SetFieldText(197, "NIL");
                for (i = 199; i < 199; i++)
                {
                    word.SetFieldText(i, "NIL");
                }
                for (i = 201; i < 199; i++)
                {
                    word.SetFieldText(i, "NIL");
                }
              
                // Without a credit row, fields 205 to 215 become "NIL".
                for (i = 205; i < 216; i++)
                {
                    word.SetFieldText(i, "NIL");
                }
            }
            dset.Clear();
            double VAT12, VAT12amt;

            VAT12 = 0;
            VAT12amt = 0;
            // Only 'VAT' challans are listed in table 122. Rows start at 2, and each pass inserts
            // a row after row k−1.
            dset.Merge(db.setDataSet("Select * from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'", "tblVATTaxChallanDtl"));
            int k = 2;
            if (dset.Tables["tblVATTaxChallanDtl"].Rows.Count > 0)
            { for (i = 0; i < dset.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
                {
                    txCtl.Selection.Start = txCtl.Tables.GetItem(122).Cells.GetItem(k - 1, 5).Start;
                    txCtl.Tables.GetItem(122).Rows.Add(TableAddPosition.After, 1);
                    word.TableText(122, k, 1, dset.Tables["tblVATTaxChallanDtl"].Rows[i]["cChallanNo"].ToString());
                    // The amount cell shows the deposit plus interest, and the same sum builds the
                    // VAT12 total.
                    word.TableText(122, k, 2, (Convert.ToString(Program.val(dset.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString() + "") + Program.val(dset.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString() + ""))));
                    word.TableText(122, k, 3, dset.Tables["tblVATTaxChallanDtl"].Rows[i]["cDateofPayment"].ToString());
                    word.TableText(122, k, 4, dset.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBank"].ToString());
                    word.TableText(122, k, 5, dset.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBranch"].ToString());
                    VAT12 = VAT12 + Program.val((dset.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString()) + "") + Program.val(dset.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString() + "");
                    k++;
                }
                    // The total goes in column 2 of the row after the last challan; column 1 of
                    // that row is not labelled here.
                    word.TableText(122, k, 2, Convert.ToString(clsCommon.NilReturn(VAT12)));

                }
            else
            {
                // With no challans, two rows are added: one with "NIL" in the amount column, then
                // a "Total" row also showing "NIL".
                txCtl.Selection.Start = txCtl.Tables.GetItem(122).Cells.GetItem(k - 1, 5).Start;
                txCtl.Tables.GetItem(122).Rows.Add(TableAddPosition.After, 1);
                word.TableText(122, k, 2, "NIL");//1,2 for first row Second Column
                k = k + 1;
                txCtl.Selection.Start = txCtl.Tables.GetItem(122).Cells.GetItem(k - 1, 5).Start;
                txCtl.Tables.GetItem(122).Rows.Add(TableAddPosition.After, 1);
                word.TableText(122, k, 1, "Total");//1,2 for first row Second Column
                word.TableText(122, k, 2, "NIL");//1,2 for first row Second Column
            }
            dset.Clear();
            // The RAO table 124 follows the same row-insertion pattern with three columns. nAmtAdj
            // goes through Convert.ToInt32, so it must be whole-number text.
            dset.Merge(db.setDataSet("Select * from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  AND cNature = 'VAT'", "tblVATTaxRAODetails"));
            k = 2;
            if (dset.Tables["tblVATTaxRAODetails"].Rows.Count > 0)
            {
                VAT12amt = 0;
                for (i = 0; i < dset.Tables["tblVATTaxRAODetails"].Rows.Count; i++)
                {
                    txCtl.Selection.Start = txCtl.Tables.GetItem(124).Cells.GetItem(k - 1, 3).Start;
                    txCtl.Tables.GetItem(124).Rows.Add(TableAddPosition.After, 1);
                    word.TableText(124, k, 1, dset.Tables["tblVATTaxRAODetails"].Rows[i]["cRAONo"].ToString());
                    word.TableText(124, k, 2, clsCommon.NilReturn(dset.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString()));
                    word.TableText(124, k, 3, dset.Tables["tblVATTaxRAODetails"].Rows[i]["cDateofPaymentRAO"].ToString());
                    VAT12amt = VAT12amt + Convert.ToInt32(dset.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());
                    k++;
                }
                word.TableText(124, k, 1, "Total");
                word.TableText(124, k, 2, Convert.ToString(clsCommon.NilReturn(VAT12amt)));

            }
            else
            {

                txCtl.Selection.Start = txCtl.Tables.GetItem(124).Cells.GetItem(k - 1, 3).Start;
                txCtl.Tables.GetItem(124).Rows.Add(TableAddPosition.After, 1);
                word.TableText(124, k, 2, "NIL");//1,2 for first row Second Column
                k = k + 1;
                txCtl.Selection.Start = txCtl.Tables.GetItem(124).Cells.GetItem(k - 1, 3).Start;
                txCtl.Tables.GetItem(124).Rows.Add(TableAddPosition.After, 1);
                word.TableText(124, k, 1, "Total");//1,2 for first row Second Column
                word.TableText(124, k, 2, "NIL");//1,2 for first row Second Column
            }

            #region Tax Amt
            int saleRow = 2;
            dset.Clear();
            // The inner query sums amount and tax per rate in each of three tables, and the outer
            // query groups again by rate. For example, rate 5 with 1000/50 from invoices and
            // 200/10 from ongoing work gives one row of 1200 and 60.
            dset.Merge(db.setDataSet("select  first(Rate) as `MRATE`,sum(amt) as `MAMT`,sum(tax) as `MTAX`,first(A) as Tmp   from(Select T1.nRate as `RATE`,SUM(T1.nNetTurnOver) as `AMT`,SUM(T1.nVatPayable) as `TAX`,'A' as A  from tblSalesWithinInvoice as T1  where T1.ncodeNo= " + clsCommon.vCodeNo + " and T1.nFinYear =" + clsCommon.nFyear + " and T1.nPeriod=" + clsCommon.nPeriodID + "  and T1.nReturnID =" + clsCommon.nReturnId
                       + "  Group by  T1.nRate union select T2.nRate as `RATE`,SUM(T2.nAmount)  as `AMT`,SUM(T2.nTaxAmount) as `TAX`,'B' as A  from tblOnGoingDtl  as T2 where T2.ncodeNo= " + clsCommon.vCodeNo + " and T2.nFinYear =" + clsCommon.nFyear + " and T2.nPeriod=" + clsCommon.nPeriodID + "  and T2.nReturnID =" + clsCommon.nReturnId
                       + "  Group by  T2.nRate union select T3.nRates as `RATE`,SUM(T3.nSalesAmt)  as `AMT`,SUM(T3.nTax) as `TAX`,'B' as A  from tblSaleoutputDetails  as T3 where T3.ncodeNo= " + clsCommon.vCodeNo + " and T3.nFinYear =" + clsCommon.nFyear + " and T3.nPeriod=" + clsCommon.nPeriodID + "  and T3.nReturnID =" + clsCommon.nReturnId
                       + "  Group by  T3.nRates)Asec group by rate", "tblSalesWithinInvoice"));

            if (dset.Tables["tblSalesWithinInvoice"].Rows.Count > 0)
            {
                for (i = 0; i < dset.Tables["tblSalesWithinInvoice"].Rows.Count; i++)
                {
                    txCtl.Selection.Start = txCtl.Tables.GetItem(112).Cells.GetItem(saleRow, 4).Start;
                    txCtl.Tables.GetItem(112).Rows.Add(TableAddPosition.After, 1);

                    word.TableText(112, saleRow, 1, (i + 1) + ".)");
                    // The rate is turned into a number, and "%" is added before NilReturn, so
                    // NilReturn receives text such as "5%".
                    word.TableText(112, saleRow, 2, Convert.ToString(clsCommon.NilReturn(Convert.ToDouble(dset.Tables["tblSalesWithinInvoice"].Rows[i]["MRATE"].ToString()) + "%")));
                    word.TableText(112, saleRow, 3, clsCommon.NilReturn(dset.Tables["tblSalesWithinInvoice"].Rows[i]["MAMT"].ToString()));
                    word.TableText(112, saleRow, 4, clsCommon.NilReturn(dset.Tables["tblSalesWithinInvoice"].Rows[i]["MTAX"].ToString()));
                    saleRow++;
                }
            }
            // The TOTAL line is written even when no rates were found; it then sits in row 3 and
            // sums only row 2.
            word.TableText(112, saleRow + 1, 2, "TOTAL");
            word.TableText(112, saleRow + 1, 3, Convert.ToString(clsCommon.NilReturn(word.GetSum(112, 3, 2, saleRow))));
            word.TableText(112, saleRow + 1, 4, Convert.ToString(clsCommon.NilReturn(word.GetSum(112, 4, 2, saleRow))));
            #endregion

            string strComp = "";
            string strComp1 = "";
            dset.Clear();
            dset.Merge(db.setDataSet("Select * from tblOption ", "tblOption"));
            if (dset.Tables["tblOption"].Rows.Count > 0)
            {
                // The first tblOption row's nID selects the consultant whose firm name fills field
                // 500 and the footer.
                dset.Merge(db.setDataSet("Select * from tblConsultant where nID = " + dset.Tables["tblOption"].Rows[0]["nID"].ToString() + " ", "tblConsultant"));
                if (dset.Tables["tblConsultant"].Rows.Count > 0)
                {
                    word.SetFieldText(500, dset.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString());
                    strComp = dset.Tables["tblConsultant"].Rows[0]["cFirmName"].ToString();
                    strComp1 = dset.Tables["tblConsultant"].Rows[0]["cPhone"].ToString();
                }
            }
          
            string strComp2 = "";
            // The phone separator is added only when a phone exists, giving footer text like "Firm
            // -- Ph: number" followed by tabs and "Page No.".
            if (strComp1 != "")
            {
                strComp2 = " -- Ph: ";
            }

            word.SetPageNo(HeaderFooterType.Footer, strComp.ToString() + strComp2 + strComp1.ToString() + "\t\t\t\t\t\tPage No.", 1, TXTextControl.HorizontalAlignment.Right);

            // The letterhead header is applied after all fields are filled, and ShowWord comes
            // last so the user sees the finished document.
            FrmLetterHeadMaster fmFooters = new FrmLetterHeadMaster();
            fmFooters.SetHeader(word);
            word.ShowWord();
        }
    }
}
