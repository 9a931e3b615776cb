/*
 * Fills a document template with one client's header details, two lists of contractor TDS payments
 * and the challan totals, then calls ShowWord on the KDKWord field. Report4052 opens the template
 * and reads the client row for clsCommon.vCodeNo. Only if that row exists does it write the TIN,
 * PAN and period blocks, a signing date and place, and then the table rows. Contractor payments
 * are split by whether the contractor's cRcNo is filled, and each set goes to its own table with
 * running paid and TDS totals. FetchAddressTDS builds each contractor's address. One DataSet is
 * cleared and refilled between queries, so every figure carried forward is kept in a local
 * variable.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Builds the 4052 report in one pass; Report4052 is the entry point and FetchAddressTDS is its
    /// helper.
    /// </summary>
    class ClsRpt4052
    {
        /// <summary>
        /// Created once per ClsRpt4052 object, so every call to Report4052 on the same object
        /// reuses this instance and opens the template into it again.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();

        /// <summary>
        /// Runs the whole report synchronously on the UI thread and may block on the date and place
        /// dialog; nothing is written or shown when no client matches clsCommon.vCodeNo.
        /// </summary>
        public void Report4052()
        {
            DataSet ds = new DataSet();
            clsDBConnection db = new clsDBConnection();
            clsCommon cCom = new clsCommon();
            double nDtPlace = 0;

            kd.SetReg(clsCommon.IsRegister.ToString ());

            // The template path is relative to the executable's folder, so the reports subfolder
            // must sit beside the program.
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\Form 405Filled.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            ds.Clear();
            // The client number is concatenated straight into the SQL text; the if below guards
            // every later step, because Rows[0] is read throughout.
            ds.Merge(db.setDataSet("Select * from tblClientMaster where ncodeNo= "+clsCommon.vCodeNo, "tblClientMaster")); 

            if (ds.Tables["tblClientMaster"].Rows.Count > 0)
            {
                kd.TableText(103, 1, 2, ds.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                kd.TableText(103, 2, 2, cCom.FetchAddress(true));

                // Because + binds tighter than ==, the test is (cTINNO + "") == "": an empty or
                // DBNull TIN writes an empty block, otherwise the TIN gets a V suffix here and a C
                // suffix on the next line.
                clsCommon.FillBlockText(kd, ds.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "" == "" ? "" : ds.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "V", 100, 1, 3, 14, false);
                clsCommon.FillBlockText(kd, ds.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "" == "" ? "" : ds.Tables["tblClientMaster"].Rows[0]["cTINNO"] + "C", 100, 2, 3, 14, false);
                clsCommon.FillBlockText(kd, ds.Tables["tblClientMaster"].Rows[0]["cPANNO"] + "", 101, 1, 3, 12, false);

                // The period start and end dates are cut at fixed offsets 0, 2 and 6, so StartDate
                // and EndDate must return strings at least 8 characters long or Substring throws.
                clsCommon.FillBlockText(kd, clsCommon.StartDate().Substring(0,2) + "", 102, 1, 2, 3, false);
                clsCommon.FillBlockText(kd, clsCommon.StartDate().Substring(2,2) + "", 102, 1, 4, 5, false);
                clsCommon.FillBlockText(kd, clsCommon.StartDate().Substring(6, 2) + "", 102, 1, 6, 7, false);

                clsCommon.FillBlockText(kd, clsCommon.EndDate().Substring(0, 2) + "", 102, 1, 8, 9, false);
                clsCommon.FillBlockText(kd, clsCommon.EndDate().Substring(2, 2) + "", 102, 1, 10, 11, false);
                clsCommon.FillBlockText(kd, clsCommon.EndDate().Substring(6, 2) + "", 102, 1, 12, 13, false);

                clsCommon.FillBlockText(kd, ds.Tables["tblClientMaster"].Rows[0]["cPhone"] + "", 104, 1, 1, 10, false);
                kd.TableText(104, 1, 11, ds.Tables["tblClientMaster"].Rows[0]["cEmail"] + "");
                kd.TableText(111, 1, 2, ds.Tables["tblClientMaster"].Rows[0]["cAuthName"] + "");
                kd.TableText(111, 2, 2, ds.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"] + "");
                // Cell 111,3,2 is written here and overwritten by whichever branch below runs.
                kd.TableText(111, 3, 2, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());

                // The query filters on nDtPlace = 1, so the dialog branch is taken only when such
                // an option row exists; any other result from ExecuteResult goes through
                // Program.val and falls to the else branch.
                nDtPlace = Program.val(db.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") + "");
                
                if (nDtPlace == 1)
                {
                    FrmDatePlace dtPlace = new FrmDatePlace();
                    // clsCommon.cPlace and cDate are read only after the modal dialog returns.
                    dtPlace.ShowDialog();

                    kd.TableText(111, 3, 2, clsCommon.cPlace + "");
                    // An empty cDate leaves the date blocks of table 110 unfilled. Otherwise
                    // Convert.ToDateTime parses it with the current culture and throws
                    // FormatException on text it cannot read.
                    if (clsCommon.cDate != "")
                    {
                        DateTime imgDate = Convert.ToDateTime(clsCommon.cDate);
                        // The result always has the fixed shape dd/MM/yyyy, so offset 0 gives the
                        // day, offset 3 the month and offset 8 the last two digits of the year.
                        string strReplacedDate = imgDate.Date.ToString("dd") + "/" + imgDate.Date.ToString("MM") + "/" + imgDate.Date.ToString("yyyy");

                        clsCommon.FillBlockText(kd, strReplacedDate.Substring(0, 2) + "", 110, 1, 2, 3, false);
                        clsCommon.FillBlockText(kd, strReplacedDate.Substring(3, 2) + "", 110, 1, 4, 5, false);
                        clsCommon.FillBlockText(kd, strReplacedDate.Substring(8, 2) + "", 110, 1, 6, 7, false);
                    }
                }
                else
                {
                    DateTime imgDate = DateTime.Now;
                    string strReplacedDate = imgDate.Date.ToString("dd") + "/" + imgDate.Date.ToString("MM") + "/" + imgDate.Date.ToString("yyyy");

                    clsCommon.FillBlockText(kd, strReplacedDate.Substring(0, 2) + "", 110, 1, 2, 3, false);
                    clsCommon.FillBlockText(kd, strReplacedDate.Substring(3, 2) + "", 110, 1, 4, 5, false);
                    clsCommon.FillBlockText(kd, strReplacedDate.Substring(8, 2) + "", 110, 1, 6, 7, false);

                    // Without the dialog, the place falls back to the client's city.
                    kd.TableText(111, 3, 2, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                }
               
                // DataSet.Clear empties every table, including tblClientMaster, but keeps the
                // tables themselves; no client field is read after this point.
                ds.Clear();
                // Contractors with a non-empty cRcNo go to table 105. A null cRcNo fails the <>
                // test as well, so those rows are left for the second query.
                ds.Merge(db.setDataSet("Select ConMast.nId as `ConID`, ConMast.cContName  as `ConName`,ConMast.cRcNo as `TIN`,TDS.nPaidAmt as `Paid`,TDS.nTDSAmt  as `TDS` from tblTDSDetail as TDS left join tblContractorMaster as ConMast On (TDS.nContId=ConMast.nId ) where TDS.ncodeNo= " + clsCommon.vCodeNo + " and TDS.nFinYear =" + clsCommon.nFyear + " and ConMast.cRcNo <>'' ", "tblTDSDetail"));

                // Row 1 of the table sits above the data, so the first contractor lands in row 2.
                int nRow = 2;
                double nTDSAmt = 0;
                double nPaidAmt = 0;
                if (ds.Tables["tblTDSDetail"].Rows.Count > 0)
                {

                    for (int i = 0; i < ds.Tables["tblTDSDetail"].Rows.Count; i++)
                    {
                        // The caret is placed in the last filled row, so Rows.Add inserts the new
                        // row directly after it, at index nRow. With three contractors, rows 2, 3
                        // and 4 are inserted and nRow ends at 5.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(105).Cells.GetItem(nRow - 1, 6).Start;
                        kd.ctl.Tables.GetItem(105).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(105, nRow, 1, Convert.ToString(i + 1));

                        kd.TableText(105, nRow, 2, ds.Tables["tblTDSDetail"].Rows[i]["ConName"].ToString());
                        kd.TableText(105, nRow, 3, FetchAddressTDS ( Convert.ToDouble(ds.Tables["tblTDSDetail"].Rows[i]["ConID"].ToString())));

                        kd.TableText(105, nRow, 4, ds.Tables["tblTDSDetail"].Rows[i]["TIN"].ToString());

                        kd.TableText(105, nRow, 5, ds.Tables["tblTDSDetail"].Rows[i]["Paid"].ToString());
                        kd.TableText(105, nRow, 6, ds.Tables["tblTDSDetail"].Rows[i]["TDS"].ToString());
                        nTDSAmt = nTDSAmt + Program.val(ds.Tables["tblTDSDetail"].Rows[i]["TDS"] + "");
                        nPaidAmt = nPaidAmt + Program.val(ds.Tables["tblTDSDetail"].Rows[i]["Paid"] + "");
                        nRow++;
                    }
                    // nRow is now one past the last inserted row (5 in the three-row case), so the
                    // totals go into the row the inserts pushed down.
                    kd.TableText(105, nRow, 6, Convert.ToString(nTDSAmt));
                    kd.TableText(105, nRow, 5, Convert.ToString(nPaidAmt));
                }

                ds.Clear();
                // This query takes the complement: an empty or null cRcNo, which includes rows
                // whose contractor join found no match.
                ds.Merge(db.setDataSet("Select ConMast.nId as `ConID`, ConMast.cContName  as `ConName`,ConMast.cRcNo as `TIN`,TDS.nPaidAmt as `Paid`,TDS.nTDSAmt  as `TDS` from tblTDSDetail as TDS left join tblContractorMaster as ConMast On (TDS.nContId=ConMast.nId) where TDS.ncodeNo= " + clsCommon.vCodeNo + " and TDS.nFinYear =" + clsCommon.nFyear + " and (ConMast.cRcNo='' or ConMast.cRcNo is null) ", "tblTDSDetail2"));

                nRow = 2;
                double nTDSAmt2 = 0;
                double nPaidAmt2 = 0;
                if (ds.Tables["tblTDSDetail2"].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables["tblTDSDetail2"].Rows.Count; i++)
                    {
                        // Table 106 has no TIN column, so its last column is 5 rather than 6, and
                        // the Paid and TDS columns shift left by one.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(106).Cells.GetItem(nRow - 1, 5).Start;
                        kd.ctl.Tables.GetItem(106).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                        kd.TableText(106, nRow, 1, Convert.ToString(i + 1));

                        kd.TableText(106, nRow, 2, ds.Tables["tblTDSDetail2"].Rows[i]["ConName"] + "");
                        kd.TableText(106, nRow, 3, FetchAddressTDS(Program.val(ds.Tables["tblTDSDetail2"].Rows[i]["ConID"] + "")));
                                            
                        kd.TableText(106, nRow, 4, ds.Tables["tblTDSDetail2"].Rows[i]["Paid"] + "");
                        kd.TableText(106, nRow, 5, ds.Tables["tblTDSDetail2"].Rows[i]["TDS"] + "");
                        nTDSAmt2 = nTDSAmt2 + Program.val(ds.Tables["tblTDSDetail2"].Rows[i]["TDS"] + "");
                        nPaidAmt2 = nPaidAmt2 + Program.val(ds.Tables["tblTDSDetail2"].Rows[i]["Paid"] + "");

                        nRow++;
                    }
                    kd.TableText(106, nRow, 5, Convert.ToString(nTDSAmt2));
                    kd.TableText(106, nRow, 4, Convert.ToString(nPaidAmt2));
                }

                // The sums from both tables are combined here; they survive the Clear calls
                // because they are held in locals.
                kd.TableText(107, 1, 3, Convert.ToString(Program.val(nPaidAmt + "") + Program.val(nPaidAmt2 + "")));
                kd.TableText(107, 1, 4, Convert.ToString(Program.val(nTDSAmt + "") + Program.val(nTDSAmt2 + "")));

                kd.TableText(108, 2, 3, Convert.ToString(Program.val(nTDSAmt + "") + Program.val(nTDSAmt2 + "")));

                ds.Clear();
                // An aggregate without GROUP BY returns exactly one row even when no challan
                // matches, and IIF(ISNULL(...)) turns the empty sums into 0. The Rows[0] reads
                // below therefore hold even outside the Count check.
                ds.Merge(db.setDataSet("Select IIF(ISNULL(Sum(nIntAmt)),0,Sum(nIntAmt)) as `nIntAmt`,IIF(ISNULL(Sum(nTDSAmt)),0,Sum(nTDSAmt)) as `nTDSAmt` From tblChallanDetail  where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " ", "tblChallanDetail")); 

                if (ds.Tables["tblChallanDetail"].Rows.Count > 0)
                {

                    kd.TableText(108, 3, 3, Convert.ToString(Program.val(ds.Tables["tblChallanDetail"].Rows[0]["nIntAmt"] + "")));
                    kd.TableText(108, 6, 3, "RS. " + Convert.ToString(Program.val(ds.Tables["tblChallanDetail"].Rows[0]["nIntAmt"] + "") + Program.val(ds.Tables["tblChallanDetail"].Rows[0]["nTDSAmt"] + "")));
                }
                kd.TableText(108, 4, 3, Convert.ToString(kd.GetSum(108, 3, 2, 3)));

                double nChamount = Program.val(ds.Tables["tblChallanDetail"].Rows[0]["nIntAmt"] + "") + Program.val(ds.Tables["tblChallanDetail"].Rows[0]["nTDSAmt"] + "");
                // Convert.ToInt32 rounds to the nearest integer with ties going to even, so 1234.5
                // gives 1234 and 1235.5 gives 1236. It throws OverflowException outside the Int32
                // range.
                kd.TableText(108, 7, 3, "RS. " + clsCommon.No_To_Word(Convert.ToInt32(nChamount)));

                kd.ShowWord();
            }
        }

        /// <summary>
        /// Picks one digit or digit group of inputNum and passes it to clsCommon.No_To_Word.
        /// Positions 1 to 3 select single digits: 4567 at pos 2 gives 4567 % 100 = 67, then 67 / 10
        /// = 6.7, floored to 6. From pos 4 onward it takes two-digit groups: 1234567 at pos 4 gives
        /// 1234567 % 10^5 = 34567, then 34567 / 10^3 floored to 34; at pos 5 it gives 12.
        /// </summary>
        public string No_To_Word_GivenPosition(long inputNum, int pos)
        {
            if (pos == 1) return clsCommon.No_To_Word(inputNum % 10);
            else if (pos < 4) return clsCommon.No_To_Word((int)Math.Floor(inputNum % Math.Pow(10.0, (double)pos) / Math.Pow(10.0, (double)(pos - 1.0))));
            else return clsCommon.No_To_Word((int)Math.Floor(inputNum % Math.Pow(10.0, 2*(double)pos- 3.0) / Math.Pow(10.0, 2 * (double)pos- 5.0)));
        }

        /// <summary>
        /// Returns an empty string when no contractor with this nId exists under clsCommon.vCodeNo.
        /// </summary>
        private string FetchAddressTDS(double nid)
        {
            DataSet ds = new DataSet();
            clsDBConnection db = new clsDBConnection();
            ds.Clear();
            String tempAdd = "";
            ds.Merge(db.setDataSet("Select * from tblContractorMaster where ncodeNo= " + clsCommon.vCodeNo + " and nId =" + nid, "tblContractorMaster"));

            if (ds.Tables["tblContractorMaster"].Rows.Count > 0)
            {
                // DBNull.ToString() returns an empty string, so null columns are skipped just like
                // empty ones.
                if (ds.Tables["tblContractorMaster"].Rows[0]["cBuildNo"].ToString() +"" != "")
                {
                    tempAdd = ds.Tables["tblContractorMaster"].Rows[0]["cBuildNo"].ToString();
                }

                if (ds.Tables["tblContractorMaster"].Rows[0]["cBuildName"].ToString() +"" != "")
                {
                    tempAdd = tempAdd + " ," + ds.Tables["tblContractorMaster"].Rows[0]["cBuildName"].ToString();
                }                

                if (ds.Tables["tblContractorMaster"].Rows[0]["cArea"].ToString() + "" != "")
                {
                    tempAdd = tempAdd + " ," + ds.Tables["tblContractorMaster"].Rows[0]["cArea"].ToString();
                }                

                if (ds.Tables["tblContractorMaster"].Rows[0]["cCity"].ToString() + "" != "")
                {
                    tempAdd = tempAdd + " ," + ds.Tables["tblContractorMaster"].Rows[0]["cCity"].ToString();
                }                

                if (ds.Tables["tblContractorMaster"].Rows[0]["cPinCode"].ToString() + "" != "")
                {
                    tempAdd = tempAdd + " ," + ds.Tables["tblContractorMaster"].Rows[0]["cPinCode"].ToString();
                }                

                if (ds.Tables["tblContractorMaster"].Rows[0]["cDistt"].ToString() + "" != "")
                {
                    tempAdd = tempAdd + " ," + ds.Tables["tblContractorMaster"].Rows[0]["cDistt"].ToString();
                }                

                if (ds.Tables["tblContractorMaster"].Rows[0]["cState"].ToString() + "" != "")
                {
                    tempAdd = tempAdd + " ," + ds.Tables["tblContractorMaster"].Rows[0]["cState"].ToString();
                }                

                if (tempAdd != "")
                {
                    // When cBuildNo is empty, the text starts with " ,". The first check drops the
                    // space and the second drops the comma: " ,A ,B" becomes ",A ,B" and then "A
                    // ,B". The Length guard keeps Substring(1, 1) from throwing on a one-character
                    // address.
                    if (tempAdd.Length > 1 && tempAdd.Substring(1, 1) == ",")
                    {
                        tempAdd = tempAdd.Substring(1, tempAdd.Length - 1);
                    }
                    if (tempAdd.Substring(0, 1) == ",")
                    {
                        tempAdd = tempAdd.Substring(1, tempAdd.Length - 1);
                    }
                }
                return tempAdd;
            }
            else
            {
                tempAdd = "";
                return tempAdd;
            }
        }
    }
}
