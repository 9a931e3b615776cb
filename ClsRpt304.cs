/*
 * Fills a Form 304 report template for the client and return currently selected in clsCommon, then
 * shows it. Report304 opens the template, writes client details, return dates and payment rows
 * into numbered tables and fields, and sets the place and date fields. It calls FetchAddress304,
 * which builds the address line from its own query on the same client. Every query is keyed by
 * clsCommon values (client code, financial year, period, return id), so these must be set before
 * Report304 runs. One DataSet is reused: it is cleared before each query, and each table is read
 * right after its merge.
 */
using System;
using System.Linq;
using System.Data;

using KDKWord;
using System.Windows.Forms;

namespace ValraNex
{
    class ClsRpt304
    {
        /// <summary>
        /// Shared by Report304 and FetchAddress304's caller; it holds the opened template through
        /// every fill call and is passed to the letter-head form at the end.
        /// </summary>
        KDKWord.KDKWord  kd = new KDKWord.KDKWord();

        public void  Report304()
        {

            DataSet ds = new DataSet();
            clsDBConnection  db = new clsDBConnection();
            double  nCheckDate=0;

            kd.SetReg(clsCommon.IsRegister.ToString() );
            
            // The template is resolved relative to the executable's folder, under a reports
            // subfolder.
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\Frm304.bravetix");

            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            ds.Clear();
            ds.Merge(db.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + ""  , "tblClientMaster"));

