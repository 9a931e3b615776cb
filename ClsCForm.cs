/*
 * Fills a copy of the Excel template "ExlFile\e_cform.xls" with one client's statutory-form data
 * and saves it under the name the caller gives. ECForm writes the client header and a list of
 * statutory forms to the second worksheet. FillForms_Details then fills worksheets 3 to 5 with
 * C/F-Form, H-Form and EI/EII-Form detail rows. Every query filters on shared values held in
 * clsCommon (vCodeNo, and for the details also nFyear, nPeriodID and nReturnId), so these must be
 * set before ECForm is called. The template's own macro runs only after all sheets are filled, and
 * then a copy of the workbook is saved.
 */
using System;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;


namespace ValraNex

{
    /// <summary>
    /// Holds no state of its own: it reads its inputs from clsCommon and the database, and writes
    /// its output to an Excel workbook.
    /// </summary>
    class ClsCForm
    {
          
        /// <summary>
        /// Starts a hidden Excel instance, fills the workbook, runs the template macro and saves a
        /// copy to vFileName; any exception closes Excel and is then rethrown to the caller.
        /// </summary>
        public void ECForm(string vFileName)
        {
            // Column offset added to several header and list columns, so with j = 1 a target such
            // as 8 + j lands in column 9.
            int j = 1;
            // The progress display stays up while the sheets are filled and is stopped just before
            // the template macro runs.
            clsProgress.startProgress();
            clsDBConnection obclsDBConnection = new clsDBConnection();
            DataSet dsCustomer = new DataSet();
            DateTime dDate;

            // ApplicationClass starts a new Excel process, so it has to be quit and released at
            // the end of both the success path and the failure path.
            Excel.Application oXL = new Excel.ApplicationClass();
            Excel.Workbook Owb = null;
            try
            {
            // Workbooks.Add with a file path builds a new, untitled workbook from the template, so
            // the template file on disk is never written to.
            Owb= oXL.Workbooks.Add(System.Windows.Forms.Application.StartupPath.ToString() + @"\ExlFile\e_cform.xls");
            Excel.Worksheet oSheet = new Excel.Worksheet();

            // Excel worksheet indexes start at 1, so index 2 is the second sheet of the template.
            oSheet = (Excel.Worksheet)Owb.Worksheets[2];

            // Excel stays hidden while cells are written and is made visible only after the macro
            // has run.
            oXL.Visible = false;


            // Reads the client master row for the current code number. Only the first returned row
            // is used for the header.
            dsCustomer.Merge(obclsDBConnection.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));

            // If no client row is found, the header cells keep whatever the template already
            // holds.
            if (dsCustomer.Tables["tblClientMaster"].Rows.Count > 0)
            {
                oSheet.Cells[3, 3] = dsCustomer.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString();
                // With j = 1, the email goes to row 3, column 9. The location and mobile number
                // below both go to column 7, on rows 4 and 5.
                oSheet.Cells[3, 8 + j] = dsCustomer.Tables["tblClientMaster"].Rows[0]["cEmail"].ToString();
                oSheet.Cells[4, 3] = dsCustomer.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString();
                oSheet.Cells[4, 6 + j] = dsCustomer.Tables["tblClientMaster"].Rows[0]["cLocationSales"].ToString();
                oSheet.Cells[5, 6 + j] = dsCustomer.Tables["tblClientMaster"].Rows[0]["cMobNo"].ToString();
            
            }
            // Clear empties the rows of every table in the DataSet but keeps the tables, so each
            // later Merge starts without the previous query's rows.
            dsCustomer.Clear();



            // Row 5, columns 11 and 12 take the values clsCommon.funFromTodate returns for "From"
            // and "To".
            oSheet.Cells[5, 11] = clsCommon.funFromTodate("From");
            oSheet.Cells[5, 12] = clsCommon.funFromTodate("To");



            // Only the first application row's CDate is written, as text, to row 5, column 3.
            dsCustomer.Merge(obclsDBConnection.setDataSet("Select * from tblApplication where ncodeNo= " + clsCommon.vCodeNo + " ", "tblApplication"));

            if (dsCustomer.Tables["tblApplication"].Rows.Count > 0)
            {
                oSheet.Cells[5, 3] = dsCustomer.Tables["tblApplication"].Rows[0]["CDate"].ToString();
            }
            dsCustomer.Clear();



            // The left join keeps every statutory-form row even when no dealer matches, and then
            // the dealer columns come back empty. Val turns the stored dealer text into a number
            // so it can be compared with nRecID. The backtick aliases become the column names read
            // in the loop below.
            dsCustomer.Merge(obclsDBConnection.setDataSet("select A.CFormType as `Form type`,B.cName as `Name of dealer`,B.cTIN as`Tin no/RC no`,B.cCST as `CST`, A.cDesc as `Description of goods`,A.CDate as `Date of transaction`, A.cPeriodTo as `Period To`,A.nTotalTrans as `Total no of transaction`, A.nValue as `Transaction Value Encl Tax`, A.cMobileno as `Mobile No`, A.cEmail as `Email`,B.cState as `cState`  from TblStatutoryForm AS `A` " +
                                                            "Left Join tblCustomer1 as `B` ON  Val(A.CNameDealer) = B.nRecID  Where A.nCodeNo=" + clsCommon.vCodeNo + " ", "TblStatutoryForm"));

            // Row i goes to sheet row 8 + i, so the first form lands on row 8.
            for (int i = 0; i < dsCustomer.Tables["TblStatutoryForm"].Rows.Count; i++)
            {
                string vFormType;
                // The loop stops once i reaches 51, so at most 51 forms are written, at i = 0 to
                // 50, on sheet rows 8 to 58.
                if (i > 50)
                {
                    break;
                }

                vFormType = "E-I FORM";
                // The form type is upper-cased first, so any case of "e-i form" or "e-ii form"
                // matches below. Any other type is written as its upper-cased text.
                vFormType = dsCustomer.Tables["TblStatutoryForm"].Rows[i]["Form type"].ToString().ToUpper();
                if (vFormType == "E-I FORM")
                {
                    vFormType = "EI-FORM";
                }

                else if (vFormType == "E-II FORM")
                {
                    vFormType = "EII-FORM";

                }

                oSheet.Cells[8 + i, 1] = vFormType;



                oSheet.Cells[8 + i,  2] = dsCustomer.Tables["TblStatutoryForm"].Rows[i]["Name of dealer"].ToString();
                oSheet.Cells[8 + i, 3] = dsCustomer.Tables["TblStatutoryForm"].Rows[i]["Tin no/RC no"].ToString();
                // Upper-case state names get a numeric prefix from StatewithCode; any name it does
                // not know is written as stored.
                string vState = StatewithCode(dsCustomer.Tables["TblStatutoryForm"].Rows[i]["cState"].ToString());
                // With j = 1, the list columns are: type 1, dealer 2, TIN 3, state 4, CST 5,
                // transaction date 6, period 7, count 8, value 9, email 11 and mobile 12. Column
                // 10 is not written.
                oSheet.Cells[8 + i, 3 + j] = vState;



                oSheet.Cells[8 + i, 4 + j] = dsCustomer.Tables["TblStatutoryForm"].Rows[i]["CST"].ToString();





                // A DBNull value gives an empty string, so missing dates leave the cell blank. A
                // non-empty value is parsed with Convert.ToDateTime under the current culture and
                // throws if it cannot be read as a date.
                if (dsCustomer.Tables["TblStatutoryForm"].Rows[i]["Date of transaction"].ToString() != "")
                {
                    dDate = Convert.ToDateTime(dsCustomer.Tables["TblStatutoryForm"].Rows[i]["Date of transaction"].ToString());
                    // Written as text in day/month/two-digit-year form.
                    oSheet.Cells[8 + i, 5 + j] = dDate.ToString("dd/MM/yy");

                }

                if (dsCustomer.Tables["TblStatutoryForm"].Rows[i]["Period To"].ToString() != "")
                {
                    dDate = Convert.ToDateTime(dsCustomer.Tables["TblStatutoryForm"].Rows[i]["Period To"].ToString());
                    oSheet.Cells[8 + i, 6 + j] = dDate.ToString("dd/MM/yy");
                }




                oSheet.Cells[8 + i, 7 + j] = dsCustomer.Tables["TblStatutoryForm"].Rows[i]["Total no of transaction"].ToString();
                oSheet.Cells[8 + i, 8 + j] = dsCustomer.Tables["TblStatutoryForm"].Rows[i]["Transaction Value Encl Tax"].ToString();

                // The email is lower-cased; the mobile number is written as stored.
                oSheet.Cells[8 + i, 10 + j] = dsCustomer.Tables["TblStatutoryForm"].Rows[i]["Email"].ToString().ToLower();
                oSheet.Cells[8 + i, 11 + j] = dsCustomer.Tables["TblStatutoryForm"].Rows[i]["Mobile No"].ToString();

            }



            // The detail sheets are filled before the macro runs, so the macro sees the complete
            // workbook.
            FillForms_Details(Owb, oSheet, obclsDBConnection);
            // Resets the shared application id to "0" once the export data has been written.
            clsCommon.nAppId = "0";
            clsProgress.stopProgress();

            // Runs the macro "SOR.CommandButton1_Click" stored in the template, so the template
            // must contain it or this call throws.
            oXL.Run("SOR.CommandButton1_Click()");
            oXL.Visible = true;

            // SaveCopyAs writes the filled workbook to vFileName without changing the open
            // workbook's own name. Close(false) then discards it without asking to save.
            Owb.SaveCopyAs(vFileName);
            Owb.Close(false, vFileName, Type.Missing);
            Owb = null;
            oXL.Workbooks.Close();

            oSheet = null;
            oXL.Quit();
            oXL = null;

            clsCommon.DisposeExcelInstance(oXL, Owb);
            }
            catch
            {
                // A failure closes the workbook and Excel before the error is passed on.
                clsCommon.DisposeExcelInstance(oXL, Owb);
                // A bare throw passes the original exception on with its stack trace unchanged.
                throw;
            }


        }
  


