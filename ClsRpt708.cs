/*
 * Fills a report template for one Form 708 record and displays it. It opens the template from the
 * application's reports folder, then writes client data from tblClientMaster, a place and date,
 * and record data from tblForm708 into numbered slots through the kd object. The client row is
 * looked up by the shared clsCommon.vCodeNo. If no client row exists, nothing after the blanking
 * step runs and the document is never shown.
 */
namespace ValraNex
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    internal class ClsRpt708
    {
        /// <summary>
        /// nRecID selects the tblForm708 row by its nID, together with the current
        /// clsCommon.vCodeNo. Output goes only to the displayed document; nothing is returned.
        /// </summary>
        public void Report708(double nRecID)
        {
            clsCommon common = new clsCommon();
            clsDBConnection connection = new clsDBConnection();
            KDKWord.KDKWord kd = new KDKWord.KDKWord();
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + @"\reports\Form 708.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            DataTable table = new DataTable();
            // These cells are written with a single space first because the later writes to them
            // sit behind conditions (client found, option set, date entered, record found). When a
            // branch is skipped, the cell keeps the space.
            kd.TableText(100, 1, 2, " ");
            kd.TableText(100, 2, 2, " ");
            kd.TableText(100, 1, 4, " ");
            kd.TableText(100, 2, 4, " ");
            kd.TableText(0x65, 2, 1, " ");
            double nDtPlace = 0.0;
            table = connection.Execute("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "CM", 1);
            if (table.Rows.Count > 0)
            {
                kd.SetFieldText(100, " " + table.Rows[0]["cAuthName"] + " ");
                kd.SetFieldText(0x65, " " + table.Rows[0]["cAuthDesignation"] + " ");
                kd.SetFieldText(0x66, " " + table.Rows[0]["cClientName"] + " ");
                kd.SetFieldText(0x73, " " + table.Rows[0]["cClientName"] + " ");
                kd.SetFieldText(0x67, " " + table.Rows[0]["cTINNO"] + " ");
                kd.SetFieldText(0x68, " " + table.Rows[0]["cDateReg"] + " ");
                kd.SetFieldText(0x71, " " + table.Rows[0]["cAuthDesignation"] + " ");
                kd.SetFieldText(0x6f, " " + table.Rows[0]["cCity"] + " ");
                kd.TableText(100, 1, 2, " " + table.Rows[0]["cCity"] + " ");
                kd.TableText(0x65, 2, 1, common.FetchAddress(true));
                // The query only matches rows whose nDtPlace is 1, so it yields 1 when the option
                // is set. A null result becomes an empty string before Program.val converts it.
                nDtPlace = Program.val(connection.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
                if (nDtPlace == 1.0)
                {
                    FrmDatePlace place = new FrmDatePlace();
                    // ShowDialog blocks until the form closes. The place and date are then read
                    // from the shared clsCommon fields, not from the form object.
                    place.ShowDialog();
                    kd.SetFieldText(0x6f, clsCommon.cPlace.ToString());
                    kd.TableText(100, 1, 2, clsCommon.cPlace.ToString() ?? "");
                    // An empty cDate leaves the date slots holding whatever was written before.
                    if (clsCommon.cDate != "")
                    {
                        DateTime time = Convert.ToDateTime(clsCommon.cDate);
                        // Builds a day/month/two-digit-year string. For example, day 5 of month 3
                        // gives "05/03" followed by the last two digits of the year.
                        string text = time.Date.ToString("dd") + "/" + time.Date.ToString("MM") + "/" + time.Date.ToString("yy");
                        kd.SetFieldText(0x70, text);
                        kd.TableText(100, 2, 2, text);
                    }
                }
                else
                {
                    // Without the option, today's date fills the same two slots in the same
                    // format.
                    DateTime time2 = DateTime.Now;
                    string text2 = time2.Date.ToString("dd") + "/" + time2.Date.ToString("MM") + "/" + time2.Date.ToString("yy");
                    kd.SetFieldText(0x70, text2);
                    kd.TableText(100, 2, 2, text2);
                }
                // If no matching record exists, the consultant and procedure slots stay unfilled,
                // but the letterhead is still applied and the document still shown.
                table = connection.Execute("Select * from tblForm708 where ncodeNo= " + clsCommon.vCodeNo + " and nID = " + nRecID, "CM1", 1);
                if (table.Rows.Count > 0)
                {
                    kd.TableText(100, 2, 4, " " + connection.ExecuteResult("Select  cStatus from tblConsultant where nId = " + Program.val(table.Rows[0]["nConsultantID"].ToString())) + " ");
                    // The member name lookup is run again for each slot that needs it, each time
                    // keyed by nMemberID converted through Program.val.
                    kd.SetFieldText(0x69, " " + connection.ExecuteResult("Select  cName from tblConsultantMember where nId = " + Program.val(table.Rows[0]["nMemberID"].ToString())) + " ");
                    kd.SetFieldText(0x6a, " " + table.Rows[0]["cDetailProc"] + " ");
                    kd.SetFieldText(120, " " + table.Rows[0]["cSaleTaxAuth"] + " ");
                    kd.SetFieldText(0x79, " " + table.Rows[0]["cDescPro"] + " ");
                    kd.SetFieldText(0x7a, " " + table.Rows[0]["cSaleTaxAuth"] + " ");
                    kd.SetFieldText(0x6b, " " + table.Rows[0]["cDetailProc"] + " ");
                    kd.SetFieldText(0x7b, " " + connection.ExecuteResult("Select  cName from tblConsultantMember where nId = " + Program.val(table.Rows[0]["nMemberID"].ToString())) + " ");
                    kd.SetFieldText(0x6c, " " + table.Rows[0]["cDetailProc"] + " ");
                    kd.SetFieldText(0x6d, " " + table.Rows[0]["cDetailProc"] + " ");
                    kd.SetFieldText(110, " " + connection.ExecuteResult("Select  cName from tblConsultantMember where nId = " + Program.val(table.Rows[0]["nMemberID"].ToString())) + " ");
                    kd.SetFieldText(0x72, " " + connection.ExecuteResult("Select  cName from tblConsultantMember where nId = " + Program.val(table.Rows[0]["nMemberID"].ToString())) + " ");
                }
                FrmLetterHeadMaster master = new FrmLetterHeadMaster();
                // The letterhead is applied to the same kd object before ShowWord, so it appears
                // in the shown document.
                master.SetHeader(kd);
                kd.ShowWord();
            }
        }
    }
}
