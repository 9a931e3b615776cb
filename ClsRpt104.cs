/*
 * Fills a report template for one Form 104 record and displays it, taking the client's details
 * from tblClientMaster, the dealer name and address from the tblform104 row with nID equal to nId,
 * and the date and place from a dialog or from today's date.
 */
using System;
using System.Data;
using System.Windows.Forms;
using KDKWord;
namespace ValraNex {
    class ClsRpt104 {
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        clsCommon obCommon = new clsCommon();
        clsDBConnection ObCon = new clsDBConnection();

        public void Report104(double nId) {
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + @"\Reports\Form 104.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            DataTable dt = new DataTable();
            DateTime dtx;
            string strdate;
            double nVal = 0;
            dt = ObCon.Execute("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");
            // Nothing is filled or shown when no client row matches clsCommon.vCodeNo.
            if (dt.Rows.Count > 0) {
                kd.TableText(103, 1, 2, dt.Rows[0]["cClientName"].ToString());
                kd.TableText(103, 3, 2, dt.Rows[0]["cTINNO"].ToString());
                kd.TableText(103, 2, 2, dt.Rows[0]["cAuthDesignation"].ToString());
                kd.TableText(103, 4, 2, obCommon.FetchAddress(true).ToString());

                // This city value is overwritten by the chosen place when the date-and-place
                // option is on.
                kd.TableText(101, 2, 2, dt.Rows[0]["cCity"].ToString());
                dt = ObCon.Execute("Select * from tblform104 where ncodeNo= " + clsCommon.vCodeNo + "  and nID = " + nId + "", "tblform104");
                if (dt.Rows.Count > 0) {
                    kd.TableText(100, 1, 2, dt.Rows[0]["cDealerName"].ToString());
                    kd.TableText(100, 2, 2, dt.Rows[0]["cAddress"].ToString());
                }
                // The option is on when tblOption has a row with nDtPlace equal to 1; FrmDatePlace
                // then sets clsCommon.cPlace and cDate, and an empty cDate leaves the date
                // unwritten.
                nVal = Program.val(ObCon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1"));
                if (nVal == 1) {
                    FrmDatePlace ofrmDatePlace = new FrmDatePlace();
                    ofrmDatePlace.ShowDialog();
                    kd.TableText(101, 2, 2, clsCommon.cPlace.ToString());
                    if (clsCommon.cDate != "") {
                        dtx = Convert.ToDateTime(clsCommon.cDate);
                        // The date is written as two-digit day, month and year separated by
                        // slashes.
                        strdate = dtx.Date.ToString("dd") + "/" + dtx.Date.ToString("MM") + "/" + dtx.Date.ToString("yy");
                        kd.TableText(101, 1, 2, strdate);
                    }
                } else {
                    dtx = DateTime.Now;
                    strdate = dtx.Date.ToString("dd") + "/" + dtx.Date.ToString("MM") + "/" + dtx.Date.ToString("yy");
                    if (strdate != "")
                        kd.TableText(101, 1, 2, strdate);
                }
                FrmLetterHeadMaster ofrmMstLetterHead = new FrmLetterHeadMaster();
                ofrmMstLetterHead.SetHeader(kd);
                kd.ShowWord();
            }
        }
    }
}
