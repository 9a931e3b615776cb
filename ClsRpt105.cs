/*
 * Fills a form template with data for the client selected by clsCommon.vCodeNo, then calls
 * ShowWord. Report105 reads that client's master row and writes authority, name with status, TIN,
 * city and designation into tables 99 and 102. It then writes a date, and sometimes a place from a
 * dialog, and adds one row to table 100 for each signatory ID in ar. Every step after the client
 * query runs only when that client row exists, but ShowWord runs either way.
 */
using System;



using System.Windows.Forms;

using System.Data;



namespace ValraNex
{
    class ClsRpt105
    {

        KDKWord.KDKWord kd = new KDKWord.KDKWord();

        clsCommon obCommon = new clsCommon();

        clsDBConnection ObCon = new clsDBConnection();


        /// <summary>
        /// ar holds signatory IDs as text. Empty or non-numeric entries are skipped, and an ID with
        /// no match for this client adds nothing.
        /// </summary>
        public void Report105(string[] ar)
        {
            kd.SetReg(clsCommon.IsRegister.ToString());

            kd.FileOpen(Application.StartupPath.ToString() + "\\Reports\\Form 105Filled.BRAVETIX");

            kd.SetCaption("MVAT", Program.MdiObj.Icon);


            System.Data.DataTable DT = new System.Data.DataTable();

            Double val = 0;



            DT = ObCon.Execute("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster");

            if (DT.Rows.Count > 0)
            {
                kd.TableText(99, 1, 3, DT.Rows[0]["cAuthName"].ToString());

                // Name and status share one cell, on separate lines.
                kd.TableText(99, 2, 3, DT.Rows[0]["cClientName"] + System.Environment.NewLine + DT.Rows[0]["cStatus"]);

                kd.TableText(99, 3, 3, DT.Rows[0]["cTINNO"].ToString());


                kd.TableText(102, 1, 2, DT.Rows[0]["cCity"].ToString());

                kd.TableText(102, 2, 4, DT.Rows[0]["cAuthDesignation"].ToString());

            // row is one past the table 100 row to be filled next, so starting at 3 puts the first
            // signatory into row 2.
            int row = 3;

            // The query returns a value only when some tblOption row has nDtPlace equal to 1.
            // Otherwise its null result becomes an empty string before conversion, so the dialog
            // branch runs only when that option is set.
            val = Program.val(ObCon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");

            if (val == 1)
            {

                FrmDatePlace ObjP = new FrmDatePlace();

                ObjP.ShowDialog();

                // The place picked in the dialog overwrites the city written earlier into the same
                // cell.
                kd.TableText(102, 1, 2, clsCommon.cPlace.ToString());

                // An empty date from the dialog leaves the date cell unwritten.
                if (clsCommon.cDate != "")
                {
                    DateTime dt3;

                    dt3 = Convert.ToDateTime(clsCommon.cDate);

                    // Day, month and two-digit year are each padded to two digits and joined with
                    // slashes.
                    string DT1 = dt3.Date.ToString("dd") + "/" + dt3.Date.ToString("MM") + "/" + dt3.Date.ToString("yy");

                    kd.TableText(102, 2, 2, DT1);

                }

            }
            else
            {
                DateTime dt2;

                dt2 = System.DateTime.Now;

                string DT2 = dt2.Date.ToString("dd") + "/" + dt2.Date.ToString("MM") + "/" + dt2.Date.ToString("yy");


                if (DT2 != "") kd.TableText(102, 2, 2, DT2);
            }

            for (int i = 0; i < ar.Length; i++)
            {
                if (ar[i] != "")
                {
                    long nId;

                    // Parsing to long first means only numeric text reaches the query string.
                    if (!long.TryParse(ar[i], out nId)) continue;

                    DT = ObCon.Execute("Select * from tblSignatory where ncodeNo= " + clsCommon.vCodeNo + "  and nID = " + nId + "", "tblSignatory");

                    if (DT.Rows.Count > 0)
                    {
                        // The caret goes into the row about to be filled, and a row is added after
                        // it, so a blank row always stays below the data. For the first signatory
                        // the caret is in row 2, a new row 3 is added, data goes into row 2, and
                        // row becomes 4, so the next signatory fills row 3.
                        kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(100).Cells.GetItem(row - 1, 4).Start;

                        kd.ctl.Tables.GetItem(100).Rows.Add(TXTextControl.TableAddPosition.After, 1);


                        kd.TableText(100, row - 1, 1, DT.Rows[0]["cName"] + " " + DT.Rows[0]["cMidName"] + " " + DT.Rows[0]["cSurName"]);

                        string cAddress = "";

                        // Each non-empty part gets " ," appended and parts are joined by spaces. A
                        // DBNull column concatenated with "" counts as empty. For example, cBldNo
                        // "12", an empty cBldName and cStreet "Main" give "12 ,  Main ,". Country
                        // comes last and gets no comma.
                        cAddress = DT.Rows[0]["cBldNo"] + "" == "" ? "" : DT.Rows[0]["cBldNo"] + " ,";

                        cAddress = cAddress + " " + (DT.Rows[0]["cBldName"] + "" == "" ? "" : DT.Rows[0]["cBldName"] + " ,");

                        cAddress = cAddress + " " + (DT.Rows[0]["cStreet"] + "" == "" ? "" : DT.Rows[0]["cStreet"] + " ,");

                        cAddress = cAddress + " " + (DT.Rows[0]["cArea"] + "" == "" ? "" : DT.Rows[0]["cArea"] + " ,");

                        cAddress = cAddress + " " + (DT.Rows[0]["cCity"] + "" == "" ? "" : DT.Rows[0]["cCity"] + " ,");

                        cAddress = cAddress + " " + (DT.Rows[0]["cDistrict"] + "" == "" ? "" : DT.Rows[0]["cDistrict"] + " ,");

                        cAddress = cAddress + " " + (DT.Rows[0]["cState"] + "" == "" ? "" : DT.Rows[0]["cState"] + " ,");

                        cAddress = cAddress + " " + (DT.Rows[0]["cPin"] + "" == "" ? "" : DT.Rows[0]["cPin"] + " ,");

                        cAddress = cAddress + " " + (DT.Rows[0]["cCountry"] + "" == "" ? "" : DT.Rows[0]["cCountry"] + "");




                        kd.TableText(100, row - 1, 2, cAddress);

                        kd.TableText(100, row - 1, 4, DT.Rows[0]["cStatus"] + "");

                        kd.TableText(100, row - 1, 3, DT.Rows[0]["cPAN"] + "");


                        row = row + 1;


                    }
                }


            }
            }

            kd.ShowWord();

        }

       

    }
}
