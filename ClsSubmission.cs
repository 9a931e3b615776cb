/*
 * Fills a submission report template with client, audit-filing, certifier and financial-year
 * details, then displays it. Each query is keyed by the static clsCommon.vCodeNo, and most are
 * also keyed by clsCommon.nFyear. Only the first row of each result is used. Each block writes
 * only when its query returns rows. The year labels and the letterhead are written in every case.
 */
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    class ClsSubmission
    {
        clsCommon obCommon = new clsCommon();
        clsDBConnection Con = new clsDBConnection();
        KDKWord.KDKWord KD = new KDKWord.KDKWord();

        public void AuditSubmission()
        {
            KD.SetReg(clsCommon.IsRegister.ToString());
            KD.FileOpen(Application.StartupPath.ToString() + "\\reports\\RptSubmission.BRAVETIX");
            KD.SetCaption("MVAT", Program.MdiObj.Icon);
            // Only slot 0 of the 14 tab entries is set, to one left stop at 10000; the other width
            // entries stay 0.
            int[] TabWidth = new int[14];
            TXTextControl.TabType[] TabType = new TXTextControl.TabType[14];
            TabType[0] = TXTextControl.TabType.LeftTab;
            TabWidth[0] = 10000;
            KD.ctl.Selection.ParagraphFormat.TabPositions = TabWidth;
            KD.ctl.Selection.ParagraphFormat.TabTypes = TabType;
            DataTable dt = new DataTable();
            // If no client row matches, fields 100–104 and 110–112 and table rows 4–5 keep their
            // template text.
            dt = Con.Execute("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster");
            if (dt.Rows.Count > 0)
            {
                KD.SetFieldText(100, " " + dt.Rows[0]["cAuthName"].ToString() + " ");
                KD.SetFieldText(101, dt.Rows[0]["cClientName"].ToString() + " ");
                // The "V" suffix is appended to the TIN wherever it is written: fields 102 and 104
                // and table row 5.
                KD.SetFieldText(102, dt.Rows[0]["cTINNO"].ToString() + "V" );
                KD.SetFieldText(103, dt.Rows[0]["cClientName"].ToString() );
                KD.SetFieldText(104, dt.Rows[0]["cTINNO"].ToString() + "V");
                KD.SetFieldText(110, dt.Rows[0]["cAuthName"].ToString());
                KD.SetFieldText(111, dt.Rows[0]["cCity"].ToString());
                KD.SetFieldText(112, dt.Rows[0]["cAuthDesignation"].ToString());

                KD.TableText(100, 4, 3, dt.Rows[0]["cClientName"].ToString());
                KD.TableText(100, 5, 3, dt.Rows[0]["cTINNO"].ToString() + "V");
                                
            }

            // Matching on both client code and year means a client with no audit record for that
            // year leaves fields 108–109 and table rows 2–3 unchanged.
            dt = Con.Execute("Select * from tblAuditMIS where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear, "tblAuditMIS");
            if (dt.Rows.Count > 0)
            {
                KD.SetFieldText(108, " " + dt.Rows[0]["cEACNO"].ToString() + " ");
                KD.TableText(100, 2, 3, dt.Rows[0]["cEACNO"].ToString() + " ");
                KD.TableText(100, 3, 3 , dt.Rows[0]["cEFileDate"].ToString() + " ");
                KD.SetFieldText(109, dt.Rows[0]["cEFileDate"].ToString() + " \t ");
            }

            DataTable dtCer = new DataTable();
            DataTable dtc = new DataTable();
            DataTable dtCon = new DataTable();
            string sUid = "";

            dtCer = Con.Execute("Select * from tblAuditCertification  where nCodeNo = " + clsCommon.vCodeNo + "  and nFinYear="+clsCommon.nFyear+" ", "tblAuditCertification");
            if (dtCer.Rows.Count > 0)
            {
                sUid = dtCer.Rows[0]["nAuditorID"]+"";
                // The firm name comes from nFirmID; the member is the certifying auditor (sUid)
                // within that firm.
                dtCon = Con.Execute("Select * from tblConsultant where nID=" + dtCer.Rows[0]["nFirmID"], "CONS");
                if (dtCon.Rows.Count > 0)
                {
                    KD.SetFieldText(106, dtCon.Rows[0]["cFirmName"].ToString());
                }
                // With firm 4 and sUid "9" the filter becomes "nCID =4 and nID=9"; with sUid empty
                // it is just "nCID =4", so the firm's first returned member is used.
                dtc = Con.Execute("Select ncid,cName,cMemberNo,cStatus  from tblConsultantMember where   nCID =" + dtCer.Rows[0]["nFirmID"] + (sUid != "" ? " and nID=" + sUid : ""), "CMEM");
                if (dtc.Rows.Count > 0)
                {
                    KD.SetFieldText(107, dtc.Rows[0]["cName"].ToString());
                    KD.TableText(100, 7, 3, dtc.Rows[0]["cName"]+"");
                    KD.TableText(100, 8, 3, dtc.Rows[0]["cMemberNo"].ToString());
                }
            }

            // For year N this writes "N-(N+1)" in table row 6 and the period 01/04/N to
            // 31/03/(N+1) in field 105.
            KD.TableText(100, 6, 3, clsCommon.nFyear.ToString() + "-" + (clsCommon.nFyear + 1).ToString());
            KD.SetFieldText(105, "01/04/" + clsCommon.nFyear.ToString() + " to 31/03/" + (clsCommon.nFyear + 1).ToString());
            FrmLetterHeadMaster FLH = new FrmLetterHeadMaster();

            // The header is set after every field is filled and before ShowWord.
            FLH.SetHeader(KD);
            KD.ShowWord();
        }
    }
}