        /// <summary>
        /// Fills worksheets 3, 4 and 5 with the form-detail rows for the current code number,
        /// financial year, period and return id. Each group of forms is read by its own query into
        /// the same DataSet.
        /// </summary>
        private void FillForms_Details(Excel.Workbook Owb, Excel.Worksheet oSheet, clsDBConnection obcon)
        {
            DataSet dsCustomer = new DataSet();




            // The sheet passed in is replaced here, so C-Form and F-Form rows always go to the
            // third sheet, whatever the caller passes.
            oSheet = (Excel.Worksheet)Owb.Worksheets[3];



          
            DateTime dDate;
            // C-Form and F-Form rows share one sheet. The four clsCommon values are joined
            // straight into the SQL text.
            dsCustomer.Merge(obcon.setDataSet("Select * from tblFormDetails where cFormType in ('C-Form','F-Form') and nCodeNo = " + clsCommon.vCodeNo +
                                                    " and nFinYear = " + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "", "tblFormDetails"));
            // With no matching rows the sheet is left as the template has it. Unlike the statutory
            // list, these loops have no row limit.
            if (dsCustomer.Tables["tblFormDetails"].Rows.Count > 0)
            {
                for (int i = 0; i < dsCustomer.Tables["tblFormDetails"].Rows.Count; i++)
                {
                    // Data starts on row 5, and column 1 holds a serial number counting from 1.
                    // For example, i = 0 writes serial 1 on row 5, and i = 2 writes serial 3 on
                    // row 7.
                    oSheet.Cells[i + 5, 1] = i + 1;
                    oSheet.Cells[i + 5, 2] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cFormType"].ToString().ToUpper();

                    oSheet.Cells[i + 5, 3] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cTin"].ToString();

                    // Empty or null dates leave their cell blank; other values are parsed and
                    // written as day/month/two-digit-year text.
                    if (dsCustomer.Tables["tblFormDetails"].Rows[i]["cPeriodFrom"].ToString() != "")
                    {
                        dDate = Convert.ToDateTime(dsCustomer.Tables["tblFormDetails"].Rows[i]["cPeriodFrom"].ToString());
                        oSheet.Cells[i + 5, 4] = dDate.ToString("dd/MM/yy");
                    }

                    if (dsCustomer.Tables["tblFormDetails"].Rows[i]["cPeriodTO"].ToString() != "")
                    {
                        dDate = Convert.ToDateTime(dsCustomer.Tables["tblFormDetails"].Rows[i]["cPeriodTO"].ToString());
                        oSheet.Cells[i + 5, 5] = dDate.ToString("dd/MM/yy");
                    }

                    oSheet.Cells[i + 5, 6] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cInvoiceNo"].ToString();

                    if (dsCustomer.Tables["tblFormDetails"].Rows[i]["cInvoiceDate"].ToString() != "")
                    {
                        dDate = Convert.ToDateTime(dsCustomer.Tables["tblFormDetails"].Rows[i]["cInvoiceDate"].ToString());
                        oSheet.Cells[i + 5, 7] = dDate.ToString("dd/MM/yy");
                    }

                    oSheet.Cells[i + 5, 8] = dsCustomer.Tables["tblFormDetails"].Rows[i]["nNet"].ToString();
                    oSheet.Cells[i + 5, 9] = dsCustomer.Tables["tblFormDetails"].Rows[i]["nTaxAmount"].ToString();
                    oSheet.Cells[i + 5, 10] = dsCustomer.Tables["tblFormDetails"].Rows[i]["nGrossValue"].ToString();
                    oSheet.Cells[i + 5, 11] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cDescription"].ToString();
                    oSheet.Cells[i + 5, 12] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cQty"].ToString();
                    oSheet.Cells[i + 5, 13] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cPurpose"].ToString();
                    // On this sheet column 13 holds the purpose and column 14 the remark.
                    oSheet.Cells[i + 5, 14] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cRemark"].ToString();
                }
            }
            // The next query merges into a table with the same name. Without this Clear, the C/F
            // rows would still be in the table and would be written again on the H-Form sheet.
            dsCustomer.Clear();



            dsCustomer.Merge(obcon.setDataSet("Select * from tblFormDetails where cFormType='H-Form' and nCodeNo = " + clsCommon.vCodeNo +
                                                   " and nFinYear = " + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "", "tblFormDetails"));
            if (dsCustomer.Tables["tblFormDetails"].Rows.Count > 0)
            {
                // The fourth sheet is selected only when H-Form rows exist; otherwise oSheet still
                // points to the third sheet, but nothing is written to it.
                oSheet = (Excel.Worksheet)Owb.Worksheets[4];
                for (int i = 0; i < dsCustomer.Tables["tblFormDetails"].Rows.Count; i++)
                {
                    oSheet.Cells[i + 5, 1] = i + 1;
                    oSheet.Cells[i + 5, 2] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cFormType"].ToString().ToUpper();

                    oSheet.Cells[i + 5, 3] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cTin"].ToString();

                    if (dsCustomer.Tables["tblFormDetails"].Rows[i]["cPeriodFrom"].ToString() != "")
                    {
                        dDate = Convert.ToDateTime(dsCustomer.Tables["tblFormDetails"].Rows[i]["cPeriodFrom"].ToString());
                        oSheet.Cells[i + 5, 4] = dDate.ToString("dd/MM/yy");
                    }

                    if (dsCustomer.Tables["tblFormDetails"].Rows[i]["cPeriodTO"].ToString() != "")
                    {
                        dDate = Convert.ToDateTime(dsCustomer.Tables["tblFormDetails"].Rows[i]["cPeriodTO"].ToString());
                        oSheet.Cells[i + 5, 5] = dDate.ToString("dd/MM/yy");
                    }

                    oSheet.Cells[i + 5, 6] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cInvoiceNo"].ToString();

                    if (dsCustomer.Tables["tblFormDetails"].Rows[i]["cInvoiceDate"].ToString() != "")
                    {
                        dDate = Convert.ToDateTime(dsCustomer.Tables["tblFormDetails"].Rows[i]["cInvoiceDate"].ToString());
                        oSheet.Cells[i + 5, 7] = dDate.ToString("dd/MM/yy");
                    }

                    oSheet.Cells[i + 5, 8] = dsCustomer.Tables["tblFormDetails"].Rows[i]["nNet"].ToString();
                    oSheet.Cells[i + 5, 9] = dsCustomer.Tables["tblFormDetails"].Rows[i]["nTaxAmount"].ToString();
                    oSheet.Cells[i + 5, 10] = dsCustomer.Tables["tblFormDetails"].Rows[i]["nGrossValue"].ToString();
                    oSheet.Cells[i + 5, 11] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cDescription"].ToString();
                    oSheet.Cells[i + 5, 12] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cQty"].ToString();


                    // Column 13 joins the purchase-order number and its date with a space, such as
                    // the number followed by the formatted date. When the date is empty, only the
                    // number is written.
                    if (dsCustomer.Tables["tblFormDetails"].Rows[i]["cPurOrderDate"].ToString() != "")
                    {
                        dDate = Convert.ToDateTime(dsCustomer.Tables["tblFormDetails"].Rows[i]["cPurOrderDate"].ToString());
                        oSheet.Cells[i + 5, 13] =
                            dsCustomer.Tables["tblFormDetails"].Rows[i]["cPurchaseOrderNo"].ToString() + " " + dDate.ToString("dd/MM/yy");

                    }
                    else
                    {
                        oSheet.Cells[i + 5, 13] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cPurchaseOrderNo"].ToString();
                    }

                    // Column 14 follows the same rule for the purchase-agreement number and its
                    // date.
                    if (dsCustomer.Tables["tblFormDetails"].Rows[i]["cPurchaseAgriDate"].ToString() != "")
                    {
                        dDate = Convert.ToDateTime(dsCustomer.Tables["tblFormDetails"].Rows[i]["cPurchaseAgriDate"].ToString());
                        oSheet.Cells[i + 5, 14] =
                            dsCustomer.Tables["tblFormDetails"].Rows[i]["cPurchaseAgrimentNo"].ToString() + " " + dDate.ToString("dd/MM/yy");

                    }
                    else
                    {
                        oSheet.Cells[i + 5, 14] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cPurchaseAgrimentNo"].ToString();
                    }


                    // Columns 15 to 17 hold the carrier name, the consignment and the consignment
                    // date, and column 18 holds the remark.
                    oSheet.Cells[i + 5, 15] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cCareerName"].ToString();
                    oSheet.Cells[i + 5, 16] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cConsignment"].ToString();

                    if (dsCustomer.Tables["tblFormDetails"].Rows[i]["cConsignmentDate"].ToString() != "")
                    {
                        dDate = Convert.ToDateTime(dsCustomer.Tables["tblFormDetails"].Rows[i]["cConsignmentDate"].ToString());
                        oSheet.Cells[i + 5, 17] = dDate.ToString("dd/MM/yy");
                    }

                    oSheet.Cells[i + 5, 18] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cRemark"].ToString();

                }
            }
            // Cleared for the same reason as before, so the EI/EII query below starts with an
            // empty table.
            dsCustomer.Clear();





            dsCustomer.Merge(obcon.setDataSet("Select * from tblFormDetails where cFormType in ('EI-Form','EII-Form') and nCodeNo = " + clsCommon.vCodeNo +
                                                " and nFinYear = " + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "", "tblFormDetails"));
            if (dsCustomer.Tables["tblFormDetails"].Rows.Count > 0)
            {
                // EI-Form and EII-Form rows go to the fifth sheet, chosen only when the query
                // returns rows.
                oSheet = (Excel.Worksheet)Owb.Worksheets[5];
                for (int i = 0; i < dsCustomer.Tables["tblFormDetails"].Rows.Count; i++)
                {

                    oSheet.Cells[i + 5, 1] = i + 1;
                    oSheet.Cells[i + 5, 2] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cFormType"].ToString().ToUpper();


                    oSheet.Cells[i + 5, 3] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cTin"].ToString();

                    if (dsCustomer.Tables["tblFormDetails"].Rows[i]["cPeriodFrom"].ToString() != "")
                    {
                        dDate = Convert.ToDateTime(dsCustomer.Tables["tblFormDetails"].Rows[i]["cPeriodFrom"].ToString());
                        oSheet.Cells[i + 5, 4] = dDate.ToString("dd/MM/yy");
                    }

                    if (dsCustomer.Tables["tblFormDetails"].Rows[i]["cPeriodTO"].ToString() != "")
                    {
                        dDate = Convert.ToDateTime(dsCustomer.Tables["tblFormDetails"].Rows[i]["cPeriodTO"].ToString());
                        oSheet.Cells[i + 5, 5] = dDate.ToString("dd/MM/yy");
                    }


                    oSheet.Cells[i + 5, 6] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cInvoiceNo"].ToString();

                    if (dsCustomer.Tables["tblFormDetails"].Rows[i]["cInvoiceDate"].ToString() != "")
                    {
                        dDate = Convert.ToDateTime(dsCustomer.Tables["tblFormDetails"].Rows[i]["cInvoiceDate"].ToString());
                        oSheet.Cells[i + 5, 7] = dDate.ToString("dd/MM/yy");
                    }

                    oSheet.Cells[i + 5, 8] = dsCustomer.Tables["tblFormDetails"].Rows[i]["nNet"].ToString();
                    oSheet.Cells[i + 5, 9] = dsCustomer.Tables["tblFormDetails"].Rows[i]["nTaxAmount"].ToString();
                    oSheet.Cells[i + 5, 10] = dsCustomer.Tables["tblFormDetails"].Rows[i]["nGrossValue"].ToString();
                    oSheet.Cells[i + 5, 11] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cDescription"].ToString();
                    oSheet.Cells[i + 5, 12] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cQty"].ToString();
                    oSheet.Cells[i + 5, 13] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cPurpose"].ToString();
                    // On this sheet column 14 holds the form number and the remark moves to column
                    // 15.
                    oSheet.Cells[i + 5, 14] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cFormno"].ToString();
                    oSheet.Cells[i + 5, 15] = dsCustomer.Tables["tblFormDetails"].Rows[i]["cRemark"].ToString();
                }
            }
            dsCustomer.Clear();

        }
        /// <summary>
        /// Maps an upper-case state name to a label made of a two-digit prefix, a hyphen and the
        /// name. The match is exact and case-sensitive, so "MAHARASHTRA" becomes "27-Maharashtra",
        /// while "Maharashtra" or any unlisted spelling falls through the switch. A key such as
        /// "ANDRA PRADESH" matches only that exact spelling.
        /// </summary>
        private string StatewithCode(string state)
        {
            switch (state)
            {
                case "MAHARASHTRA":
                    state = "27-Maharashtra";
                    break;
                case "RAJASTHAN":
                    state = "08-Rajasthan";
                    break;
                case "JAMMU AND KASHMIR":
                    state = "01-Jammu and Kashmir";
                    break;
                case "GUJARAT":
                    state = "24-Gujarat";
                    break;
                case "PUNJAB":
                    state = "03-Punjab";
                    break;
                case "HARYANA":
                    state = "06-Haryana";
                    break;
                case "DELHI":
                    state = "07-Delhi";
                    break;
                case "UTTAR PRADESH":
                    state = "09-Uttar Pradesh";
                    break;
                case "BIHAR":
                    state = "10-Bihar";
                    break;
                case "GOA":
                    state = "30-Goa";
                    break;
                case "HIMACHAL PRADESH":
                    state = "02-Himachal Pradesh";
                    break;
                case "CHANDIGARH":
                    state = "04-Chandigarh";
                    break;
                case "UTTARANCHAL":
                    state = "05-Uttaranchal";
                    break;
                case "SIKKIM":
                    state = "11-Sikkim";
                    break;
                case "ARUNACHAL PRADESH":
                    state = "12-Arunachal Pradesh";
                    break;
                case "NAGALAND":
                    state = "13-Nagaland";
                    break;
                case "MANIPUR":
                    state = "14-Manipur";
                    break;
                case "MIZORAM":
                    state = "15-Mizoram";
                    break;
                case "TRIPURA":
                    state = "16-Tripura";
                    break;
                case "MEGHALAYA":
                    state = "17-Meghalaya";
                    break;
                case "ASSAM":
                    state = "18-Assam";
                    break;
                case "WEST BENGAL":
                    state = "19-West Bengal";
                    break;
                case "JHARKHAND":
                    state = "20-Jharkhand";
                    break;
                case "ORISSA":
                    state = "21-Orissa";
                    break;
                case "CHATTISGARH":
                    state = "22-Chattisgarh";
                    break;
                case "MADHYA PRADESH":
                    state = "23-Madhya Pradesh";
                    break;
                case "DAMAN AND DIU":
                    state = "25-Daman and Diu";
                    break;
                case "DADRA AND NAGAR HAVELI":
                    state = "26-Dadra and Nagar Haveli";
                    break;
                case "ANDRA PRADESH":
                    state = "28-Andhra Pradesh";
                    break;
                case "KARNATAKA":
                    state = "29-Karnataka";
                    break;
                case "LAKSHADWEEP":
                    state = "31-Lakshadweep Islands";
                    break;
                case "KERALA":
                    state = "32-Kerala";
                    break;
                case "TAMILNADU":
                    state = "33-Tamil Nadu";
                    break;
                case "PONDICHERRY":
                    state = "34-Pondicherry";
                    break;
                case "ANDMAN AND NICOBAR":
                    state = "35-Andaman and Nicobar Islands";
                    break;


            }
            // For an unmatched name, the input string comes back unchanged, including an empty
            // string.
            return state;
        }


    }
}
