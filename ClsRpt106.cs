/*
 * Builds a report for the current client and the signatory with id nDID, reading tblClientMaster,
 * tblOption, tblSignatory and tblGeneralInfoPlace through ObCon and passing each value to
 * kd.TableText before kd.ShowWord. It depends on shared state in clsCommon: vCodeNo picks the
 * client, and FrmDatePlace leaves cPlace and cDate there. Nothing after the opening kd calls runs
 * when the client query returns no rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace ValraNex
{
    class ClsRpt106
    {
        public void Report106(double nDID)
        {
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + "\\Reports\\Form 106.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            DataTable dtM = new DataTable();
            double dfrmDate;
            string cFrmdate = "";
            //set Master Table Info
            dtM = ObCon.Execute("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster");
            if (dtM.Rows.Count > 0)
            {
                kd.TableText(99, 1, 3, dtM.Rows[0]["cAuthName"].ToString());
                kd.TableText(99, 2, 3, dtM.Rows[0]["cClientName"].ToString() + Environment.NewLine + dtM.Rows[0]["cStatus"].ToString() + Environment.NewLine);
                kd.TableText(102, 1, 2, dtM.Rows[0]["cCity"].ToString());
                int i = 3;
                // The query can only return 1 or nothing, and ?? turns a missing result into an
                // empty string before Program.val, so the dialog branch needs a tblOption row with
                // nDtPlace equal to 1.
                dfrmDate = Program.val(ObCon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");

                if (dfrmDate == 1)
                {
                    FrmDatePlace frmDP = new FrmDatePlace();
                    frmDP.ShowDialog();
                    // Uses the same arguments as the cCity call above, so the place chosen in the
                    // dialog replaces the city.
                    kd.TableText(102, 1, 2, clsCommon.cPlace.ToString());
                    if (clsCommon.cDate != "")
                    {
                        // Convert.ToDateTime throws a FormatException if cDate cannot be parsed.
                        DateTime DDate = System.Convert.ToDateTime(clsCommon.cDate);
                        // Two-digit day, month and year joined by slashes, so the ninth of July
                        // gives "09/07/" plus the year's last two digits.
                        cFrmdate = "" + DDate.Date.ToString("dd") + "/" + DDate.Date.ToString("MM") + "/" + DDate.Date.ToString("yy") + "";
                        kd.TableText(102, 2, 2, cFrmdate);
                    }

                }
                else
                {
                    DateTime DDate = System.DateTime.Now;
                    cFrmdate = "" + DDate.Date.ToString("dd") + "/" + DDate.Date.ToString("MM") + "/" + DDate.Date.ToString("yy") + "";
                    if (cFrmdate != "") kd.TableText(102, 2, 2, cFrmdate);
                }
                // Both cells are blanked first so that only the one picked below ends up holding
                // the mark.
                kd.TableText(101, 1, 4, "");
                kd.TableText(101, 1, 6, "");
                dtM = ObCon.Execute("Select * from tblSignatory where ncodeNo= " + clsCommon.vCodeNo + " and nID = " + nDID + "", "tblSignatory");

                if (dtM.Rows.Count > 0)
                {
                    // string.Concat turns a DBNull PAN into "", so a null PAN takes the same
                    // branch as an empty one.
                    if (string.Concat(dtM.Rows[0]["cPAN"]) == "")
                    {
                        kd.TableText(101, 1, 6, "þ");
                    }
                    else
                    {
                        kd.TableText(101, 1, 4, "þ");
                        kd.TableText(103, 1, 3, string.Concat(dtM.Rows[0]["cPAN"]));
                    }
                    kd.TableText(102, 2, 4, string.Concat(dtM.Rows[0]["cStatus"]));
                }
                dtM = ObCon.Execute("Select * from tblGeneralInfoPlace where ncodeNo= " + clsCommon.vCodeNo + " and cState ='MAHARASHTRA' ", "tblGeneralInfoPlace");
                for (int j = 0; j < dtM.Rows.Count; j++)
                {
                    // Because i starts at 3, each record fills row i-1 of table 100 after adding a
                    // new row below it.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(100).Cells.GetItem(i - 1, 2).Start;
                    kd.ctl.Tables.GetItem(100).Rows.Add(TXTextControl.TableAddPosition.After, 1);

                    // Empty parts add no text of their own, so cBName "A", empty cArea and cStreet
                    // "S" give "A ,  S".
                    string cAdd = string.Concat(dtM.Rows[j]["cBName"]) == "" ? "" : string.Concat(dtM.Rows[j]["cBName"]) + " ,";
                    cAdd += " " + (string.Concat(dtM.Rows[j]["cArea"]) == "" ? "" : string.Concat(dtM.Rows[j]["cArea"]) + " ,");
                    cAdd += " " + (string.Concat(dtM.Rows[j]["cStreet"]) == "" ? "" : string.Concat(dtM.Rows[j]["cStreet"]));

                    kd.TableText(100, i - 1, 1, string.Concat(dtM.Rows[j]["cName"]) + Environment.NewLine + cAdd);
                    kd.TableText(100, i - 1, 2, string.Concat(dtM.Rows[j]["cType"]));
                    i++;
                }

                kd.ShowWord();
            }
        }
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        clsCommon obCommon = new clsCommon();
        clsDBConnection ObCon = new clsDBConnection();
    }
}
