/*
 * Builds the certificate list for the current client and financial year, for one month or the
 * whole year, and shows it as a document. Report404 loads the tax detail rows and, for each one,
 * inserts a table row and fills in the certificate number, period, contractor name and address,
 * amounts and challan details. FetchAddressTDS builds the address and FillMonth gives the month
 * name. All writes go through the shared kd wrapper: the template is opened first, rows are filled
 * next, then totals, and the letterhead is added last.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Fills the monthly or annual certificate list form. nMonthId 1-12 selects one month and 13
    /// selects the whole financial year.
    /// </summary>
    class ClsRpt404
    {
        /// <summary>
        /// One wrapper per ClsRpt404 object. Each Report404 call opens the template into it again
        /// and fills that document.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        public void Report404(int nMonthId)
        {
            DataSet ds = new DataSet();
            // Reused for each row's challan lookup. It is cleared before each query.
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();

            clsDBConnection db = new clsDBConnection();
            // The registration state is given to the wrapper before the template is opened.
            kd.SetReg(clsCommon.IsRegister.ToString());
            
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\Frm404.bravetix");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            ds.Clear();
            if (nMonthId == 13)
            {
                // Contractors are reached through the award record, not directly from the detail
                // row, so ConID can be empty when no award matches.
                ds.Merge(db.setDataSet("Select ConMast.nId as `ConID`,TDS.nID as `nContId`, ConMast.cContName  as `ConName`,ConMast.cRcNo as `TIN`,TDS.nPaidAmt as `Paid`,TDS.nTDSAmt  as `TDS`,cIssueDate,nChallanId,TDS.nMonthId as `Monthid` from (tblTDSDetail as TDS  left join tblWorksContAward as c On TDS.nRefId=c.nId)  left join tblContractorMaster as ConMast On c.nContId=ConMast.nId  where TDS.ncodeNo= " + clsCommon.vCodeNo + " and TDS.nFinYear =" + clsCommon.nFyear + " ", "tblTDSDetail"));
            }
            else
            {
                ds.Merge(db.setDataSet("Select ConMast.nId as `ConID`,TDS.nID as `nContId` , ConMast.cContName  as `ConName`,ConMast.cRcNo as `TIN`,TDS.nPaidAmt as `Paid`,TDS.nTDSAmt  as `TDS`,cIssueDate,nChallanId,TDS.nMonthId as `Monthid` From  (tblTDSDetail as TDS  left join tblWorksContAward as c On TDS.nRefId=c.nId)  left join tblContractorMaster as ConMast On c.nContId=ConMast.nId  where TDS.ncodeNo= " + clsCommon.vCodeNo + " and TDS.nFinYear =" + clsCommon.nFyear + "  and nMonthId =" + nMonthId + " ", "tblTDSDetail"));
            }

            // Rows 1-2 are headers. Data starts at row 3, and each insert pushes the totals row
            // down.
            int nRow = 3;

            // With no detail rows the template table is left as it is and no totals row is
            // written, but the letterhead is still applied and the document shown.
            if (ds.Tables["tblTDSDetail"].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables["tblTDSDetail"].Rows.Count; i++)
                {
                    // The caret goes into column 11 of the previous row so the new row is inserted
                    // directly below it. For example, the first pass puts it in row 2, and the
                    // added row becomes row 3.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(100).Cells.GetItem(nRow - 1, 11).Start;
                    kd.ctl.Tables.GetItem(100).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                    // The serial number is 1-based and follows the query's row order.
                    kd.TableText(100, nRow, 1, Convert.ToString(i+1));
                    // An empty contractor id becomes the text NULL so the SQL below stays valid.
                    // Under SQL rules, "nRecID = NULL" matches no record, so such rows find no
                    // certificate.
                    string strConID = ds.Tables["tblTDSDetail"].Rows[i]["ConID"].ToString() == "" ? "NULL" : ds.Tables["tblTDSDetail"].Rows[i]["ConID"].ToString();

                    if (nMonthId == 13)
                    {
                        // A certificate stored for the row's own month takes priority. Otherwise
                        // the record with month 0, the yearly certificate, is used.
                        string strCertificateNo = db.ExecuteResult("Select cCerfifucateNo from tblCertificateNo  Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nRecID = " + strConID + " and  nMonthID = " + ds.Tables["tblTDSDetail"].Rows[i]["Monthid"].ToString() + "");

                        if (strCertificateNo == "")
                        {
                            kd.TableText(100, nRow, 2, db.ExecuteResult("Select cCerfifucateNo from tblCertificateNo  Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nRecID = " + strConID + " and nMonthID = 0 "));
                        }
                        else
                        {
                            // The same lookup as above is run again and its result is written.
                            kd.TableText(100, nRow, 2, db.ExecuteResult("Select cCerfifucateNo from tblCertificateNo  Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nRecID = " + strConID + " and  nMonthID = " + ds.Tables["tblTDSDetail"].Rows[i]["Monthid"].ToString() + ""));
                        }
                    }
                    else
                    {
                        string strMonthCertificateNo = db.ExecuteResult("Select cCerfifucateNo from tblCertificateNo  Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nRecID = " + strConID + " and nMonthID = " + nMonthId + "");

                        // For months outside 1-12 neither branch runs and the certificate cell
                        // stays blank.
                        if (nMonthId > 0 && nMonthId <= 12 && strMonthCertificateNo == "")
                        {
                            // The month-specific lookup came back empty, so the yearly record with
                            // month 0 is used instead.
                            kd.TableText(100, nRow, 2, db.ExecuteResult("Select cCerfifucateNo from tblCertificateNo  Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nRecID = " + strConID + " and nMonthID = 0 "));
                        }
                        else if (nMonthId > 0 && nMonthId <= 12 && strMonthCertificateNo != "")
                        {
                            kd.TableText(100, nRow, 2, db.ExecuteResult("Select cCerfifucateNo from tblCertificateNo  Where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nRecID = " + strConID + " and nMonthID = " + nMonthId + ""));
                        }
                    }

                    // The issue date is written as the stored value's text, with no reformatting.
                    kd.TableText(100, nRow, 3, ds.Tables["tblTDSDetail"].Rows[i]["cIssueDate"].ToString());

                    if (nMonthId == 13)
                    {
                        // The annual list shows the financial year in the period column.
                        kd.TableText(100, nRow, 4, Convert.ToString(clsCommon.nFyear));
                    }
                    else
                    {
                        // A month number becomes its name, for example 4 gives "April". Values
                        // outside 1-12 give an empty cell.
                        kd.TableText(100, nRow, 4, Convert.ToString(FillMonth(nMonthId)));
                    }

                    // The name is always followed by a comma. A row with no contractor gives
                    // "Name," with no address, and FetchAddressTDS is skipped for it.
                    kd.TableText(100, nRow, 5, ds.Tables["tblTDSDetail"].Rows[i]["ConName"].ToString() + "," + (strConID == "NULL" ? "" : FetchAddressTDS(Convert.ToDouble(strConID))));
                    kd.TableText(100, nRow, 6, ds.Tables["tblTDSDetail"].Rows[i]["TIN"].ToString());
                    kd.TableText(100, nRow, 7, ds.Tables["tblTDSDetail"].Rows[i]["Paid"].ToString());
                    kd.TableText(100, nRow, 8, ds.Tables["tblTDSDetail"].Rows[i]["TDS"].ToString());

                    // Tax counts as deposited only when the row is linked to a challan. Unlinked
                    // rows show 0 so the column 9 total reflects only paid tax.
                    if (ds.Tables["tblTDSDetail"].Rows[i]["nChallanId"].ToString() == "" || ds.Tables["tblTDSDetail"].Rows[i]["nChallanId"].ToString() == "0")
                    {
                        kd.TableText(100, nRow, 9, "0");
                    }
                    else
                    {
                        kd.TableText(100, nRow, 9, ds.Tables["tblTDSDetail"].Rows[i]["TDS"].ToString());
                    }

                    // Without this Clear, Merge would add this row's challan to the earlier rows,
                    // and Rows[0] would still be the first row's challan.
                    ds1.Clear();
                    // An empty nChallanId would leave "nId =" with no value. Rows linked to
                    // challan 0 or a missing challan find no match and leave both challan cells
                    // blank.
                    ds1.Merge(db.setDataSet("Select cChallanNo,cPayDate,cDepBank,cDrwnBank  from tblChallanDetail Where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nId = " + ds.Tables["tblTDSDetail"].Rows[i]["nChallanId"].ToString() + " ", "tblChallan"));

                    if (ds1.Tables["tblChallan"].Rows.Count > 0)
                    {
                        // Column 10 holds the challan number and pay date, separated by a space.
                        kd.TableText(100, nRow, 10, ds1.Tables["tblChallan"].Rows[0]["cChallanNo"].ToString() + " " + ds1.Tables["tblChallan"].Rows[0]["cPayDate"].ToString());
                        kd.TableText(100, nRow, 11, ds1.Tables["tblChallan"].Rows[0]["cDrwnBank"].ToString());
                    }
                    // After n rows nRow is 3 + n, the row where the template's totals row now
                    // sits. For example, two data rows fill rows 3 and 4 and the totals go in row
                    // 5.
                    nRow = nRow + 1;
                }

                // The label goes in column 6, just left of the first summed column.
                kd.TableText(100, nRow, 6, "Total");
                // Column totals are read back from the filled cells from row 2 to the last data
                // row, so the sums depend on the cell text parsing as numbers.
                kd.TableText(100, nRow, 7, Convert.ToString(kd.GetSum(100, 7, 2, nRow - 1)));
                kd.TableText(100, nRow, 8, Convert.ToString(kd.GetSum(100, 8, 2, nRow - 1)));
                // Column 9 sums only the challan-linked tax, because unlinked rows were written as
                // 0.
                kd.TableText(100, nRow, 9, Convert.ToString(kd.GetSum(100, 9, 2, nRow - 1)));
            }

            // The letterhead is applied only after the table is filled, just before display.
            FrmLetterHeadMaster frmHeader = new FrmLetterHeadMaster();
            // The letterhead is applied through the same kd wrapper.
            frmHeader.SetHeader(kd);
            
            // Displays the filled document.
            kd.ShowWord();
        }

        /// <summary>
        /// Converts a month number into the text for the period column.
        /// </summary>
        private string FillMonth(int nMonthid)
        {
            // Month 13 maps to the financial year to match the annual report. Any other value
            // gives an empty string.
            switch (Convert.ToInt16(nMonthid))
            {
                case 1: return "January";
                case 2: return "February";
                case 3: return "March";
                case 4: return "April";
                case 5: return "May";
                case 6: return "June";
                case 7: return "July";
                case 8: return "August";
                case 9: return "September";
                case 10: return "October";
                case 11: return "November";
                case 12: return "December";
                case 13: return Convert.ToString(clsCommon.nFyear);
                // Out-of-range values such as 0 or 14 fall through to an empty string.
                default: return "";
            }
        }

        /// <summary>
        /// Looks up one contractor by id and client code and joins its address parts with " ,". An
        /// unknown id gives "".
        /// </summary>
        private string FetchAddressTDS(double nid)
        {
            DataSet ds = new DataSet();
            clsDBConnection db = new clsDBConnection();
            ds.Clear();
            String tempAdd = "";
            // The double id is written into the SQL text. A whole value such as 15 prints as "15".
            ds.Merge(db.setDataSet("Select * from tblContractorMaster where ncodeNo= " + clsCommon.vCodeNo + " and nId =" + nid, "tblContractorMaster"));

            if (ds.Tables["tblContractorMaster"].Rows.Count > 0)
            {
                // Only a single-space value counts as empty here. Empty strings and DBNull still
                // append a " ," separator, so gaps can appear as repeated commas.
                if (ds.Tables["tblContractorMaster"].Rows[0]["cBuildNo"].ToString() != " ")
                {
                    // The building number starts the address with no separator before it.
                    tempAdd = ds.Tables["tblContractorMaster"].Rows[0]["cBuildNo"].ToString();
                }

                if (ds.Tables["tblContractorMaster"].Rows[0]["cBuildName"].ToString() != " ")
                {
                    // Each later part is appended after " ,". For example, parts "12", "Sai" and
                    // "Pune" give "12 ,Sai ,Pune".
                    tempAdd = tempAdd + " ," + ds.Tables["tblContractorMaster"].Rows[0]["cBuildName"].ToString();
                }

                if (ds.Tables["tblContractorMaster"].Rows[0]["cArea"].ToString() != " ")
                {
                    tempAdd = tempAdd + " ," + ds.Tables["tblContractorMaster"].Rows[0]["cArea"].ToString();
                }

                if (ds.Tables["tblContractorMaster"].Rows[0]["cCity"].ToString() != " ")
                {
                    tempAdd = tempAdd + " ," + ds.Tables["tblContractorMaster"].Rows[0]["cCity"].ToString();
                }

                if (ds.Tables["tblContractorMaster"].Rows[0]["cPinCode"].ToString() != " ")
                {
                    tempAdd = tempAdd + " ," + ds.Tables["tblContractorMaster"].Rows[0]["cPinCode"].ToString();
                }

                if (ds.Tables["tblContractorMaster"].Rows[0]["cDistt"].ToString() != " ")
                { 
                    tempAdd = tempAdd + " ," + ds.Tables["tblContractorMaster"].Rows[0]["cDistt"].ToString();
                }

                if (ds.Tables["tblContractorMaster"].Rows[0]["cState"].ToString() != " ")
                {
                    tempAdd = tempAdd + " ," + ds.Tables["tblContractorMaster"].Rows[0]["cState"].ToString();
                }

                if (tempAdd != "")
                {
                    // Removes a leading " ," left when the first part was skipped: first the
                    // space, then the comma.
                    if (tempAdd.Substring(1, 1) == ",")
                    {
                        // For example, " ,Sai ,Pune" becomes ",Sai ,Pune" here, and the next step
                        // makes it "Sai ,Pune".
                        tempAdd = tempAdd.Substring(1, tempAdd.Length - 1);
                    }
                    if (tempAdd.Substring(0, 1) == ",")
                    {
                        tempAdd = tempAdd.Substring(1, tempAdd.Length - 1);
                    }
                }
                // When every part is a single space, nothing was appended and the empty string is
                // returned.
                return tempAdd;
            }
            else
            {
                // No contractor row matched this id and client code.
                tempAdd = "";
                return tempAdd;
            }
        }
    }
}
