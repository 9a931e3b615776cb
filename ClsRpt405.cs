/*
 * Fills the Frm405 report template for one challan. It writes the client's details from
 * tblClientMaster, then lists that challan's TDS rows in two tables that grow one row per record,
 * split by whether the contractor has a TIN, and writes their combined TDS total. Report405 runs
 * the queries and writes cells through the kd field. FillRecord and FetchAddressTDS help it: one
 * spreads a string one character per cell, the other builds a contractor's address line. Every
 * query is keyed by the static code number, financial year, period and return id in clsCommon.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    class ClsRpt405
    {
        /// <summary>
        /// Chalanid is compared as text with cChallanNo, in its default string form. When the
        /// client query returns no row, no cell is written and ShowWord is never reached.
        /// </summary>
        public void Report405(double Chalanid)
        {
            DataSet  dSet = new DataSet();
            clsDBConnection obcon = new clsDBConnection();
            clsCommon Con = new clsCommon();

            // These three calls run before any cell write, so the template under the reports
            // folder is opened before the table writes below.
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\Frm405.bravetix");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            dSet.Clear();
            // Only row 0 of the client result is used, even if more rows match.
            dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0) 
                {
                    kd.TableText(107,1,3,dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                    kd.TableText(107,2,3, Con.FetchAddress(true));
                    // The same TIN is spread into row 1 and row 2 of table 100, at one character
                    // per cell in columns 3–14. At most 12 characters are placed in each row.
                    FillRecord(100,3,14,1,1, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString(),false);
                    FillRecord(100,3,14,2,2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString(),false);
                    // Each date is written in pairs: characters 0–1, 2–3 and 6–7 go into column
                    // pairs 2–3, 4–5 and 6–7, and characters 4–5 are skipped. For "abcdefgh" that
                    // gives ab, cd, gh. The end date follows the same pattern in columns 8–13. A
                    // date string shorter than 8 characters makes Substring(6, 2) throw.
                    FillRecord(105,2,3,1,1,clsCommon.StartDate().Substring(0,2),false);
                    FillRecord(105,4,5,1,1,clsCommon.StartDate().Substring(2,2),false);
                    FillRecord(105, 6, 7, 1, 1, clsCommon.StartDate().Substring(6, 2), false);
                    FillRecord(105, 8, 9, 1, 1, clsCommon.EndDate().Substring(0,2), false);
                    FillRecord(105, 10, 11, 1, 1, clsCommon.EndDate().Substring(2, 2), false);
                    FillRecord(105, 12, 13, 1, 1, clsCommon.EndDate().Substring(6, 2), false);
                    // The phone number is spread over the 11 cells in columns 2–12, while the
                    // email goes whole into a single cell.
                    FillRecord(108, 2, 12, 1, 1, dSet.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString(), false);
                    kd.TableText(108, 1, 13, dSet.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString());
                    FillRecord(101, 3, 12, 1, 1, dSet.Tables["tblClientMaster"].Rows[0]["cPANNO"].ToString(), false);
                    kd.TableText(117, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                    kd.TableText(117, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                    kd.TableText(117, 3, 2, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                    // Clear removes the client rows but keeps the table, so dSet can be reused for
                    // the TDS query.
                    dSet.Clear();

                    // A contractor with a non-empty TIN goes to table 110. The next query takes
                    // the blank-TIN ones for table 112, and the TDS rows whose contractor is
                    // missing from the left join (null TIN).
                    dSet.Merge(obcon.setDataSet("Select ConMast.nId as `ConID`, ConMast.cContName  as `ConName`,ConMast.cRcNo as `TIN`,TDS.nPaidAmt as `Paid`,TDS.nTDSAmt  as `TDS` from tblTDSDetail as TDS left join tblContractorMaster as ConMast On (TDS.nContId=ConMast.nId ) where TDS.ncodeNo= " + clsCommon.vCodeNo + " and TDS.nFinYear =" + clsCommon.nFyear + " and TDS.nPeriod=" + clsCommon.nPeriodID + "  and TDS.nReturnID =" + clsCommon.nReturnId + "  and TDS.cChallanNo = '" + Chalanid + "' and ConMast.cRcNo <>'' ", "tblTDSDetail"));
                    // row1 starts at 2 because each pass selects a cell in row row1-1 and adds one
                    // row below it. With three TDS records, rows 2, 3 and 4 are added with serials
                    // 1, 2 and 3, and row 1 stays above them.
                    int  row1 = 2;
                    double SumTDS1 = 0;
                    if(dSet.Tables["tblTDSDetail"].Rows.Count > 0) 
                    {  	                                 
                        for(int i=0;i<dSet.Tables["tblTDSDetail"].Rows.Count;i++) 
                        {
                            // Placing the selection start in the last written row makes
                            // Rows.Add(Below, 1) insert the new row directly beneath it.
                            kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(110).Cells.GetItem(row1-1,6).Start;
                            kd.ctl.Tables.GetItem(110).Rows.Add(TXTextControl.TableAddPosition.Below,1);
                            kd.TableText(110,row1,1, Convert.ToString(i+1));
                            kd.TableText(110,row1,2,dSet.Tables["tblTDSDetail"].Rows[i]["ConName"].ToString());
                            // Each contractor's address costs a separate database query.
                            kd.TableText(110,row1,3, FetchAddressTDS(Convert.ToDouble(dSet.Tables["tblTDSDetail"].Rows[i]["ConID"].ToString())));
                            kd.TableText(110,row1,4,dSet.Tables["tblTDSDetail"].Rows[i]["TIN"].ToString());
                            kd.TableText(110,row1,5,dSet.Tables["tblTDSDetail"].Rows[i]["Paid"].ToString());
                            kd.TableText(110,row1,6,dSet.Tables["tblTDSDetail"].Rows[i]["TDS"].ToString());

                            // The total comes from the TDS column's string form, parsed back to
                            // double.
                            SumTDS1 = SumTDS1 + Convert.ToDouble(dSet.Tables["tblTDSDetail"].Rows[i]["TDS"].ToString());
                            row1 = row1 + 1;
                        }
                    }
                    // tblTDSDetail stays in dSet as an empty table. The second result is merged
                    // under its own name, tblTDSDetail2.
                    dSet.Clear();
                    
                    dSet.Merge(obcon.setDataSet("Select ConMast.nId as `ConID`, ConMast.cContName  as `ConName`,ConMast.cRcNo as `TIN`,TDS.nPaidAmt as `Paid`,TDS.nTDSAmt  as `TDS` from tblTDSDetail as TDS left join tblContractorMaster as ConMast On (TDS.nContId=ConMast.nId) where TDS.ncodeNo= " + clsCommon.vCodeNo + " and TDS.nFinYear =" + clsCommon.nFyear + " and TDS.nPeriod=" + clsCommon.nPeriodID + "  and TDS.nReturnID =" + clsCommon.nReturnId + "  and TDS.cChallanNo = '" + Chalanid + "' and (ConMast.cRcNo='' or ConMast.cRcNo is null) ", "tblTDSDetail2"));
                    // Table 112 has no TIN column, so it has five columns and the selection
                    // anchors on column 5.
                    int  row2 = 2;
                    double SumTDS2 = 0; 
                    if(dSet.Tables["tblTDSDetail2"].Rows.Count>0) 
                    {  	                                   
                        for (int i = 0; i < dSet.Tables["tblTDSDetail2"].Rows.Count; i++) 
                        {
                            kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(112).Cells.GetItem(row2-1,5).Start;
                            kd.ctl.Tables.GetItem(112).Rows.Add(TXTextControl.TableAddPosition.Below,1);

                            kd.TableText(112,row2,1, Convert.ToString(i+1));
                            kd.TableText(112,row2,2,dSet.Tables["tblTDSDetail2"].Rows[i]["ConName"].ToString());
                            // ConID can be DBNull here for rows with no matching contractor.
                            // Adding "" turns DBNull into an empty string before it is passed on.
                            kd.TableText(112,row2,3, FetchAddressTDS(Program.val(dSet.Tables["tblTDSDetail2"].Rows[i]["ConID"] + "")));
                            kd.TableText(112,row2,4,dSet.Tables["tblTDSDetail2"].Rows[i]["Paid"].ToString());
                            kd.TableText(112,row2,5,dSet.Tables["tblTDSDetail2"].Rows[i]["TDS"].ToString());
                            SumTDS2 = SumTDS2 + Convert.ToDouble(dSet.Tables["tblTDSDetail2"].Rows[i]["TDS"].ToString());
                            row2 = row2 + 1;
                        }
                    }

                    // The grand total goes into table 113. When neither query returns rows, it is
                    // written as "0".
                    kd.TableText(113,1,3, Convert.ToString(Convert.ToDouble(SumTDS1) + Convert.ToDouble(SumTDS2)));
                    kd.ShowWord();
            }
        }

        /// <summary>
        /// Writes VValue one character per cell, from startCol to Maxcol across up to Maxrow rows,
        /// starting at startrow. For example, "ABC" with startCol 3 and Maxcol 14 fills columns 3,
        /// 4 and 5 and then returns. Characters beyond Maxrow × (Maxcol − startCol + 1) are
        /// dropped.
        /// </summary>
        private void FillRecord(int Tabid,int startCol,int Maxcol,int startrow,int Maxrow,string VValue,bool vBlannk) 
        {
            int row = 0;
            int col = 0;
            int maxval = 0;
            int j = 0;
            string W23 = "";
            // With vBlannk true, an empty value becomes "N.A." and is spread like any other text.
            // Otherwise an empty value writes nothing.
            if(vBlannk)
                {
                    if(VValue == "")
                        VValue = "N.A.";
                }
            maxval = VValue.Length;

            // j counts characters used across all rows. After each full row, startrow advances and
            // writing resumes at startCol. The method returns as soon as j reaches the string
            // length.
            for(row = 1;row <= Maxrow;row++)
                {
                    for(col = startCol;col <= Maxcol;col++)
                        {
                            if(maxval != j)
                                {
                                    W23 = VValue.Substring(j,1);
                                    kd.TableText(Tabid,startrow,col,W23);
                                    j = j + 1;
                                }
                            else                            
                                return;                            

                        }
                        startrow = startrow + 1;
                }
        }

        /// <summary>
        /// Created once per ClsRpt405 instance and shared by Report405 and FillRecord.
        /// </summary>
        private KDKWord.KDKWord kd = new KDKWord.KDKWord();

        /// <summary>
        /// Returns "" when no contractor matches both the id and the client code number.
        /// </summary>
        private string FetchAddressTDS(double nid) 
        {
            DataSet dSet = new DataSet();
            clsDBConnection obcon = new clsDBConnection();

            dSet.Clear();
            string Add="";
            dSet.Merge(obcon.setDataSet("Select * from tblContractorMaster where ncodeNo= " + clsCommon.vCodeNo + " and nId =" + nid, "tblContractorMaster"));
            if (dSet.Tables["tblContractorMaster"].Rows.Count > 0) 
            {
                // Non-empty parts are joined with " ," in this fixed order. Empty parts are
                // skipped.
                if (dSet.Tables["tblContractorMaster"].Rows[0]["cBuildNo"].ToString() !="" )
                    Add = dSet.Tables["tblContractorMaster"].Rows[0]["cBuildNo"].ToString();
                    
                if (dSet.Tables["tblContractorMaster"].Rows[0]["cBuildName"].ToString() !="" )
                    Add=Add + " ," + dSet.Tables["tblContractorMaster"].Rows[0]["cBuildName"].ToString();
                
                if (dSet.Tables["tblContractorMaster"].Rows[0]["cArea"].ToString() !="" )
                    Add=Add + " ," + dSet.Tables["tblContractorMaster"].Rows[0]["cArea"].ToString();
                
                if (dSet.Tables["tblContractorMaster"].Rows[0]["cCity"].ToString() !="" )
                    Add=Add + " ," + dSet.Tables["tblContractorMaster"].Rows[0]["cCity"].ToString();
                
                if (dSet.Tables["tblContractorMaster"].Rows[0]["cPinCode"].ToString() !="" )
                    Add=Add + " ," + dSet.Tables["tblContractorMaster"].Rows[0]["cPinCode"].ToString();
                
                if (dSet.Tables["tblContractorMaster"].Rows[0]["cDistt"].ToString() !="" )
                    Add=Add + " ," + dSet.Tables["tblContractorMaster"].Rows[0]["cDistt"].ToString();
                
                if (dSet.Tables["tblContractorMaster"].Rows[0]["cState"].ToString() !="" )
                    Add=Add + " ," + dSet.Tables["tblContractorMaster"].Rows[0]["cState"].ToString();

                // When cBuildNo is empty, the string starts " ,". For " ,Tower ,Area1", this step
                // gives ",Tower ,Area1" and the next gives "Tower ,Area1".
                if (Add.Length > 1 && Add.Substring(1,1) == ",") 
                    Add = Add.Substring(1,Add.Length - 1);

                if (Add.Length > 0 && Add.Substring(0,1) == ",") 
                    Add = Add.Substring(1,Add.Length - 1);
                
                return Add;
            }
            else 
            {
                Add = "";
                return Add;
            }
        }
    }
}
