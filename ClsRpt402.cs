/*
 * Builds Form 402 tax-deducted-at-source certificates in a KDKWord document and shows it, with one
 * certificate per contractor. Report402 finds the distinct contractors that have tblTDSDetail rows
 * for the current code number and financial year, optionally narrowed to one month and one
 * contractor. For each contractor it calls CreateTable to lay out three empty tables, then
 * FillData to write client, contractor, bill and challan values into them. The three tables of a
 * certificate use consecutive ids starting at the passed id, so CreateTable must run before
 * FillData with the same id. FetchAddressTDS builds a contractor address string for FillData, and
 * every method writes through the shared kd document at its current end.
 */
using System;
using System.Data;
using KDKWord;
namespace ValraNex
{
 internal class ClsRpt402
    { 
       /// <summary>
       /// Document builder shared by the methods of this class; each appends at the end of its
       /// text, so the order of calls decides the layout.
       /// </summary>
       private KDKWord.KDKWord kd = new KDKWord.KDKWord();        
       clsDBConnection obcon = new clsDBConnection();
       ClsScheduleMain SM = new ClsScheduleMain();
      
        /// <summary>
        /// ConId 0 means all contractors; any other value limits the report to that contractor.
        /// MonthId 13 means the whole financial year; other values filter on nMonthId. cPlace and
        /// cDate are printed on each certificate as given.
        /// </summary>
        public void Report402(int ConId,int MonthId,string cPlace,string cDate)
        {
            DataSet MyDataSet = new DataSet();

            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.SetOrient_Style(true);
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            // First table id. Each certificate takes ids TabCount, TabCount+1 and TabCount+2, so
            // the next one starts 3 higher (100, 103, 106 and so on).
            int TabCount = 100;
            string strCon="";
            if (MonthId == 13)
            {
                // strCon is empty for ConId 0, so the query returns every contractor with TDS
                // rows; for ConId 5 it appends "and nContid=5". The else branch builds it the same
                // way.
                strCon = ConId == 0 ? "" : "and nContid=" + ConId + "";
                MyDataSet.Merge(obcon.setDataSet("Select Distinct nContid from tblTDSDetail where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  " + strCon + "  ", "tblTDSDetail"));
            }
            else
            {
                strCon = ConId == 0 ? "" : "and nContid=" + ConId + "";
                MyDataSet.Merge(obcon.setDataSet("Select Distinct nContid from tblTDSDetail where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nMonthId=" + MonthId + "  " + strCon + " ", "tblTDSDetail"));
            }

            // With no matching rows a message box is shown and the method returns before the
            // header is set or the document is shown.
            if (MyDataSet.Tables["tblTDSDetail"].Rows.Count != 0)
            {
                for (int inc = 0; inc < MyDataSet.Tables["tblTDSDetail"].Rows.Count; inc++)
                {
                    CreateTable(TabCount);
                    // When one contractor was requested, the query could only return that id, so
                    // ConId itself is passed; otherwise the id from the current row is used. inc
                    // is passed as the serial-number argument.
                    if (ConId == 0)
                    {
                        FillData(TabCount, Convert.ToInt32(MyDataSet.Tables["tblTDSDetail"].Rows[inc]["nContid"]), MonthId, cPlace, cDate, inc);
                    }

                    else
                    {
                        FillData(TabCount, ConId, MonthId, cPlace, cDate, inc);
                    }
                    // The id step and page break are skipped after the last certificate, so no
                    // break follows it.
                    if (inc != MyDataSet.Tables["tblTDSDetail"].Rows.Count - 1)
                    {
                        TabCount += 3;
                        kd.AddPageBreak();
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(" No Record Found ", "Bravetix eMVAT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            // The letterhead header is applied only after all certificates are written, and then
            // the document is shown.
            FrmLetterHeadMaster FM = new FrmLetterHeadMaster();
            FM.SetHeader(kd);
            kd.ShowWord();
        }

        /// <summary>
        /// Writes the form heading and three empty tables with ids nTableId to nTableId+2, leaving
        /// the value cells for FillData. Table nTableId is one row of four cells, with labels in
        /// cells 1 and 3 and values in 2 and 4. Table nTableId+1 is eight rows by two columns, with
        /// labels in column 1 and values in column 2. Table nTableId+2 is a one-row, six-column
        /// header for bill lines.
        /// </summary>
        void CreateTable(int nTableId)
        {
            kd.ctl.Selection.Bold = true;
            kd.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
            kd.ctl.Selection.Text = "FORM 402\n(See rule 40(1)(b))\n" +
                "Certificate of tax deduction at source to be given to the dealer under sub-section (7) of \nsection " +
                "31 of the Maharashtra Value Added Tax Act, 2002";
            // Moves the caret past the end of the heading so the table is created after it rather
            // than over the selected text.
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.CreateTable(nTableId, 1, 4);
            kd.TableText(nTableId, 1, 1, "Certificate No");
            kd.TableText(nTableId, 1, 3, "Dated:");
            // Only label cells 1 and 3 are made bold; all four cells get left alignment.
            for (int i = 1; i <= 4; i++)
            {
                kd.SelTableCell(nTableId, 1, i);
                kd.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
                if (i == 1 || i == 3) { kd.ctl.Selection.Bold = true; } 
            }
            // Bold is reset before the newline so the text that follows is not bold. The caret is
            // moved to the end on both sides of the newline so it lands after the table and the
            // next table starts on a new line.
            kd.ctl.Selection.Bold = false;
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Length = 0;
            kd.ctl.Selection.Text = "\n";
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Length = 0;
            kd.CreateTable(nTableId + 1, 8, 2);
            // Rows 2 and 6 get no label. FillData puts the employer address in row 2 and the
            // contractor address in row 6, so each continues the numbered item above it.
            kd.TableText(nTableId + 1, 1, 1, "1. Name and full address of the Employer");
            kd.TableText(nTableId + 1, 3, 1, "2. Tax Deduction Account No. (Entry 2 is deleted by Notification No. STR-1506 / CR-38 / Taxation-1 Dt.08.09.2006)");
            kd.TableText(nTableId + 1, 4, 1, "3. R. C. No. under MVAT Act, 2002 of the Employer if any,");
            kd.TableText(nTableId + 1, 5, 1, "4. Name and full address of the contractor who has  executed works contract");
            kd.TableText(nTableId + 1, 7, 1, "5. R. C. No. under MVAT Act, 2002 of the contractor if any,");
            kd.TableText(nTableId + 1, 8, 1, "6. Particulars of tax deducted");
            for (int i = 1; i <= 8; i++)
            {
                kd.SelTableCell(nTableId + 1, i, 1);
                kd.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
            }
            // Column 2 holds the values, which are made bold here before FillData writes them.
            for (int i = 1; i <= 8; i++)
            {
                kd.SelTableCell(nTableId + 1, i, 2);
                kd.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
                kd.ctl.Selection.Bold = true;
            }
            kd.ctl.Selection.Bold = false;
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Length = 0;
            kd.ctl.Selection.Text = "\n";
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Length = 0;

            // Only the header row is created; FillData adds one row per bill line and one more for
            // the total.
            kd.CreateTable(nTableId + 2, 1, 6);
            kd.TableText(nTableId + 2, 1, 1, "1) Particulars of works contract");
            kd.TableText(nTableId + 2, 1, 2, "2) Contractors bill number and date");
            kd.TableText(nTableId + 2, 1, 3, "3) Amount of the bill admitted");
            kd.TableText(nTableId + 2, 1, 4, "4) Date of credit or date of payment, whichever is  earlier");
            kd.TableText(nTableId + 2, 1, 5, "5) Amount of tax deducted");
            kd.TableText(nTableId + 2, 1, 6, "6) The date on which tax deducted has been paid");

            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Length = 0;
            kd.ctl.Selection.Text = "\n";
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Length = 0;
        }


        /// <summary>
        /// Fills the three tables that CreateTable made with the same nTableId for one contractor,
        /// then writes the certification paragraph and the place, date and status lines below them.
        /// nSno is not read here. Everything in the tables depends on a tblClientMaster row for the
        /// current code number; without one the tables stay empty, but the closing text is still
        /// written.
        /// </summary>
        void FillData(int nTableId, int ConId, int MonthId,string cPlace,string cDate,double nSno)
        {
            DataSet MyDataSet = new DataSet();          
            DataSet Mydataset2 = new DataSet();
            clsDBConnection obCon = new clsDBConnection();
            clsCommon cCommon = new clsCommon();
            ClsScheduleMain SM = new ClsScheduleMain();

            // Sets a single left-aligned tab stop at position 10000, so the tab in the place and
            // date lines pushes the signature caption and the status to the same column.
            int[] tabpos = new int[14];
            TXTextControl.TabType[] tabtyp = new TXTextControl.TabType[14];

            tabpos[0] = 10000;
            tabtyp[0] = TXTextControl.TabType.LeftTab;

            kd.ctl.Selection.ParagraphFormat.TabPositions = tabpos;
            kd.ctl.Selection.ParagraphFormat.TabTypes = tabtyp;


            MyDataSet.Clear();
            // MyDataSet is reused for several queries. Each Merge adds or extends the table named
            // after its source, and the client row stays available for the status line at the end.
            MyDataSet.Merge(obCon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            if (MyDataSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                kd.TableText(nTableId + 1, 1, 2, MyDataSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                // The employer address goes in row 2, the unlabeled row under item 1. The client
                // TIN goes in row 4, beside item 3.
                kd.TableText(nTableId + 1, 2, 2, cCommon.FetchAddress(true));
                kd.TableText(nTableId + 1, 4, 2, MyDataSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());

                // cDate fills the cell after "Dated:".
                kd.TableText(nTableId, 1, 4, cDate.ToString());
                if (MonthId == 13)
                {
                    MyDataSet.Merge(obCon.setDataSet("Select Distinct nContid from tblTDSDetail where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nContId =" + ConId + "", "tblTDSDetail"));
                }
                else
                {
                    MyDataSet.Merge(obCon.setDataSet("Select Distinct nContid from tblTDSDetail where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nMonthId=" + MonthId + " and nContId =" + ConId + "", "tblTDSDetail"));
                }
                // The contractor block is filled only if this contractor has TDS rows for the
                // chosen period, which is the whole year when MonthId is 13.
                if (MyDataSet.Tables["tblTDSDetail"].Rows.Count > 0)
                {
                    if (ConId == 0)
                    {
                        Mydataset2.Merge(obCon.setDataSet("Select * from tblContractorMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblContractorMaster"));
                    }
                    else
                    {
                        // With a non-zero ConId, only the contractor whose id is in the first TDS
                        // row is loaded. With ConId 0, every contractor of the code number is
                        // loaded and the first one's name and RC number are used.
                        Mydataset2.Merge(obCon.setDataSet("Select * from tblContractorMaster where ncodeNo= " + clsCommon.vCodeNo + " and nId =" + MyDataSet.Tables["tblTDSDetail"].Rows[0]["nContId"].ToString()+ " ", "tblContractorMaster"));
                    }
                    if (Mydataset2.Tables["tblContractorMaster"].Rows.Count > 0)
                    {
                        string strCertifiNo;
                        // The certificate number is read from tblCertificateNo for this code
                        // number, year, period, return, contractor and month. Either branch below
                        // writes the result of that same lookup into the cell after "Certificate
                        // No".
                        strCertifiNo = obCon.ExecuteResult("Select cCerfifucateNo  from tblCertificateNo  Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nRecID = " + MyDataSet.Tables["tblTDSDetail"].Rows[0]["nContId"].ToString() + " and nMonthID = " + MonthId + "");

                        if (MonthId > 0 && (strCertifiNo ?? "") == "")
                        {
                            kd.TableText(nTableId, 1, 2, obCon.ExecuteResult("Select cCerfifucateNo from tblCertificateNo  Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nRecID = " + MyDataSet.Tables["tblTDSDetail"].Rows[0]["nContId"].ToString() + " and nMonthID = " + MonthId + " "));
                        }
                        else
                        {
                            kd.TableText(nTableId, 1, 2, obCon.ExecuteResult("Select cCerfifucateNo from tblCertificateNo  Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nRecID = " + MyDataSet.Tables["tblTDSDetail"].Rows[0]["nContId"].ToString() + " and nMonthID = " + MonthId + ""));
                        }
                        kd.TableText(nTableId + 1, 5, 2, Mydataset2.Tables["tblContractorMaster"].Rows[0]["cContName"].ToString());
                        // The contractor address comes from FetchAddressTDS, keyed by the
                        // contractor id of the first TDS row, and fills the unlabeled row 6.
                        kd.TableText(nTableId + 1, 6, 2,FetchAddressTDS(Convert.ToDouble(MyDataSet.Tables["tblTDSDetail"].Rows[0]["nContId"].ToString())));
                        kd.TableText(nTableId + 1, 7, 2, Mydataset2.Tables["tblContractorMaster"].Rows[0]["cRcNo"].ToString());
                    }

                }

                // Bill lines start at row 2 of table nTableId+2, under its header row. Sno always
                // names the row being written, and the two totals add up every line that is
                // listed.
                int Sno = 2;
                double nTotalPaidAmt=0;
                double nTotalTDSAmt=0;
                if (MonthId == 13)
                {
                    // Merging into the existing tblTDSDetail table appends these rows after the
                    // distinct nContid row read above, which holds no nId value.
                    MyDataSet.Merge(obCon.setDataSet("Select * from tblTDSDetail where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nContId =" + ConId + " and nid<>0 order by nid ", "tblTDSDetail"));
                }
                else
                {
                    MyDataSet.Merge(obCon.setDataSet("Select * from tblTDSDetail where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nMonthId=" + MonthId + "  and nContId =" + ConId + " and nid<>0 order by nid ", "tblTDSDetail"));
                }
                for (int i = 0; i < MyDataSet.Tables["tblTDSDetail"].Rows.Count; i++)
                {
                    // DBNull converts to an empty string, so rows without an nId, such as that
                    // distinct nContid row, are skipped and take no table row.
                    if (MyDataSet.Tables["tblTDSDetail"].Rows[i]["nId"].ToString() != "")
                    {
                      // The table only has rows up to Sno-1, so a row is added after it first. For
                      // example, for the first bill Sno is 2 and the table has only its header
                      // row, so row 2 is added.
                      if(Sno >= kd.ctl.Tables.GetItem(nTableId + 2).Rows.Count) kd.AddTableRow(nTableId + 2, Sno - 1, 1, TXTextControl.TableAddPosition.After);
                        kd.TableText(nTableId + 2, Sno, 3, MyDataSet.Tables["tblTDSDetail"].Rows[i]["nPaidAmt"].ToString());
                        kd.TableText(nTableId + 2, Sno, 5, MyDataSet.Tables["tblTDSDetail"].Rows[i]["nTDSAmt"].ToString());
                        kd.TableText(nTableId + 2, Sno, 2, MyDataSet.Tables["tblTDSDetail"].Rows[i]["cBillNo"].ToString() + " - " + MyDataSet.Tables["tblTDSDetail"].Rows[i]["cBillDate"].ToString());
                        // Appending an empty string turns the value, DBNull included, into a
                        // string for Program.val. The totals add up the same fields written to
                        // columns 3 and 5.
                        nTotalPaidAmt += Program.val(MyDataSet.Tables["tblTDSDetail"].Rows[i]["nPaidAmt"] + "");
                        nTotalTDSAmt += Program.val(MyDataSet.Tables["tblTDSDetail"].Rows[i]["nTDSAmt"] + "");
                        // Clear empties the rows of every table in Mydataset2, so Rows[0] below is
                        // the award row for this line only.
                        Mydataset2.Clear();
                        Mydataset2.Merge(obCon.setDataSet("Select * from tblWorksContAward where ncodeNo= " + clsCommon.vCodeNo + " and nId =" + MyDataSet.Tables["tblTDSDetail"].Rows[i]["nRefid"].ToString() + " ", "tblWorksContAward"));
                        if (Mydataset2.Tables["tblWorksContAward"].Rows.Count > 0)
                        {
                            kd.TableText(nTableId + 2, Sno, 1, Mydataset2.Tables["tblWorksContAward"].Rows[0]["cParticulars"].ToString());
                        }
                        Mydataset2.Clear();
                        // The challan fills column 6 with its pay date and decides column 4. Lines
                        // with no challan id, or with no matching challan, leave both columns
                        // empty.
                        if (MyDataSet.Tables["tblTDSDetail"].Rows[i]["nChallanId"].ToString() != "")
                        {
                            Mydataset2.Merge(obCon.setDataSet("Select * from tblChallanDetail where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and  nId =" + MyDataSet.Tables["tblTDSDetail"].Rows[i]["nChallanId"].ToString() + " ", "tblChallanDetail"));
                            if (Mydataset2.Tables["tblChallanDetail"].Rows.Count > 0)
                            {
                                kd.TableText(nTableId + 2, Sno, 6, Mydataset2.Tables["tblChallanDetail"].Rows[0]["cPayDate"].ToString());

                                // Column 4 takes the earlier of the issue date and the challan pay
                                // date; for example, issue 15/06 and pay 10/06 shows 10/06. With
                                // only one date present that one is used, and with neither the
                                // cell is set empty. The dates are compared after SM.GetDate but
                                // printed as dd/MM/yyyy from the raw text.
                                if (MyDataSet.Tables["tblTDSDetail"].Rows[i]["cIssueDate"].ToString() != "" && Mydataset2.Tables["tblChallanDetail"].Rows[0]["cPayDate"].ToString() != "")
                                {
                                    if (Convert.ToDateTime(SM.GetDate(MyDataSet.Tables["tblTDSDetail"].Rows[i]["cIssueDate"].ToString())) > Convert.ToDateTime(SM.GetDate(Mydataset2.Tables["tblChallanDetail"].Rows[0]["cPayDate"].ToString())))
                                    {
                                        kd.TableText(nTableId + 2, Sno, 4, Convert.ToString(Convert.ToDateTime(Mydataset2.Tables["tblChallanDetail"].Rows[0]["cPayDate"].ToString()).ToString("dd/MM/yyyy")));
                                    }
                                    else
                                    {
                                        kd.TableText(nTableId + 2, Sno, 4, Convert.ToString(Convert.ToDateTime(MyDataSet.Tables["tblTDSDetail"].Rows[i]["cIssueDate"].ToString()).ToString("dd/MM/yyyy")));
                                    }
                                }
                                else if (MyDataSet.Tables["tblTDSDetail"].Rows[i]["cIssueDate"].ToString() != "")
                                {
                                    kd.TableText(nTableId + 2, Sno, 4, Convert.ToString(Convert.ToDateTime(MyDataSet.Tables["tblTDSDetail"].Rows[i]["cIssueDate"].ToString()).ToString("dd/MM/yyyy")));
                                }
                                else if (Mydataset2.Tables["tblChallanDetail"].Rows[0]["cPayDate"].ToString() != "")
                                {
                                    kd.TableText(nTableId + 2, Sno, 4, Convert.ToString(Convert.ToDateTime(Mydataset2.Tables["tblChallanDetail"].Rows[0]["cPayDate"].ToString()).ToString("dd/MM/yyyy")));
                                }
                                else
                                {
                                    kd.TableText(nTableId + 2, Sno, 4, "");
                                }
                            }                           
                        }
                        Sno = Sno + 1;
                    }
                }
                // One more row is added for the total line below the last bill; with no bill lines
                // it goes in row 2. For example, paid amounts of 1000 and 500 give 1500 in column
                // 3.
                if (Sno >= kd.ctl.Tables.GetItem(nTableId + 2).Rows.Count) kd.AddTableRow(nTableId + 2, Sno - 1, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(nTableId + 2, Sno, 1, "Total");
                kd.TableText(nTableId + 2, Sno, 3, Convert.ToString(nTotalPaidAmt));
                kd.TableText(nTableId + 2, Sno, 5, Convert.ToString(nTotalTDSAmt));
            }

            // The caret is put at the end before and after each newline so the closing text
            // follows the last table.
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Length = 0;
            kd.ctl.Selection.Text = "\n";
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Length = 0;
            kd.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
            kd.ctl.Selection.Text = "Certified that the tax deducted at source as above have been remitted by me in the Government Treasury/Bank in accordance with section 32 (4) (b) (i) of the Maharashtra Value Added Tax Act, 2002 and that the particulars furnished above are true and correct to the best of my knowledge.";
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Length = 0;
            kd.ctl.Selection.Text = "\n";
            kd.ctl.Selection.Start = kd.ctl.Text.Length + 1;
            kd.ctl.Selection.Length = 0;
            kd.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
            // The tab jumps to the stop set at the start of this method, so the signature caption
            // and the status line below it start in the same column.
            kd.ctl.Selection.Text = "\n Place : -" + cPlace.ToString() + "\t Signature of the person deducting tax \n";
            kd.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
            // Status is the client's authorised designation, or empty when no client row was
            // found.
            kd.ctl.Selection.Text = "Date  : -" + cDate.ToString() + "\t Status:-" + (MyDataSet.Tables["tblClientMaster"].Rows.Count > 0 ? MyDataSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() : "");
        }
        /// <summary>
        /// Returns the address of contractor nContid as its parts joined with " ,", or an empty
        /// string when no contractor row matches. A part is skipped only when it is exactly one
        /// space; an empty part is still appended.
        /// </summary>
        string FetchAddressTDS(double nContid)
        {
            DataSet MyDataSet = new DataSet();
            clsDBConnection obCon = new clsDBConnection();
            MyDataSet.Clear();
            string cConsAddress = "";
            MyDataSet.Merge(obCon.setDataSet("Select * from tblContractorMaster where ncodeNo= " + clsCommon.vCodeNo + " and nId =" + nContid + "", "tblContractorMaster"));
            if (MyDataSet.Tables["tblContractorMaster"].Rows.Count > 0)
            {
                if (MyDataSet.Tables["tblContractorMaster"].Rows[0]["cBuildNo"].ToString() != " ")
                {
                    cConsAddress = MyDataSet.Tables["tblContractorMaster"].Rows[0]["cBuildNo"].ToString();
                }
                if (MyDataSet.Tables["tblContractorMaster"].Rows[0]["cBuildName"].ToString() != " ")
                {
                    cConsAddress = cConsAddress + " ," + MyDataSet.Tables["tblContractorMaster"].Rows[0]["cBuildName"].ToString();
                }
                if (MyDataSet.Tables["tblContractorMaster"].Rows[0]["cArea"].ToString() != " ")
                {
                    cConsAddress = cConsAddress + " ," + MyDataSet.Tables["tblContractorMaster"].Rows[0]["cArea"].ToString();
                }
                if (MyDataSet.Tables["tblContractorMaster"].Rows[0]["cCity"].ToString() != " ")
                {
                    cConsAddress = cConsAddress + " ," + MyDataSet.Tables["tblContractorMaster"].Rows[0]["cCity"].ToString();
                }
                if (MyDataSet.Tables["tblContractorMaster"].Rows[0]["cPinCode"].ToString() != " ")
                {
                    cConsAddress = cConsAddress + " ," + MyDataSet.Tables["tblContractorMaster"].Rows[0]["cPinCode"].ToString();
                }
                if (MyDataSet.Tables["tblContractorMaster"].Rows[0]["cDistt"].ToString() != " ")
                {
                    cConsAddress = cConsAddress + " ," + MyDataSet.Tables["tblContractorMaster"].Rows[0]["cDistt"].ToString();
                }
                if (MyDataSet.Tables["tblContractorMaster"].Rows[0]["cState"].ToString() != " ")
                {
                    cConsAddress = cConsAddress + " ," + MyDataSet.Tables["tblContractorMaster"].Rows[0]["cState"].ToString();
                }
                // When the first part was skipped, the text starts with " ,". For example, " ,Area
                // ,City" loses its leading space because the second character is a comma, giving
                // ",Area ,City"; the next check then drops the comma to give "Area ,City".
                if (cConsAddress != "")
                {
                    if (cConsAddress.Length > 1 && cConsAddress.Substring(1, 1) == ",")
                    {
                        cConsAddress = cConsAddress.Substring(1, cConsAddress.Length - 1);
                    }
                    if (cConsAddress.Substring(0, 1) == ",")
                    {
                        cConsAddress = cConsAddress.Substring(1, cConsAddress.Length - 1);
                    }
                }
                return cConsAddress;
            }
            else
            {
                cConsAddress = "";
                return cConsAddress;
            }
        }
    }
}
