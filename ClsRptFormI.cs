/*
 * Fills a report template with one client's details and then displays it. ReportFormI reads the
 * client row for clsCommon.vCodeNo. It writes name, address, TIN and mark cells into numbered
 * tables and fields of the template, and adds one table row per Maharashtra place. It then sets
 * the date and signatory fields, applies the letter header and shows the document. When no client
 * row matches, only the header and display steps run.
 */
using System;
using System.Windows.Forms;
using System.Data;
namespace ValraNex
{
    class ClsRptFormI
    {
        /// <summary>
        /// Every step works on the one template object opened here, so the table and field numbers
        /// used below refer to the layout of Form1.BRAVETIX.
        /// </summary>
        public void ReportFormI()
        {
            DataSet dtClient = new DataSet();
            DataSet dtCommon1 = new DataSet();        
            int i = 0;
            double nVal =0;
            clsDBConnection dbIntegrity = new clsDBConnection();          
            clsCommon objCommon = new clsCommon();
            GALNELIOWord.GALNELIOWord objBravetix = new GALNELIOWord.GALNELIOWord();
            objBravetix.SetReg(clsCommon.IsRegister.ToString());
            // The template path is built from the application startup folder, so the Reports
            // folder must sit beside the executable.
            objBravetix.FileOpen(Application.StartupPath.ToString() + "\\Reports\\Form1.BRAVETIX");
            objBravetix.SetCaption("MVAT", Program.MdiObj.Icon);
            //To set the banner

            FrmLetterHeadMaster frmLetter;
            // The query is built by joining clsCommon.vCodeNo into the SQL text, and only the
            // first returned row is used afterwards.
            dtClient.Merge(dbIntegrity.setDataSet("Select * from tblClientMaster where ncodeNo= "+clsCommon.vCodeNo,"tblClientMaster"));
            // This guard keeps Rows[0] from throwing when the client code matches no row.
            if (dtClient.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // As in the place loop below, where the second argument is the row index j - 1,
                // TableText takes a table number, a row, a column and the text.
                objBravetix.TableText(100, 1, 2, dtClient.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                objBravetix.TableText(101, 2,2, dtClient.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString());
                objBravetix.TableText(107, 1, 2, dtClient.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                objBravetix.TableText(107, 1, 4, dtClient.Tables["tblClientMaster"].Rows[0]["cPIN"].ToString());
                objBravetix.TableText(107, 2, 4, dtClient.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString());

                objBravetix.SetFieldText(106, dtClient.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                objBravetix.SetFieldText(107, objCommon.FetchAddress(true));

                // Row 2 of table 102 gets an "a" in a column picked by designation: Proprietor 1,
                // Partner 2, Principal Officer 3, Manager 5, Director 6. The comparison is exact,
                // so any other spelling or value marks nothing.
                if (dtClient.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Proprietor")
                {
                    objBravetix.TableText(102, 2, 1,"a");
                }
                else
                    if (dtClient.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Partner")
                {
                    objBravetix.TableText(102, 2, 2, "a");
                }
                else if (dtClient.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Principal Officer")
                {
                    objBravetix.TableText(102, 2, 3, "a"); 
                }
                else if (dtClient.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Manager")
                {
                    objBravetix.TableText(102, 2, 5, "a"); 
                }
                else if (dtClient.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() == "Director")
                {
                    objBravetix.TableText(102, 2, 6, "a"); 
                }



                // Row 2 of table 103 is marked the same way by business status. Private Limited
                // and Public Limited share column 3, Cooperative Society is column 5 and AOP is
                // column 7.
                if (dtClient.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Proprietorship")
                {
                    objBravetix.TableText(103, 2, 1, "a");
                }
                else
                    if (dtClient.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Partnership Firm")
                {
                    objBravetix.TableText(103, 2, 2, "a");
                }
                else if (dtClient.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Private Limited" || dtClient.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Public Limited")
                {
                    objBravetix.TableText(103, 2, 3, "a");
                }
                else if (dtClient.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "Cooperative Society")
                {
                    objBravetix.TableText(103, 2, 5, "a");
                }
                else if (dtClient.Tables["tblClientMaster"].Rows[0]["cStatus"].ToString() == "AOP")
                {
                    objBravetix.TableText(103, 2, 7, "a");
                }


                // The same TIN value is written into column 3 of both rows 1 and 2 of table 105.
                objBravetix.TableText(105, 1, 3, dtClient.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                objBravetix.TableText(105, 2, 3, dtClient.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                dtCommon1.Clear();
                string strAddr="";
                // j is one more than the table 104 row being filled, so the first place goes into
                // row 2.
                int j=3;
                dtCommon1.Clear();
                // Ucase makes the state match ignore case, so any capitalisation of MAHARASHTRA is
                // accepted.
                dtCommon1.Merge(dbIntegrity.setDataSet("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo+" and Ucase(cState) = 'MAHARASHTRA' ", "tblGeneralInfoPlace"));
                if (dtCommon1.Tables["tblGeneralInfoPlace"].Rows.Count > 0)
                {
                    for (i = 0; i < dtCommon1.Tables["tblGeneralInfoPlace"].Rows.Count; i++)
                    {
                        strAddr = "";
                        // Add additional rows to the table
                        objBravetix.ctl.Selection.Start = objBravetix.ctl.Tables.GetItem(104).Cells.GetItem(j-1, 2).Start;
                        objBravetix.ctl.Tables.GetItem(104).Rows.Add(TXTextControl.TableAddPosition.After, 1);

                        // Empty fields are skipped. The name gets a leading space and later parts
                        // a leading " ,", so a name "Shop" and city "Pune" give " Shop ,Pune"
                        // before the newline.
                        if (dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cName"].ToString() != "")
                        {
                            strAddr = strAddr + " " + dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cName"].ToString();
                        }
                        if (dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cBName"].ToString() != "")
                        {
                            strAddr = strAddr + " ," + dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cBName"].ToString();
                        }
                        if (dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cArea"].ToString() != "")
                        {
                            strAddr = strAddr + " ," + dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cArea"].ToString();
                        }
                        if (dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cStreet"].ToString() != "")
                        {
                            strAddr = strAddr + " ," + dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cStreet"].ToString();
                        }
                        if (dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cVillage"].ToString() != "")
                        {
                            strAddr = strAddr + " ," + dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cVillage"].ToString();
                        }
                        if (dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cCity"].ToString() != "")
                        {
                            strAddr = strAddr + " ," + dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cCity"].ToString();
                        }
                        if (dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cDistrict"].ToString() != "")
                        {
                            strAddr = strAddr + " ," + dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cDistrict"].ToString();
                        }
                        if (dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cPIN"].ToString() != "")
                        {
                            strAddr = strAddr + " ," + dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cPIN"].ToString();
                        }
                        strAddr += "\n";
                        // Column 1 holds the serial number i + 1, column 2 the place name alone,
                        // and column 3 the joined address.
                        objBravetix.TableText(104, j - 1, 1, Convert.ToString(i + 1));
                        objBravetix.TableText(104,j - 1, 2, dtCommon1.Tables["tblGeneralInfoPlace"].Rows[i]["cName"].ToString());
                        objBravetix.TableText(104,j - 1, 3, strAddr);

                        j++;
                    }
                }

                  // A missing option row gives null, which is turned into an empty string before
                  // Program.val. nVal is 1 only when a row with nDtPlace = 1 exists.
                  nVal = Program.val(dbIntegrity.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                 if (nVal == 1)
                 {
                     FrmDatePlace formDatePlace = new FrmDatePlace();
                     formDatePlace.ShowDialog();
                     // If the dialog leaves clsCommon.cDate empty, field 103 is left as it is in
                     // the template.
                     if (clsCommon.cDate != "")
                     {
                         DateTime dtsel = Convert.ToDateTime(clsCommon.cDate);
                         // The chosen date is written as a two-digit day, two-digit month and
                         // four-digit year joined by slashes.
                         string strDate = dtsel.Date.ToString("dd") + "/" + dtsel.Date.ToString("MM") + "/" + dtsel.Date.ToString("yyyy");
                         objBravetix.SetFieldText(103,strDate.ToString());
                     }
                 }
                 else
                     objBravetix.SetFieldText(103,clsCommon.CurrentDate());
                 // The signatory field shows the authorised name followed by the designation in
                 // brackets, for example "Name(Partner)".
                 objBravetix.SetFieldText(104, dtClient.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString() + "(" + dtClient.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() + ")");

              }
            // The header is applied whether or not a client row was found.
            frmLetter = new FrmLetterHeadMaster();
            frmLetter.SetHeader(objBravetix);
            objBravetix.ShowWord();           

          
        }       
    }
}
