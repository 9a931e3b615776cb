/*
 * Builds a return status report in a word-processor template for one period, financial year and
 * return type. It lists the clients that have a tblReturnTaxPeriod entry for that period, sorted
 * by zero-padded display code or by name. For each client, a filter query picked by the report
 * kind decides whether the client is included. Each included client is appended as a row of table
 * 101, with client details, dealer type, form code and filing dates from tblReturnMIS. The kd
 * field holds the open document throughout, and k is the table row that is written next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ValraNex
{
    class ClsRptReturnMIS
    {
        /// <summary>
        /// Shared document object; each ReturnMIS call opens the template into it, fills it, and
        /// shows it at the end.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();

        /// <summary>
        /// vRetType is compared by exact text against four report kinds: pending, filled, challan
        /// deposited and challan not deposited. Order 0 sorts by display code and any other value
        /// sorts by client name.
        /// </summary>
        public void ReturnMIS(string vRetType, int nPeriodval, string vPeriodName, int Order, int ReturnType, string RType)
        {
            // These datasets are reused for every client and cleared before each Merge, so rows
            // from the previous client never carry over.
            DataSet oDataSet = new DataSet();
            DataSet odataset2 = new DataSet();
            DataSet odataset3 = new DataSet();
            DataSet odataset4 = new DataSet();
            string wp = "";
            int nCodeNo = 0;
            int no = 0;
            int k = 0;
            clsDBConnection oDBConnection = new clsDBConnection();
            clsCommon oCommon = new clsCommon();
            DataView orDataView = new DataView();


            kd.SetReg(clsCommon.IsRegister.ToString());
            // The template is loaded from the reports folder under the application's startup
            // directory.
            kd.FileOpen(System.Windows.Forms.Application.StartupPath.ToString() + "\\reports\\Report Of Filled Report.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            kd.SetFieldText(101, vRetType);
            // Writes the financial year as a range, for example nFyear 2015 gives "2015-2016".
            kd.TableText(100, 1, 2, Convert.ToString(clsCommon.nFyear +"-"+ Convert.ToDouble(clsCommon.nFyear + 1)));
            kd.TableText(100, 2, 2, vPeriodName);
            kd.TableText(100, 3, 2, RType);
            // Data rows start at row 2 of table 101, and k only advances when a row is actually
            // written.
            k = 2;
            if (Order == 0)
            {
                odataset4.Clear();
                // The DISCODE expression left-pads cDisplayCodeNo with zeros to ten characters so
                // a text sort follows numeric order, for example "45" becomes "0000000045". Codes
                // of ten characters or more get no padding.
                odataset4.Merge(oDBConnection.setDataSet("SELECT* FROM(Select  Distinct A.nCodeno as nCodeno,B.cClientName  as cClientName,B.cDisplayCodeNo, STRING(10-iif(LEN(B.cDisplayCodeNo)>10,10,LEN(B.cDisplayCodeNo)),'0')+B.cDisplayCodeNo  AS DISCODE  from tblReturnTaxPeriod  A  Left  Join tblClientMaster B on A.nCodeno = B.nCodeNo  where A.nPeriod = " + nPeriodval + " and A.nFinYear =" + clsCommon.nFyear + " and A.nReturnType = " + ReturnType + " ) order by DISCODE ", "tblReturnTaxPeriod"));
            }
            else
            {
                odataset4.Clear();
                odataset4.Merge(oDBConnection.setDataSet("SELECT* FROM(Select  Distinct A.nCodeno as nCodeno ,B.cClientName as cClientName, STRING(10-iif(LEN(B.cDisplayCodeNo)>10,10,LEN(B.cDisplayCodeNo)),'0')+B.cDisplayCodeNo  AS DISCODE  from tblReturnTaxPeriod  A  Left  Join tblClientMaster B on A.nCodeno = B.nCodeNo  where A.nPeriod = " + nPeriodval + " and A.nFinYear =" + clsCommon.nFyear + " and A.nReturnType = " + ReturnType + "  ) order by cClientName ", "tblReturnTaxPeriod"));

            }
            if (odataset4.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
            {
                for (int i = 0; i <= odataset4.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
                {
                    // The filter query below returns rows only when this client matches the chosen
                    // report kind, so an empty result means the client is left out.
                    oDataSet.Clear();
                    if (vRetType == "List Of Pending Return")
                    {
                        // A client counts as pending only if tblReturnMIS has no row for this
                        // return type in the chosen period and year.
                        oDataSet.Merge(oDBConnection.setDataSet("Select * from tblClientMaster  where  nCodeno= "+ odataset4.Tables["tblReturnTaxPeriod"].Rows[i]["nCodeno"]+ " and  nCodeno not in (Select nCodeNo from tblReturnMIS where nReturnID = "+ ReturnType+" and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + nPeriodval + " ) " + wp + " ", "tblClientMaster")); 

                    }
                    else if (vRetType == "List Of Filled Returns")
                    {
                        // Only the first returned row is read later, so the client fields come
                        // from that row alone.
                        oDataSet.Merge(oDBConnection.setDataSet("Select * from tblClientMaster as a ,tblReturnMIS as b where a.nCodeno= "+ odataset4.Tables["tblReturnTaxPeriod"].Rows[i]["nCodeno"] +" and  a.nCodeno in (Select nCodeNo from tblReturnMIS where nReturnID = "+ReturnType+" and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + nPeriodval + " ) "+wp,"tblClientMaster"));
                    }
                    else if (vRetType == "Challan Deposit")
                    {
                        // Challan reports differ only in the nChDeposit value that is matched, 1
                        // for deposited and 0 for not deposited.
                        oDataSet.Merge(oDBConnection.setDataSet("Select * from tblClientMaster as a ,tblReturnMIS as b where a.nCodeno= " + odataset4.Tables["tblReturnTaxPeriod"].Rows[i]["nCodeno"] + " and  a.nCodeno in (Select nCodeNo from tblReturnMIS Where nReturnID = "+ ReturnType + "  and nChDeposit= 1 and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + nPeriodval + " ) " + wp, "tblClientMaster"));
                    }
                    else if (vRetType == "Challan Not Deposit")
                    {
                        oDataSet.Merge(oDBConnection.setDataSet("Select * from tblClientMaster as a ,tblReturnMIS as b where a.nCodeno= "+ odataset4.Tables["tblReturnTaxPeriod"].Rows[i]["nCodeno"] +" and  a.nCodeno in (Select nCodeNo from tblReturnMIS Where  nReturnID = "+ ReturnType + "  and nChDeposit= 0 and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + nPeriodval + ") " + wp, "tblClientMaster"));
                    }

                    // Clients with no matching row are skipped without adding a table row.
                    if (oDataSet.Tables["tblClientMaster"].Rows.Count > 0)
                    {
                        if (vRetType == "List Of Pending Return")
                        {
                            nCodeNo = Convert.ToInt32(oDataSet.Tables["tblClientMaster"].Rows[0]["nCodeNo"]);
                        }
                        else if (vRetType == "List Of Filled Returns" || vRetType == "Challan Deposit" || vRetType == "Challan Not Deposit")
                        {
                            nCodeNo = Convert.ToInt32(oDataSet.Tables["tblClientMaster"].Rows[0]["a.nCodeNo"]);
                        }

                        // Places the cursor in the last written row so the new row is inserted
                        // directly beneath it and becomes row k. On the first pass this is row 1.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(101).Cells.GetItem(k - 1, 11).Start;
                        kd.ctl.Tables.GetItem(101).Rows.Add(TXTextControl.TableAddPosition.Below, 1);
                        kd.TableText(101, k, 1, Convert.ToString(oDataSet.Tables["tblClientMaster"].Rows[0]["cDisplayCodeNo"]));
                        kd.TableText(101, k, 2, Convert.ToString(oDataSet.Tables["tblClientMaster"].Rows[0]["cClientName"]));
                        kd.TableText(101, k, 3, Convert.ToString(oDataSet.Tables["tblClientMaster"].Rows[0]["cTINNO"]));
                        kd.TableText(101, k, 4, Convert.ToString(oDataSet.Tables["tblClientMaster"].Rows[0]["cStatus"]));
                        odataset2.Clear();
                        // Turns the stored nTypeDealer code into text: 0 becomes VAT Dealer, 1
                        // becomes composition for the entire business, and any other value becomes
                        // the part/work contract/leasing text.
                        odataset2.Merge(oDBConnection.setDataSet("SELECT  IIF(nTypeDealer=0,'VAT Dealer',IIF(nTypeDealer=1,'Composition Dealer For Entire Business','Composition For A Part  / Work Contract / Leasing Activity')) as  nDealer  from tblReturnTaxPeriod  Where nPeriod=" + nPeriodval + " And nFinYear=" + clsCommon.nFyear + " and ncodeno =" + nCodeNo + " and nReturnType = " + ReturnType + " ", "tblReturnTaxPeriod"));
                        if (odataset2.Tables["tblReturnTaxPeriod"].Rows.Count > 0)
                        {
                            kd.TableText(101, k, 5, Convert.ToString(odataset2.Tables["tblReturnTaxPeriod"].Rows[0]["nDealer"]));
                            // Maps that dealer text to the form code in column 6: 231, 232 or 233.
                            // If no dealer row is found, columns 5 to 7 stay empty.
                            if (odataset2.Tables["tblReturnTaxPeriod"].Rows[0]["nDealer"].ToString() == "VAT Dealer")
                            {
                                kd.TableText(101, k, 6, "231");
                            }
                            else if (odataset2.Tables["tblReturnTaxPeriod"].Rows[0]["nDealer"].ToString() == "Composition Dealer For Entire Business")
                            {
                                kd.TableText(101, k, 6, "232");
                            }
                            else if (odataset2.Tables["tblReturnTaxPeriod"].Rows[0]["nDealer"].ToString() == "Composition For A Part  / Work Contract / Leasing Activity")
                            {
                                kd.TableText(101, k, 6, "233");
                            }
                            // Column 7 first gets the audit end date for the period. For the
                            // filled and challan reports, a non-empty stored due date replaces it
                            // below.
                            kd.TableText(101, k, 7, Convert.ToString(clsCommon.AuditEndDate(nPeriodval)));

                        }
                        // Pending clients have no tblReturnMIS row for this period, so the filing
                        // columns are filled only for the other three report kinds.
                        if (vRetType == "List Of Filled Returns" || vRetType == "Challan Deposit" || vRetType == "Challan Not Deposit")
                        {
                            odataset3.Clear();
                            odataset3.Merge(oDBConnection.setDataSet("Select * from tblReturnMIS where nCodeNo =" + nCodeNo + " and nFinYear =" + clsCommon.nFyear + "  and nPeriod =" + nPeriodval + " and  nReturnID = " + ReturnType + "", "tblReturnMIS"));
                            if (odataset3.Tables["tblReturnMIS"].Rows.Count > 0)
                            {
                                if (Convert.ToString(odataset3.Tables["tblReturnMIS"].Rows[0]["cDueDate"]) != "")
                                {
                                    kd.TableText(101, k, 7, odataset3.Tables["tblReturnMIS"].Rows[0]["cDueDate"] + "");
                                }
                                // Columns 8, 9 and 11 to 13 copy the stored e-file date, CST form,
                                // acknowledgements and manual file date as text.
                                kd.TableText(101, k, 8, Convert.ToString(odataset3.Tables["tblReturnMIS"].Rows[0]["cEFileDate"]));
                                kd.TableText(101, k, 9, Convert.ToString(odataset3.Tables["tblReturnMIS"].Rows[0]["cCSTForm"]));
                                kd.TableText(101, k, 11, Convert.ToString(odataset3.Tables["tblReturnMIS"].Rows[0]["CAcknoledgement"]));
                                kd.TableText(101, k, 12, Convert.ToString(odataset3.Tables["tblReturnMIS"].Rows[0]["cAcknoledgementCST"]));
                                kd.TableText(101, k, 13, Convert.ToString(odataset3.Tables["tblReturnMIS"].Rows[0]["cMFileDate"]));

                                // Column 10 is "YES" when no manual file date is stored and "NO"
                                // when one is.
                                if (Convert.ToString(odataset3.Tables["tblReturnMIS"].Rows[0]["cMFileDate"]) == "")
                                {
                                    kd.TableText(101, k, 10, "YES");
                                }
                                else
                                {
                                    kd.TableText(101, k, 10, "NO");
                                }

                            }
                        }
                        // Moves to the next table row only after a client row has been written, so
                        // the rows stay contiguous.
                        k = k + 1;
                    }

                }
            }

            // Called once, after every client has been processed.
            kd.ShowWord();
        }

    }
}