            // With no client row nothing is filled and the document is never shown; the method
            // simply returns.
            if (ds.Tables["tblClientMaster"].Rows.Count  > 0)
            {
                kd.TableText(100, 1, 2,  ds.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString() );

                kd.TableText(100, 2, 2, ds.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString() );

                // FetchAddress304 runs a second query for the same client instead of reusing this
                // row.
                kd.TableText(100, 3, 2,  FetchAddress304() );

                // City and PIN are joined with a bare comma, so an empty PIN still leaves a
                // trailing comma, e.g. "X,".
                kd.TableText(100, 4, 2, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString() + "," + ds.Tables["tblClientMaster"].Rows[0]["cPIN"].ToString() );

                kd.TableText(100, 5, 2, ds.Tables["tblClientMaster"].Rows[0]["cState"].ToString() );

                 kd.TableText(101, 1, 2,ds.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());

                 kd.TableText(104, 1, 2, ds.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());

                 kd.SetFieldText(107, ds.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());

                 // The same period start and end dates go into three separate field pairs.
                 kd.SetFieldText(102, clsCommon.StartDateWithSlash());
                 kd.SetFieldText(103, clsCommon.EndDateWithSlash());

                 kd.SetFieldText(109, clsCommon.StartDateWithSlash());
                 kd.SetFieldText(110, clsCommon.EndDateWithSlash());

                 kd.SetFieldText(115, clsCommon.StartDateWithSlash());
                 kd.SetFieldText(116, clsCommon.EndDateWithSlash());


                 // The option query only returns a value when a tblOption row has nDtPlace = 1; a
                 // null result becomes an empty string before conversion. When the option is off,
                 // the client's city is written as the place in all three place fields.
                 nCheckDate = Program.val(db.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");

                 if (nCheckDate == 0)
                 {
                     kd.SetFieldText(105, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString() + "");
                     kd.SetFieldText(112, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString() + "");
                     kd.SetFieldText(118, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString() + "");
                 }



                // Clear drops the client rows so the next merge leaves only return rows to read.
                ds.Clear();


                ds.Merge(db.setDataSet("Select * from tblForm304 where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblForm304"));

                // With no return row the return fields keep their template text, and the payment
                // section below still runs.
                if (ds.Tables["tblForm304"].Rows.Count > 0)
                {
                    kd.TableText(100, 8, 2, ds.Tables["tblForm304"].Rows[0]["cReturnFromDate"].ToString() + " - " + ds.Tables["tblForm304"].Rows[0]["cReturnToDate"].ToString());

                    kd.TableText(100, 9, 2, ds.Tables["tblForm304"].Rows[0]["cAssessmentDate"].ToString() + "");

                    kd.TableText(100, 10, 2, ds.Tables["tblForm304"].Rows[0]["cServiceDate"].ToString() + "");

                    kd.TableText(100, 11, 2, ds.Tables["tblForm304"].Rows[0]["nTaxPaid"].ToString() + "");

                    kd.TableText(100, 12, 2, ds.Tables["tblForm304"].Rows[0]["cFillingDate"].ToString() + "");

                    kd.SetFieldText(120, ds.Tables["tblForm304"].Rows[0]["cCancellationDate"].ToString() + "");

                    kd.SetFieldText(121, ds.Tables["tblForm304"].Rows[0]["cNote"].ToString() + "");
                }

                ds.Clear();

                ds.Merge(db.setDataSet("Select * from tblForm304PaymentDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " order by nid ", "tblForm304PaymentDtl"));

                // j is the table row being written; it starts at 2 so row 1 of table 103 is left
                // as in the template.
                int j = 2;
                double total = 0;

                if (ds.Tables["tblForm304PaymentDtl"].Rows.Count > 0)
                {
                    // Only the first payment's date goes into field 104.
                    kd.SetFieldText(104, ds.Tables["tblForm304PaymentDtl"].Rows[0]["cDateofPay"].ToString() + "");

                    for(int i=0;i< ds.Tables["tblForm304PaymentDtl"].Rows.Count;i++)
                    {
                        // For each payment the cursor is put in row j-1, column 5, and one row is
                        // added after it, so rows are inserted in order. With two payments, rows 2
                        // and 3 are inserted and filled, and j ends at 4.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(103).Cells.GetItem(j - 1, 5).Start;
                        kd.ctl.Tables.GetItem(103).Rows.Add(TXTextControl.TableAddPosition.After, 1);

                        kd.TableText(103, j, 1, Convert.ToString((i + 1)));

                        kd.TableText(103, j, 2, ds.Tables["tblForm304PaymentDtl"].Rows[i]["cBankName"].ToString());

                        kd.TableText(103, j, 3, ds.Tables["tblForm304PaymentDtl"].Rows[i]["cChallanno"].ToString() + "");

                        kd.TableText(103, j, 4, ds.Tables["tblForm304PaymentDtl"].Rows[i]["cDateofPay"].ToString() + "" );

                        kd.TableText(103, j, 5, ds.Tables["tblForm304PaymentDtl"].Rows[i]["nAmount"].ToString() + "");

                        // Amounts are summed as doubles from their text form; the total is written
                        // with Convert.ToString, so its format follows the current culture.
                        total += Convert.ToDouble(ds.Tables["tblForm304PaymentDtl"].Rows[i]["nAmount"].ToString());
                        j = j + 1;
                    }
                    // The Total goes into row j, the row that followed row 1 in the template, now
                    // pushed down by the inserted rows.
                    kd.TableText(103, j , 4, "Total");

                    kd.TableText(103, j, 5, Convert.ToString( total ));
                }

                

                 // The option is read again; when it is set, the user is asked for place and date,
                 // which override the city written earlier.
                 nCheckDate = Program.val(db.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");


                 if (nCheckDate == 1)
                 {
                     // ShowDialog blocks until the form closes; place and date are then read from
                     // clsCommon.cPlace and clsCommon.cDate.
                     FrmDatePlace FrmGetDate = new FrmDatePlace();
                     FrmGetDate.ShowDialog ();

                     kd.SetFieldText(105, clsCommon.cPlace .ToString ());
                     kd.SetFieldText(112, clsCommon.cPlace.ToString());
                     kd.SetFieldText(118, clsCommon.cPlace.ToString());

                     if (clsCommon.cDate != "")
                     {
                         // An empty cDate leaves the date fields as they were.
                         DateTime myDate = Convert.ToDateTime ( clsCommon.cDate );
                         // The entered date is written as dd/MM/yy with a two-digit year, while
                         // the other branch writes a four-digit year.
                         string strDate = myDate.Date.ToString("dd") + "/" + myDate.Date.ToString("MM") + "/" + myDate.Date.ToString("yy");

                         for (int jk = 0; jk < 6; jk++)
                         {
                             kd.SetFieldText(106, strDate.ToString());
                             kd.SetFieldText(113, strDate.ToString());
                             kd.SetFieldText(119, strDate.ToString());
                         }
                     }
                 }
                 else
                 {
                     // Without the prompt, today's date is used as dd/MM/yyyy, and the city stays
                     // as the place.
                     DateTime myDate = DateTime.Now;
                     string strDate = myDate.Date.ToString("dd") + "/" + myDate.Date.ToString("MM") + "/" + myDate.Date.ToString("yyyy");

                     if (strDate != "")
                     {
                         kd.SetFieldText(106, strDate.ToString());
                         kd.SetFieldText(113, strDate.ToString());
                         kd.SetFieldText(119, strDate.ToString());
                     }
                 }

                        // The letter-head form receives the filled document before it is shown.
                        FrmLetterHeadMaster Frm = new FrmLetterHeadMaster();
                 Frm.SetHeader(kd );

                 kd.ShowWord();
            }
        }
        /// <summary>
        /// Appends each non-empty address part in the order building number, building name, street,
        /// area and district, each preceded by " ,", then removes the leading separator. It returns
        /// an empty string when the client row is missing or every part is empty.
        /// </summary>
        private string FetchAddress304()
        {
            DataSet ds = new DataSet();
            clsDBConnection  db=new clsDBConnection ();
            ds.Clear();
           string strAdd="";

            ds.Merge(db.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + ""  , "tblClientMaster"));

            if (ds.Tables["tblClientMaster"].Rows.Count  > 0)
            {

                if (ds.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString() != "")
                {
                    strAdd = ds.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString();
                    
                }
                if (ds.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString() != "")
                {
                    strAdd = strAdd + " ," + ds.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString();
                    
                }
                if (ds.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString()  != "")
                {
                    strAdd = strAdd + " ," + ds.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString();
                    
                }
                if (ds.Tables["tblClientMaster"].Rows[0]["cArea"].ToString()  != "")
                {
                    strAdd = strAdd + " ," +  ds.Tables["tblClientMaster"].Rows[0]["cArea"].ToString() ;
                    
                }
                if ( ds.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString() != "")
                {
                    strAdd = strAdd + " ," + ds.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString();
                    
                }

                if (strAdd != "")
                {
                    // Handles an empty building number. With parts "A" and "B" the string is " ,A
                    // ,B". Its second character is a comma, so it becomes ",A ,B", and the next
                    // check removes that comma, giving "A ,B". A non-empty building number such as
                    // "12" gives "12 ,A", which neither check changes.
                    if (strAdd.Length > 1 && strAdd.Substring(1, 1) == ",")
                    {
                        strAdd = strAdd.Substring(1, strAdd.Length - 1);

                    }
                    if (strAdd.Substring(0, 1) == ",")
                    {
                        strAdd = strAdd.Substring(1, strAdd.Length - 1);

                    }
                }

                return strAdd;
            }
            else
            {
                strAdd = "";
                return strAdd;
            }

        }
    }
}
