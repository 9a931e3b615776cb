/*
 * Fills a numbered document template with one client's audit figures for the current financial
 * year and then displays it. RptPart1 opens the template and copies header facts from the client,
 * certification, consultant and audit tables into numbered fields and table cells. It then loads
 * three parts of amount grids row by row through the six private helpers and derives totals and
 * differences from cells it has already written. All queries share one DataSet that is cleared
 * before each load, so each step must read its rows before the next query or helper call.
 * Calculated cells read back earlier writes, so the order of the TableText calls matters.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
   /// <summary>
   /// Holds the state for one report run; RptPart1 is the only public method, and the private
   /// helpers exist to serve it.
   /// </summary>
   class ClsRptPart1
    {
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Scratch set shared by RptPart1 and every helper; each load clears it first, which also
        /// drops any rows RptPart1 has not yet read.
        /// </summary>
        DataSet dSet = new DataSet();
        /// <summary>
        /// Kept apart from dSet so the consultant lookup can run while the tblConsult row in dSet
        /// is still being read.
        /// </summary>
        DataSet ds = new DataSet();
        clsDBConnection obcon = new clsDBConnection();
        ClsCalc ClsSalePur = new ClsCalc();
        ClsVAT Classvat = new ClsVAT();
        ClsCST ObCST = new ClsCST();
        clsCommon obCommon = new clsCommon();
        DataView dview = new DataView();
        ClsNoToWords Obnowords = new ClsNoToWords();
        ClsPrintSchCommon clsprn = new ClsPrintSchCommon();

        public void RptPart1()
        {
            // SetReg receives the registration flag as text before FileOpen loads the template
            // from the reports folder under the application's start-up directory.
            kd.SetReg(clsCommon.IsRegister.ToString());

            kd.FileOpen(Application.StartupPath.ToString() + @"\reports\Part1.BRAVETIX");

            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            // Only the first matching client row is used; with no row, none of the name, TIN,
            // email or address fields below are written.
            this.dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));

            if (this.dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Table 100 rows 1 to 4 take the name, the TIN twice (rows 2 and 3) and the email;
                // rows 5 and 6 are filled later from tblAuditTable1, and row 7 gets the address.
                this.kd.TableText(100, 1, 2, this.dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                this.kd.TableText(100, 2, 2, this.dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                this.kd.TableText(100, 3, 2, this.dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                this.kd.TableText(100, 4, 2, this.dSet.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString());
                
                // Field 101 joins the client name and the address from FetchAddress(true) with a
                // comma; the same address alone also goes to row 7 of table 100.
                this.kd.SetFieldText(101, this.dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString() +","+ obCommon.FetchAddress(true));
                this.kd.SetFieldText(102, this.dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                this.kd.SetFieldText(103,this.dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                this.kd.TableText(100, 7, 2,  obCommon.FetchAddress(true));
                
            }
            // tblConsult is a local name for this certification query, and it sits in dSet beside
            // tblClientMaster because no Clear runs between the two loads.
            this.dSet.Merge(this.obcon.setDataSet("Select cNameActOther,nFirmID from tblAuditCertification where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblConsult"));

            if (this.dSet.Tables["tblConsult"].Rows.Count > 0)
            {
                // Field 175 takes the typed name when it is non-blank; otherwise the firm name is
                // looked up by nFirmID. A null cNameActOther gives an empty string from ToString,
                // so it also falls through to the lookup.
                if (this.dSet.Tables["tblConsult"].Rows[0][0].ToString() != "")
                {
                    kd.SetFieldText(175, this.dSet.Tables["tblConsult"].Rows[0][0].ToString());
                }
                
                else
                {
                    this.ds.Merge(this.obcon.setDataSet("Select cFirmName from tblConsultant where nID=" + this.dSet.Tables["tblConsult"].Rows[0]["nFirmID"].ToString(), "tblConsultant"));
                    if (this.ds.Tables["tblConsultant"].Rows.Count > 0)
                    {
                        kd.SetFieldText(175, this.ds.Tables["tblConsultant"].Rows[0][0].ToString());
                    }
                }

            }

            // Clear empties every table in dSet but keeps their schemas; from here each block
            // clears before it merges, so Rows[0] always comes from the latest query.
            dSet.Clear();
            this.dSet.Merge(this.obcon.setDataSet("Select * from tblAuditTable1 where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblAuditTable1"));

            if (this.dSet.Tables["tblAuditTable1"].Rows.Count > 0)
            {
                this.kd.TableText(100, 5, 2, this.dSet.Tables["tblAuditTable1"].Rows[0]["cEligiCerNo"].ToString());
                this.kd.TableText(100, 6, 2, this.dSet.Tables["tblAuditTable1"].Rows[0]["cEntiCerNo"].ToString());
                // Only the exact texts "1" and "0" mark a field, so a null or other value sets
                // neither 109 nor 135; nProperMaintain works the same way with 143 and 144, where
                // 0 selects 143.
                if (this.dSet.Tables["tblAuditTable1"].Rows[0]["nStockMaintain"].ToString() == "1")
                {
                    this.kd.SetFieldText(109, "a");
                }
                if (this.dSet.Tables["tblAuditTable1"].Rows[0]["nStockMaintain"].ToString() == "0")
                {
                    this.kd.SetFieldText(135, "a");
                }
                if (this.dSet.Tables["tblAuditTable1"].Rows[0]["nProperMaintain"].ToString() == "0")
                {
                    this.kd.SetFieldText(143, "a");
                }

                if (this.dSet.Tables["tblAuditTable1"].Rows[0]["nProperMaintain"].ToString() == "1")
                {
                    this.kd.SetFieldText(144, "a");
                }
            }

            // These fields depend on no query. With a numeric year of 2015, field 100 reads
            // 2015-2016, field 121 reads 01/04/2015, and fields 122, 107 and 108 read 31/03/2016.
            kd.SetFieldText(100, clsCommon.nFyear + "-" + Convert.ToDouble(clsCommon.nFyear + 1));
            kd.SetFieldText(121, " 01/04/" + clsCommon.nFyear);
            kd.SetFieldText(122, " 31/03/" + Convert.ToDouble(clsCommon.nFyear + 1));
            kd.SetFieldText(107, " 31/03/" + Convert.ToDouble(clsCommon.nFyear + 1));
            kd.SetFieldText(108, " 31/03/" + Convert.ToDouble(clsCommon.nFyear + 1));
        

            dSet.Clear();
            // As in the query above, the return-filing answers come from the current year's row.
            this.dSet.Merge(this.obcon.setDataSet("Select * from tblAuditTable1 where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblAuditTable1"));

            if (this.dSet.Tables["tblAuditTable1"].Rows.Count > 0)
            {
                
                // Only a stored 0 marks fields 123 and 124; any other value leaves them unset.
                if (this.dSet.Tables["tblAuditTable1"].Rows[0]["nReturnAct2002"].ToString() == "0")
                {
                    this.kd.SetFieldText(123, "a"); 
                }
                if (this.dSet.Tables["tblAuditTable1"].Rows[0]["nReturnAct1956"].ToString() == "0")
                {
                    this.kd.SetFieldText(124, "a");
                }
            }
            dSet.Clear();
            // Joins the certification row to its consultant through nFirmID, so no row returns
            // when the firm ID matches no consultant.
            this.dSet.Merge(this.obcon.setDataSet("Select b.cStatus,b.cPStatus from tblAuditCertification as a, tblConsultant as b  where a.ncodeNo= " + clsCommon.vCodeNo + " and a.nFinYear =" + clsCommon.nFyear + " and b.nID=a.nFirmID ", "tblAuditCertification"));

            if (this.dSet.Tables["tblAuditCertification"].Rows.Count > 0)
            {
                // Fields 125 to 134 get pronouns that match the firm's status, singular for a
                // proprietorship and plural for a partnership; any other status leaves them unset.
                if (this.dSet.Tables["tblAuditCertification"].Rows[0]["cStatus"].ToString() == "Proprietorship")
                {
                    kd.SetFieldText(125, "I");
                    kd.SetFieldText(127, "I");
                    kd.SetFieldText(128, "I");
                    kd.SetFieldText(130, "I");
                    kd.SetFieldText(133, "I");
                    kd.SetFieldText(126, "my");
                    kd.SetFieldText(132, "my");
                    kd.SetFieldText(129, "my");
                    kd.SetFieldText(131, "me");
                    kd.SetFieldText(134, "my");
                }
                else if (this.dSet.Tables["tblAuditCertification"].Rows[0]["cStatus"].ToString() == "Partnership Firm")
                {
                    kd.SetFieldText(125, "We");
                    kd.SetFieldText(127, "We");
                    kd.SetFieldText(128, "We");
                    kd.SetFieldText(130, "We");
                    kd.SetFieldText(133, "We");
                    kd.SetFieldText(126, "our");
                    kd.SetFieldText(132, "our");
                    kd.SetFieldText(129, "our");
                    kd.SetFieldText(131, "us");
                    kd.SetFieldText(134, "our");
                 }
            }

            dSet.Clear();
            // This query filters by client only, not by year, and takes the first row found. The
            // cells written here in table 101 rows 6 to 8, column 2, and table 102 row 6, column
            // 3, are written again further down from tblTableData.
            this.dSet.Merge(this.obcon.setDataSet("Select * from tblInputTaxCredit where ncodeNo= " + clsCommon.vCodeNo, "tblInputTaxCredit"));

            if (this.dSet.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                // Each amount is copied into three adjacent columns of the same row.
                this.kd.TableText(101, 6, 2, this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
                this.kd.TableText(101, 6, 3, this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
                this.kd.TableText(101, 6, 4, this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nEntryTax"].ToString());
                this.kd.TableText(101, 7, 2, this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
                this.kd.TableText(101, 7, 3, this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
                this.kd.TableText(101, 7, 4, this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nExcessCredit"].ToString());
                this.kd.TableText(101, 8, 2, this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
                this.kd.TableText(101, 8, 3, this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
                this.kd.TableText(101, 8, 4, this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nCreditBF"].ToString());
                this.kd.TableText(102, 6, 3, this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
                this.kd.TableText(102, 6, 4, this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());
                this.kd.TableText(102, 6, 5, this.dSet.Tables["tblInputTaxCredit"].Rows[0]["nInterestPayable"].ToString());

            }

            dSet.Clear();
            this.dSet.Merge(this.obcon.setDataSet("Select * from tblAuditTable2 where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblAuditTable2"));

            if (this.dSet.Tables["tblAuditTable2"].Rows.Count > 0)
            {
               
                this.kd.SetFieldText(111, this.dSet.Tables["tblAuditTable2"].Rows[0]["cRevisedFrom"].ToString());
                this.kd.SetFieldText(112, this.dSet.Tables["tblAuditTable2"].Rows[0]["cRevisedTo"].ToString());

                this.kd.SetFieldText(113, Convert.ToString(Convert.ToDouble(this.dSet.Tables["tblAuditTable2"].Rows[0]["nPayAdd"].ToString())+" (" + Obnowords.NotoWord(Convert.ToDouble(this.dSet.Tables["tblAuditTable2"].Rows[0]["nPayAdd"].ToString()))+")"));
                this.kd.SetFieldText(114, Convert.ToString(Convert.ToDouble(this.dSet.Tables["tblAuditTable2"].Rows[0]["nPayBack"].ToString())+" (" + Obnowords.NotoWord(Convert.ToDouble(this.dSet.Tables["tblAuditTable2"].Rows[0]["nPayBack"].ToString()))+")"));
                this.kd.SetFieldText(115, Convert.ToString(Convert.ToDouble(this.dSet.Tables["tblAuditTable2"].Rows[0]["nClaimAdd"].ToString())+" (" + Obnowords.NotoWord(Convert.ToDouble(this.dSet.Tables["tblAuditTable2"].Rows[0]["nClaimAdd"].ToString()))+")"));
                this.kd.SetFieldText(116, Convert.ToString(Convert.ToDouble(this.dSet.Tables["tblAuditTable2"].Rows[0]["nReduceClaim"].ToString())+" (" + Obnowords.NotoWord(Convert.ToDouble(this.dSet.Tables["tblAuditTable2"].Rows[0]["nReduceClaim"].ToString()))+")"));
                this.kd.SetFieldText(117, Convert.ToString(Convert.ToDouble(this.dSet.Tables["tblAuditTable2"].Rows[0]["nReduceTax"].ToString())+" (" + Obnowords.NotoWord(Convert.ToDouble(this.dSet.Tables["tblAuditTable2"].Rows[0]["nReduceTax"].ToString()))+")"));
                this.kd.SetFieldText(118, Convert.ToString(Convert.ToDouble(this.dSet.Tables["tblAuditTable2"].Rows[0]["nReviseCQB"].ToString())+" (" + Obnowords.NotoWord(Convert.ToDouble(this.dSet.Tables["tblAuditTable2"].Rows[0]["nReviseCQB"].ToString()))+")"));
            }

            dSet.Clear();
            // Like the input-tax query, this one is not filtered by year; rows 7 and 10 of column
            // 3 are written again from the partb data below.
            this.dSet.Merge(this.obcon.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo, "tblCSTDetails"));

             if (this.dSet.Tables["tblCSTDetails"].Rows.Count > 0)
                {
                    this.kd.TableText(103, 7, 3, this.dSet.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
                    this.kd.TableText(103, 7, 4, this.dSet.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
                    this.kd.TableText(103, 7, 5, this.dSet.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
                    this.kd.TableText(103, 10, 3, this.dSet.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());
                    this.kd.TableText(103, 10, 4, this.dSet.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());
                    this.kd.TableText(103, 10, 5, this.dSet.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());

                }

            dSet.Clear();
                // Loads tblAuditCertification a second time, now with all columns; the Clear above
                // makes Rows[0] this query's row and not the earlier joined one.
                this.dSet.Merge(this.obcon.setDataSet("Select * from tblAuditCertification where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear, "tblAuditCertification"));

                if (this.dSet.Tables["tblAuditCertification"].Rows.Count > 0)
                {
                    this.kd.SetFieldText(105,this.dSet.Tables["tblAuditCertification"].Rows[0]["cNameAct"].ToString());
                    this.kd.SetFieldText(106,this.dSet.Tables["tblAuditCertification"].Rows[0]["cAuditDateOther"].ToString());
                }
            
            // Every helper clears dSet, so all dSet reads above must finish before this point. Row
            // IDs are text keys into tblTableData and do not map one to one onto grid rows: "1"
            // goes to table 106, "10" onward go to table 102, and "2", "11" and "14" are skipped.
            // A missing row writes an empty string.
            kd.TableText(106, 2, 3, SetFieldValue("1"));
            kd.TableText(101, 2, 2, SetFieldValue("3"));
            kd.TableText(101, 3, 2, SetFieldValue("4"));
            kd.TableText(101, 4, 2, SetFieldValue("5"));
            kd.TableText(101, 5, 2, SetFieldValue("6"));
            kd.TableText(101, 6, 2, SetFieldValue("7"));
            kd.TableText(101, 7, 2, SetFieldValue("8"));
            kd.TableText(101, 8, 2, SetFieldValue("9"));
            kd.TableText(102, 1, 3, SetFieldValue("10"));
            kd.TableText(102, 3, 3, SetFieldValue("12"));
            kd.TableText(102, 4, 3, SetFieldValue("13"));
            kd.TableText(102, 6, 3, SetFieldValue("15"));

            // GetSum takes the column before the row range, so GetSum(101, 2, 2, 8) reads back
            // column 2, rows 2 to 8, of table 101, which the calls above just filled; the total
            // goes into row 9.
            kd.TableText(101, 9, 2, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 2, 2, 8))));
            // Row 2 of table 102 is the table 106 amount less row 1 of table 102 and the row 9
            // total just written. For example, 1000 − (200 + 300) gives 500, so this line must run
            // after the one above.
            kd.TableText(102, 2, 3, Convert.ToString(Convert.ToDouble(kd.GetSum(106, 3, 2, 2)) - (Convert.ToDouble(kd.GetSum(102, 3, 1, 1)) + Convert.ToDouble(kd.GetSum(101, 2, 9, 9)))));
            // Row 5 is row 2 − (row 3 + row 4), using the row 2 value set by the previous line.
            kd.TableText(102, 5, 3, Convert.ToString(Convert.ToDouble(kd.GetSum(102, 3, 2, 2)) - (Convert.ToDouble(kd.GetSum(102, 3, 3, 3)) + Convert.ToDouble(kd.GetSum(102, 3, 4, 4)))));
            // Row 7 is row 5 + row 6, where row 6 came from row ID "15".
            kd.TableText(102, 7, 3, Convert.ToString(Convert.ToDouble(kd.GetSum(102, 3, 5, 5)) + Convert.ToDouble(kd.GetSum(102, 3, 6, 6))));

//---------------2nd column starts--------------------

            kd.TableText(106, 2, 4, SetFieldValue2("1"));
            // The second column repeats the first column's loads and formulas, but it takes cAmt2
            // and writes one column to the right.
            kd.TableText(101, 2, 3, SetFieldValue2("3"));
            kd.TableText(101, 3, 3, SetFieldValue2("4"));
            kd.TableText(101, 4, 3, SetFieldValue2("5"));
            kd.TableText(101, 5, 3, SetFieldValue2("6"));
            kd.TableText(101, 6, 3, SetFieldValue2("7"));
            kd.TableText(101, 7, 3, SetFieldValue2("8"));
            kd.TableText(101, 8, 3, SetFieldValue2("9"));
            kd.TableText(102, 1, 4, SetFieldValue2("10"));
            kd.TableText(102, 3, 4, SetFieldValue2("12"));
            kd.TableText(102, 4, 4, SetFieldValue2("13"));
            kd.TableText(102, 6, 4, SetFieldValue2("15"));

            kd.TableText(101, 9, 3, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 3, 2, 8))));
            // Same formula as the first column, with the two subtracted terms swapped, which gives
            // the same sum.
            kd.TableText(102, 2, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(106, 4, 2, 2)) - (Convert.ToDouble(kd.GetSum(101, 3, 9, 9)) + Convert.ToDouble(kd.GetSum(102, 4, 1, 1)))));
            kd.TableText(102, 5, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(102, 4, 2, 2)) - (Convert.ToDouble(kd.GetSum(102, 4, 3, 3)) + Convert.ToDouble(kd.GetSum(102, 4, 4, 4)))));
            kd.TableText(102, 7, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(102, 4, 5, 5)) + Convert.ToDouble(kd.GetSum(102, 4, 6, 6))));

           
//------------------3rd Coulumn Starts ----------------------


            kd.TableText(106, 2, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(106, 4, 2, 2)) - Convert.ToDouble(kd.GetSum(106, 3, 2, 2))));

            // Column 4 of table 101 is column 3 minus column 2 for each row, so 800 and 500 give
            // 300; row 9 subtracts the two totals.
            kd.TableText(101, 1, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 3, 1, 1)) - Convert.ToDouble(kd.GetSum(101, 2, 1, 1))));
            kd.TableText(101, 2, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 3, 2, 2)) - Convert.ToDouble(kd.GetSum(101, 2, 2, 2))));
            kd.TableText(101, 3, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 3, 3, 3)) - Convert.ToDouble(kd.GetSum(101, 2, 3, 3))));
            kd.TableText(101, 4, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 3, 4, 4)) - Convert.ToDouble(kd.GetSum(101, 2, 4, 4))));
            kd.TableText(101, 5, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 3, 5, 5)) - Convert.ToDouble(kd.GetSum(101, 2, 5, 5))));
            kd.TableText(101, 6, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 3, 6, 6)) - Convert.ToDouble(kd.GetSum(101, 2, 6, 6))));
            kd.TableText(101, 7, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 3, 7, 7)) - Convert.ToDouble(kd.GetSum(101, 2, 7, 7))));
            kd.TableText(101, 8, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 3, 8, 8)) - Convert.ToDouble(kd.GetSum(101, 2, 8, 8))));
            kd.TableText(101, 9, 4, Convert.ToString(Convert.ToDouble(kd.GetSum(101, 3, 9, 9)) - Convert.ToDouble(kd.GetSum(101, 2, 9, 9))));

            kd.TableText(102, 1, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(102, 4, 1, 1)) - Convert.ToDouble(kd.GetSum(102, 3, 1, 1))));
            // Row 2 is not a plain difference. It applies the row 2 formula again to the
            // difference cells, so table 106 column 5, table 101 row 9 column 4 and table 102 row
            // 1 column 5 must already be written.
            kd.TableText(102, 2, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(106, 5, 2, 2)) - (Convert.ToDouble(kd.GetSum(101, 4, 9, 9))+Convert.ToDouble(kd.GetSum(102, 5, 1, 1)))));
            kd.TableText(102, 3, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(102, 4, 3, 3)) - Convert.ToDouble(kd.GetSum(102, 3, 3, 3))));
            kd.TableText(102, 4, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(102, 4, 4, 4)) - Convert.ToDouble(kd.GetSum(102, 3, 4, 4))));
            kd.TableText(102, 5, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(102, 4, 5, 5)) - Convert.ToDouble(kd.GetSum(102, 3, 5, 5))));
            kd.TableText(102, 6, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(102, 4, 6, 6)) - Convert.ToDouble(kd.GetSum(102, 3, 6, 6))));
            // Row 7 uses the column 3 and column 4 totals written by the two blocks above.
            kd.TableText(102, 7, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(102, 4, 7, 7)) - Convert.ToDouble(kd.GetSum(102, 3, 7, 7))));

            //Part. B. gathered .

            kd.TableText(103, 2, 3, SetFieldValuePartB("1"));
            // In Part B, IDs "1" to "4" go to grid rows 2 to 5, ID "7" to row 6, IDs "5" and "6"
            // to rows 7 and 8, and ID "9" to row 10; ID "8" is not loaded.
            kd.TableText(103, 3, 3, SetFieldValuePartB("2"));
            kd.TableText(103, 4, 3, SetFieldValuePartB("3"));
            kd.TableText(103, 5, 3, SetFieldValuePartB("4"));
            kd.TableText(103, 6, 3, SetFieldValuePartB("7"));
            kd.TableText(103, 7, 3, SetFieldValuePartB("5"));
            kd.TableText(103, 8, 3, SetFieldValuePartB("6"));
            kd.TableText(103, 10, 3, SetFieldValuePartB("9"));
            // Row 9 is (row 2 + row 6) − (rows 4–5 + rows 7–8); for example, 1000 + 100 − (200 +
            // 50 + 300 + 20) gives 530. Row 11 then adds row 9 and row 10.
            kd.TableText(103, 9, 3, Convert.ToString((kd.GetSum(103, 3, 2, 2)+kd.GetSum(103, 3, 6, 6)) - ( kd.GetSum(103, 3, 4, 5) + kd.GetSum(103, 3, 7, 8))));
            kd.TableText(103, 11, 3, Convert.ToString((kd.GetSum(103, 3, 9,9)+kd.GetSum(103, 3, 10, 10))));


            //2nd Coulmn (Part B.)

            kd.TableText(103, 2, 4, SetFieldValue2PartB("1"));
            // Second Part B column: the same row mapping and formulas, read from cAmt2.
            kd.TableText(103, 3, 4, SetFieldValue2PartB("2"));
            kd.TableText(103, 4, 4, SetFieldValue2PartB("3"));
            kd.TableText(103, 5, 4, SetFieldValue2PartB("4"));
            kd.TableText(103, 6, 4, SetFieldValue2PartB("7"));
            kd.TableText(103, 7, 4, SetFieldValue2PartB("5"));
            kd.TableText(103, 8, 4, SetFieldValue2PartB("6"));
            kd.TableText(103, 10, 4, SetFieldValue2PartB("9"));
            kd.TableText(103, 9, 4, Convert.ToString((kd.GetSum(103, 4, 2, 2) + kd.GetSum(103, 4, 6, 6)) - (kd.GetSum(103, 4, 4, 5) + kd.GetSum(103, 4, 7, 8))));
            kd.TableText(103, 11, 4, Convert.ToString((kd.GetSum(103, 4, 9, 9) + kd.GetSum(103, 4, 10, 10))));

            //3rd column (Part. B.)

            kd.TableText(103, 2, 5, Convert.ToString(Convert.ToDouble(kd.GetSum (103,4,2,2)) - Convert.ToDouble(kd.GetSum (103,3,2,2))));
            // Column 5 is column 4 minus column 3 row by row, including the totals in rows 9 and
            // 11.
            kd.TableText(103, 3, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(103,4,3,3)) - Convert.ToDouble(kd.GetSum (103,3,3,3))));
            kd.TableText(103, 4, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(103,4,4,4)) - Convert.ToDouble(kd.GetSum (103,3,4,4))));
            kd.TableText(103, 5, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(103,4,5,5)) - Convert.ToDouble(kd.GetSum (103,3,5,5))));
            kd.TableText(103, 6, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(103,4,6,6)) - Convert.ToDouble(kd.GetSum (103,3,6,6))));
            kd.TableText(103, 7, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(103,4,7, 7)) - Convert.ToDouble(kd.GetSum (103,3,7,7))));
            kd.TableText(103, 8, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(103,4,8,8)) - Convert.ToDouble(kd.GetSum (103,3,8,8))));
            kd.TableText(103, 9, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(103,4,9,9)) - Convert.ToDouble(kd.GetSum (103,3,9,9))));
            kd.TableText(103, 10, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(103, 4, 10, 10)) - Convert.ToDouble(kd.GetSum(103, 3, 10, 10))));
            kd.TableText(103, 11, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(103, 4, 11, 11)) - Convert.ToDouble(kd.GetSum(103, 3, 11, 11))));

           //Part.C. gathered.

            kd.TableText(104, 1, 3, SetFieldValuePartC("1"));
            // Part C loads two rows, and row 3 holds their sum.
            kd.TableText(104, 2, 3, SetFieldValuePartC("2"));
            kd.TableText(104, 3, 3, Convert.ToString(kd.GetSum(104, 3, 1, 2)));
            
            //2nd column (Part. C.)


            kd.TableText(104, 1, 4, SetFieldValue2PartC("1"));
            // Second Part C column, read from cAmt2 and summed the same way.
            kd.TableText(104, 2, 4, SetFieldValue2PartC("2"));
            kd.TableText(104, 3, 4, Convert.ToString(kd.GetSum(104, 4, 1, 2)));

            //3rd Column (Part. C.)

            kd.TableText(104, 1, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(104, 4, 1, 1)) - Convert.ToDouble(kd.GetSum(104, 3, 1, 1))));
            kd.TableText(104, 2, 5, Convert.ToString(Convert.ToDouble(kd.GetSum(104, 4, 2, 2)) - Convert.ToDouble(kd.GetSum(104, 3, 2, 2))));
            // Row 3 of column 5 sums the two difference cells above rather than subtracting the
            // totals, and the result is the same: (b1 − a1) + (b2 − a2) equals (b1 + b2) − (a1 +
            // a2).
            kd.TableText(104, 3, 5, Convert.ToString( kd.GetSum(104, 5, 1, 2)));


            // FillSignatoryInfo receives the open document object and seven field numbers for the
            // signatory block.
            clsprn.FillSignatoryInfo(kd, 119, 120, 138, 142, 139, 140, 141);

            // dSet is emptied before ShowWord, which runs last, once every field and cell has been
            // written.
            dSet.Clear();
            kd.ShowWord();
        }

        /// <summary>
        /// Returns the cAmt1 amount of a Part A row for this client and year, or an empty string
        /// when no row matches. The row ID is quoted as text in the query. The shared dSet is
        /// cleared first, so any rows the caller still held there are lost.
        /// </summary>
        private string SetFieldValue(string nRow)
        {
            dSet.Clear();
            
            string cFieldValue = "";
            dSet.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='parta' and cRowID='" + nRow + "'", "tblTableData"));

            // If several rows match, only the first is used.
            if (dSet.Tables["tblTableData"].Rows.Count > 0)
            {
                cFieldValue = dSet.Tables["tblTableData"].Rows[0]["cAmt1"].ToString();
            }
            return cFieldValue;
        }

        /// <summary>
        /// Same lookup as SetFieldValue, but it returns cAmt2, the second-column amount.
        /// </summary>
        private string SetFieldValue2(string nRow)
        {
            dSet.Clear();
            string cFieldValue = "";
            dSet.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='parta' and cRowID='" + nRow + "'", "tblTableData"));

            if (dSet.Tables["tblTableData"].Rows.Count > 0)
            {
                cFieldValue = dSet.Tables["tblTableData"].Rows[0]["cAmt2"].ToString();
            }
            return cFieldValue;
        }

        /// <summary>
        /// Part B form of SetFieldValue: it filters on cTableID 'partb' and returns cAmt1.
        /// </summary>
        private string SetFieldValuePartB(string nRow)
        {
            dSet.Clear();
            string cFieldValue = "";
            dSet.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='partb' and cRowID='" + nRow + "'", "tblTableData"));

            if (dSet.Tables["tblTableData"].Rows.Count > 0)
            {
                cFieldValue = dSet.Tables["tblTableData"].Rows[0]["cAmt1"].ToString();
            }
            return cFieldValue;
        }

        /// <summary>
        /// Part B lookup that returns cAmt2 for the second column.
        /// </summary>
        private string SetFieldValue2PartB(string nRow)
        {
            dSet.Clear();
            string cFieldValue = "";
            dSet.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='partb' and cRowID='" + nRow + "'", "tblTableData"));

            if (dSet.Tables["tblTableData"].Rows.Count > 0)
            {
                cFieldValue = dSet.Tables["tblTableData"].Rows[0]["cAmt2"].ToString();
            }
            return cFieldValue;
        }

        /// <summary>
        /// Part C lookup on cTableID 'partc' that returns cAmt1.
        /// </summary>
        private string SetFieldValuePartC(string nRow)
        {
            dSet.Clear();
            string cFieldValue = "";
            dSet.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='partc' and cRowID='" + nRow + "'", "tblTableData"));

            if (dSet.Tables["tblTableData"].Rows.Count > 0)
            {
                cFieldValue = dSet.Tables["tblTableData"].Rows[0]["cAmt1"].ToString();
            }
            return cFieldValue;
        }

        /// <summary>
        /// Part C lookup that returns cAmt2 for the second column.
        /// </summary>
        private string SetFieldValue2PartC(string nRow)
        {
            dSet.Clear();
            string cFieldValue = "";
            dSet.Merge(obcon.setDataSet("Select * from tblTableData where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and cTableID ='partc' and cRowID='" + nRow + "'", "tblTableData"));

            if (dSet.Tables["tblTableData"].Rows.Count > 0)
            {
                cFieldValue = dSet.Tables["tblTableData"].Rows[0]["cAmt2"].ToString();
            }
            return cFieldValue;
        }

    }
}
