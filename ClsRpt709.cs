/*
 * Fills numbered fields of the report 709 template through the KDKWord object and then shows the
 * document. Report709 reads the client master, then the chosen tblDetail709 record, then the
 * consultant firm and the member it points to. Each lookup only runs when the previous one found a
 * row. The place and date come either from stored client data and the current date or from a
 * dialog, depending on an option row. The letterhead is applied last, just before the document is
 * shown.
 */
using System;
using KDKWord;
using System.Windows.Forms;
using System.Data;

using System.Drawing;
using System.Data.SqlClient;

namespace ValraNex
{
    class ClsRpt709
    {
        /// <summary>
        /// This is the template handle. FileOpen must run before any SetFieldText call, and
        /// ShowWord ends its use in Report709.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// dSet is cleared and reused, first for the client master and then for the detail record.
        /// dset1 holds the firm lookup and dset2 the member lookup.
        /// </summary>
        System.Data.DataSet dSet = new System.Data.DataSet();
        System.Data.DataSet dset1 = new System.Data.DataSet();
        System.Data.DataSet dset2 = new System.Data.DataSet();
        clsDBConnection obcon = new clsDBConnection();
        ClsCalc ClsSalePur = new ClsCalc();
        ClsVAT Classvat = new ClsVAT();
        ClsCST ObCST = new ClsCST();
        clsCommon obCommon = new clsCommon();
        DataView dview = new DataView();
        /// <summary>
        /// dt and date are only set when the place and date dialog returns a date.
        /// </summary>
        DateTime dt = new DateTime();
        double nDtPlace = 0;
        String date = "";  
        
