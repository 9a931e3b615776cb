/*
 * Fills a document opened from the reports\Form 710 template under the application folder, then
 * calls ShowWord. Numbered fields get the financial year, client master details and a date. Table
 * 101 gets one inserted row per tblAuditTable2 record plus a totals row, and rows of table 102 are
 * struck out according to the tblForm710 submission ID. The one dSet is cleared and merged again
 * for each of the three queries, so each table's reads must finish before the next Clear. With no
 * tblClientMaster row for clsCommon.vCodeNo, only the year fields are set and ShowWord is never
 * reached.
 */
using System;
using System.Data;
using System.Windows.Forms;
using KDKWord;
using System.Linq;
using System.Drawing;
namespace ValraNex
{
    class ClsRpt710
    {
        private KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Shared by all three queries in Report710; Clear empties every table it holds, so only
        /// the most recently merged table has rows.
        /// </summary>
        System.Data.DataSet dSet = new System.Data.DataSet();
        private clsDBConnection obcon = new clsDBConnection();
        private ClsCalc ClsSalePur = new ClsCalc();
        private ClsVAT Classvat = new ClsVAT();
        private ClsCST ObCST = new ClsCST();
        private clsCommon obCommon = new clsCommon();
        private DataView dview = new DataView();
        private ClsNoToWords Obnowords = new ClsNoToWords();
        private double nDtPlace = 0;
        public void Report710()
        {
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\Form 710.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            DateTime dDate = System.DateTime.Now;
            // Today as dd/MM/yyyy, e.g. 5 March 2016 gives 05/03/2016; used for fields 113 and 126
            // unless the date option in tblOption is on.
            String dt = dDate.Date.ToString("dd") + "/" + dDate.Date.ToString("MM") + "/" + dDate.Date.ToString("yyyy") + "";
            // With nFyear 2015, field 100 gets "   2015  " and field 101 gets "2016"; the pairs
            // 115/116 and 121/122 repeat this.
            kd.SetFieldText(100, "   " + Convert.ToString(clsCommon.nFyear) + "  ");
            kd.SetFieldText(101, Convert.ToString((Convert.ToDouble(clsCommon.nFyear) + 1)));
            //Yr in header
            kd.SetFieldText(115, "   " + Convert.ToString(clsCommon.nFyear) + "  ");
            kd.SetFieldText(116, Convert.ToString((Convert.ToDouble(clsCommon.nFyear) + 1)));
            kd.SetFieldText(121, "   " + Convert.ToString(clsCommon.nFyear) + "  ");
            kd.SetFieldText(122, Convert.ToString((Convert.ToDouble(clsCommon.nFyear) + 1)));
            dSet.Clear();
            // Only the first client row is read, and its TIN, name and designation each fill more
            // than one field.
            dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {

                kd.SetFieldText(102, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                kd.SetFieldText(117, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                kd.SetFieldText(118, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                kd.SetFieldText(123, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                kd.SetFieldText(114, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                kd.SetFieldText(127, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                kd.SetFieldText(128, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                kd.SetFieldText(129, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());


                dSet.Clear();
                dSet.Merge(obcon.setDataSet("Select * from tblAuditTable2 where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblAuditTable2"));
                // Row 3 is the first data row. Each pass selects row nrow - 1, inserts a row after
                // it, then fills the new row. With two records, rows 3 and 4 are inserted and
                // Total lands in row 5, the row that was row 3 before the inserts.
                int nrow = 3;
                double TotPay = 0, TotReFund = 0, ToCredit = 0;

                for (int nCount = 0; nCount < dSet.Tables["tblAuditTable2"].Rows.Count; nCount++)
                {

                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(101).Cells.GetItem(nrow - 1, 5).Start;
                    kd.ctl.Tables.GetItem(101).Rows.Add(TXTextControl.TableAddPosition.After, 1);

                    kd.TableText(101, nrow, 1, Convert.ToString(dSet.Tables["tblAuditTable2"].Rows[nCount]["cRevisedFrom"]));
                    kd.TableText(101, nrow, 2, dSet.Tables["tblAuditTable2"].Rows[nCount]["cRevisedTo"].ToString());
                    kd.TableText(101, nrow, 3, dSet.Tables["tblAuditTable2"].Rows[nCount]["nPayAdd"].ToString() + "(" + Obnowords.NotoWord(Convert.ToDouble(dSet.Tables["tblAuditTable2"].Rows[nCount]["nPayAdd"].ToString())) + ")");

                    kd.TableText(101, nrow, 4, dSet.Tables["tblAuditTable2"].Rows[nCount]["nClaimAdd"].ToString() + "(" + Obnowords.NotoWord(Convert.ToDouble(dSet.Tables["tblAuditTable2"].Rows[nCount]["nClaimAdd"].ToString())) + ")");
                    kd.TableText(101, nrow, 5, dSet.Tables["tblAuditTable2"].Rows[nCount]["nReviseCQB"].ToString() + "(" + Obnowords.NotoWord(Convert.ToDouble(dSet.Tables["tblAuditTable2"].Rows[nCount]["nReviseCQB"].ToString())) + ")");
                    // These running sums go to the totals row as plain numbers, without the words.
                    TotPay = TotPay + Convert.ToDouble(dSet.Tables["tblAuditTable2"].Rows[nCount]["nPayAdd"].ToString());
                    TotReFund = TotReFund + Convert.ToDouble(dSet.Tables["tblAuditTable2"].Rows[nCount]["nClaimAdd"].ToString());
                    ToCredit = ToCredit + Convert.ToDouble(dSet.Tables["tblAuditTable2"].Rows[nCount]["nReviseCQB"].ToString());
                    nrow = nrow + 1;
                }
                kd.TableText(101, nrow, 1, "Total");

                kd.TableText(101, nrow, 3, Convert.ToString(TotPay));
                kd.TableText(101, nrow, 4, Convert.ToString(TotReFund));
                kd.TableText(101, nrow, 5, Convert.ToString(ToCredit));

                dSet.Clear();
                // Only the first tblForm710 row is used; with none, the strikeouts and fields 109
                // and 110 are skipped.
                dSet.Merge(obcon.setDataSet("Select * from tblForm710 where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + "", "tblForm710"));
                if (dSet.Tables["tblForm710"].Rows.Count > 0)
                {
                    // IDs 1, 2 and 3 strike out the other two of rows 1 to 3 in column 1 of table
                    // 102, leaving the matching row plain; ID 4 strikes all three, and any other
                    // value strikes none.
                    if (dSet.Tables["tblForm710"].Rows[0]["nSubmissionID"].ToString() == "1")
                    {
                        kd.SelTableCell(102, 2, 1);
                        kd.SelStrikeout(true);
                        kd.SelTableCell(102, 3, 1);
                        kd.SelStrikeout(true);
                    }
                    else if (dSet.Tables["tblForm710"].Rows[0]["nSubmissionID"].ToString() == "2")
                    {
                        kd.SelTableCell(102, 1, 1);
                        kd.SelStrikeout(true);
                        kd.SelTableCell(102, 3, 1);
                        kd.SelStrikeout(true);
                    }
                    else if (dSet.Tables["tblForm710"].Rows[0]["nSubmissionID"].ToString() == "3")
                    {
                        kd.SelTableCell(102, 1, 1);
                        kd.SelStrikeout(true);
                        kd.SelTableCell(102, 2, 1);
                        kd.SelStrikeout(true);
                    }
                    else if (dSet.Tables["tblForm710"].Rows[0]["nSubmissionID"].ToString() == "4")
                    {
                        kd.SelTableCell(102, 1, 1);
                        kd.SelStrikeout(true);
                        kd.SelTableCell(102, 2, 1);
                        kd.SelStrikeout(true);
                        kd.SelTableCell(102, 3, 1);
                        kd.SelStrikeout(true);
                    }
                    kd.SetFieldText(109, dSet.Tables["tblForm710"].Rows[0]["cAnyOther"].ToString());
                    kd.SetFieldText(110, dSet.Tables["tblForm710"].Rows[0]["cDelayReason"].ToString());
                }
                // The query returns nDtPlace only where it equals 1, and a null result becomes an
                // empty string before Program.val.
                nDtPlace =Program.val(obcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                if (nDtPlace == 1)
                {
                    FrmDatePlace obj = new FrmDatePlace();
                    // ShowDialog blocks until the form closes and clsCommon.cDate is read
                    // afterwards; if it is empty, fields 113 and 126 are left unset.
                    obj.ShowDialog();
                    if (clsCommon.cDate != "")
                    {
                        // Convert.ToDateTime throws on text it cannot parse; a valid date is
                        // written in the same dd/MM/yyyy form as the default.
                        dDate = Convert.ToDateTime(clsCommon.cDate);
                        dt = dDate.Date.ToString("dd") + "/" + dDate.Date.ToString("MM") + "/" + dDate.Date.ToString("yyyy") + "";
                        kd.SetFieldText(113, dt.ToString());
                        kd.SetFieldText(126, dt.ToString());
                    }
                }
                else
                {
                    kd.SetFieldText(113, dt);
                    kd.SetFieldText(126, dt);
                }
                // The letter head is applied after every field and table is filled, just before
                // ShowWord.
                FrmLetterHeadMaster obLetter = new FrmLetterHeadMaster();
                obLetter.SetHeader(kd);
                kd.ShowWord();


            }
        }
    }
}