        /// <summary>
        /// Firmid, Auditorid and Id pick the tblDetail709 record. The client comes from
        /// clsCommon.vCodeNo, which every query also filters on.
        /// </summary>
        public void Report709(int Firmid,int Auditorid, int Id)
        {

            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\Report-709.bravetix");

            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            dSet.Clear();

            // Every field read below uses Rows[0], so only the first client row with this code
            // number is used.
            dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
          
            
                // With no client row no field is filled, but the letterhead and ShowWord below
                // still run on the bare template.
                if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
                {
                    kd.SetFieldText(101, obCommon.FetchAddress(true)); 
                    kd.SetFieldText(102, dSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                    kd.SetFieldText(114, dSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
                    kd.SetFieldText(103, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                    kd.SetFieldText(104, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                    kd.SetFieldText(111, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                    kd.SetFieldText(105, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                    kd.SetFieldText(113, dSet.Tables["tblClientMaster"].Rows[0]["cDateReg"].ToString());
                    // The query only matches rows whose nDTPlace is 1, so the value is 1 when such
                    // a row exists. Any other result lets the client's city fill field 116 here.
                    nDtPlace = Program.val(obcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") + "");
                    if (nDtPlace == 0)
                    {
                        kd.SetFieldText(116, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
                    }
                    kd.SetFieldText(118, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
                    // Fields 128 to 134 are always written as empty text.
                    kd.SetFieldText(128, "");
                    kd.SetFieldText(129, "");
                    kd.SetFieldText(130, "");
                    kd.SetFieldText(131, "");
                    kd.SetFieldText(132, "");
                    kd.SetFieldText(133, "");
                    kd.SetFieldText(134, "");


                    // The table must be cleared before the merge because dSet still holds the
                    // client master result.
                    dSet.Clear(); dSet.Merge(obcon.setDataSet("Select * from tblDetail709 where ncodeNo= " + clsCommon.vCodeNo + " and nFirmID = " + Firmid + " and nAuditorID = " + Auditorid + "  and nID = " + Id + "", "tblDetail709"));


                    if (dSet.Tables["tblDetail709"].Rows.Count > 0)
                    {
                        kd.SetFieldText(108, dSet.Tables["tblDetail709"].Rows[0]["cDesignation"].ToString());
                        kd.SetFieldText(109, dSet.Tables["tblDetail709"].Rows[0]["cDescribe"].ToString());
                        kd.SetFieldText(110, dSet.Tables["tblDetail709"].Rows[0]["cDesignation"].ToString());
                        // This join does not filter on nID, so the firm details come from the
                        // first tblDetail709 row for this firm and auditor.
                        dset1.Merge(obcon.setDataSet("Select a.nID as `id` ,b.cFirmName as `FirmName`, nAuditorID,cDescribe, cDesignation , b.cCity as `City` , b.cStatus as `Status` , b.nID as `ncid`, b.cPStatus from tblDetail709 as a , tblConsultant as b where a.nCodeNo =" + clsCommon.vCodeNo + " and a.nFirmID=b.nID and  nFirmID = " + Firmid + " and nAuditorID = " + Auditorid + "", "tblDetail709"));

                        if (dset1.Tables["tblDetail709"].Rows.Count > 0)
                        {
                            kd.SetFieldText(124, dset1.Tables["tblDetail709"].Rows[0]["City"].ToString());
                            kd.SetFieldText(126, dset1.Tables["tblDetail709"].Rows[0]["Status"].ToString());
                            kd.SetFieldText(107, dset1.Tables["tblDetail709"].Rows[0]["cPStatus"].ToString());

                            // The auditor id is passed as the value for the ? placeholder. The
                            // code number and the firm id from the previous row are placed
                            // directly into the SQL text.
                            dset2.Merge(obcon.setDataSetParam("Select b.cName as `Name`, b.cMemberNo as `Member No` from tblDetail709 as a , tblConsultantMember as b where nCodeNo =" + clsCommon.vCodeNo + " and a.nAuditorID=b.nID and a.nAuditorID = ? and b.nCID=" + dset1.Tables["tblDetail709"].Rows[0]["ncid"].ToString() + " ", "tblConsultantMember", Auditorid));

                            if (dset2.Tables["tblConsultantMember"].Rows.Count > 0)
                            {
                                kd.SetFieldText(112, dset2.Tables["tblConsultantMember"].Rows[0]["Name"].ToString());
                                kd.SetFieldText(106, dset2.Tables["tblConsultantMember"].Rows[0]["Name"].ToString());
                                kd.SetFieldText(115, dset2.Tables["tblConsultantMember"].Rows[0]["Name"].ToString());
                                kd.SetFieldText(119, dset2.Tables["tblConsultantMember"].Rows[0]["Name"].ToString());
                                // Exactly one of fields 120, 121, 122 and 137 receives the
                                // membership statement, chosen by the firm's cPStatus, and the
                                // other three are blanked. A cPStatus matching none of the four
                                // leaves all four fields untouched.
                                if (dset1.Tables["tblDetail709"].Rows[0]["cPStatus"].ToString() == "Chartered Accountant")
                                {
                                    kd.SetFieldText(120, "");
                                    kd.SetFieldText(122, "");
                                    kd.SetFieldText(137, "");
                                    kd.SetFieldText(121, "(a) * A Chartered Accountacnt holding membership No.  " + dset2.Tables["tblConsultantMember"].Rows[0]["Member No"].ToString() + "  of Institute of Chartered Accountants of India.");
                                }
                                else if (dset1.Tables["tblDetail709"].Rows[0]["cPStatus"].ToString() == "Legal Practitioner")
                                {
                                    kd.SetFieldText(121, "");
                                    kd.SetFieldText(122, "");
                                    kd.SetFieldText(137, "");
                                    kd.SetFieldText(120, "(a) * I am a Legal Practitionar duly enrolled with the Bar Council of Maharashtra Holding Membership No.  " + dset2.Tables["tblConsultantMember"].Rows[0]["Member No"].ToString());
                                }
                                else if (dset1.Tables["tblDetail709"].Rows[0]["cPStatus"].ToString() == "Cost Accountant")
                                {
                                    kd.SetFieldText(120, "");
                                    kd.SetFieldText(121, "");
                                    kd.SetFieldText(137, "");
                                    kd.SetFieldText(122, "(a) * A Cost Accountant duly enrolled with Institute of Cost Accountants of India holding Roll No." + dset2.Tables["tblConsultantMember"].Rows[0]["Member No"].ToString());
                                }
                                else if (dset1.Tables["tblDetail709"].Rows[0]["cPStatus"].ToString() == "Sales Tax Practitioner")
                                {
                                    kd.SetFieldText(120, "");
                                    kd.SetFieldText(121, "");
                                    kd.SetFieldText(122, "");
                                    kd.SetFieldText(137, "(a) * A Sales Tax Practitioner duly enrolled with the Commissioner of Sales Tax holding Roll No." + dset2.Tables["tblConsultantMember"].Rows[0]["Member No"].ToString());
                                }
                                kd.SetFieldText(127, dset2.Tables["tblConsultantMember"].Rows[0]["Member No"].ToString());
                            }
                        }
                        // The option is read again here to choose where the place and date come
                        // from. When it is 1, the dialog's place overrides the city written to
                        // field 116.
                        nDtPlace = Program.val(obcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") + "");
                        if (nDtPlace == 1)
                        {
                            FrmDatePlace obplace = new FrmDatePlace();
                            obplace.ShowDialog();
                            kd.SetFieldText(116, clsCommon.cPlace.ToString() + "");
                            // An empty date from the dialog leaves fields 117 and 125 unset.
                            if (clsCommon.cDate != "")
                            {
                                dt = Convert.ToDateTime(clsCommon.cDate);
                                // Builds day, month and four-digit year joined by literal slashes,
                                // for example 07/03/2021 style, rather than using a culture's date
                                // pattern.
                                date = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");
                                kd.SetFieldText(117, date.ToString());
                                kd.SetFieldText(125, date.ToString());
                            }
                        }
                        else
                        {
                            // Without the dialog, both date fields take clsCommon.CurrentDate().
                            kd.SetFieldText(117, clsCommon.CurrentDate());
                            kd.SetFieldText(125, clsCommon.CurrentDate());
                        }
                        kd.SetFieldText(139, "");
                    }
                }
           
            // This runs after all fields are filled and before ShowWord, so the header is in place
            // when the document is shown.
            FrmLetterHeadMaster obj;
            obj = new FrmLetterHeadMaster();
            obj.SetHeader(kd);
         
            kd.ShowWord();
        }
    }
}
