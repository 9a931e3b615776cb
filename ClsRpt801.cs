/*
 * Fills the FRM801 report template. It writes the client's TIN and the period dates into four
 * header tables. Then, for each of TreeNodePart1 to TreeNodePart4, it lists the matching
 * tblForm801 invoice rows in a growing table and writes that part's turnover from
 * tblOtherTurnover801. Report801 does all the work using the kd, dSet and obcon fields, and each
 * query is followed by dSet.Clear so the next Merge starts from empty tables. Every query is
 * filtered by the static code number, financial year, period and return id in clsCommon. Each part
 * pairs a header table with a list table: 103/104, 106/107, 109/110 and 112/113.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    class ClsRpt801
    {
        private KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Reused by every query in Report801. Clear drops rows but keeps the tables, so merging
        /// again under the same name, tblForm801 or tblOtherTurnover801, refills an existing empty
        /// table.
        /// </summary>
        private DataSet dSet = new DataSet();
        private clsDBConnection obcon = new clsDBConnection();
        private clsCommon Con = new clsCommon();
        /// <summary>
        /// vTin, vTinStr and i are scratch values for the TIN loop. vTinStr is reset to "" once the
        /// loop ends.
        /// </summary>
        string vTin = "";
        string vTinStr = "";
        int i = 0;
        public string GrdType = "";
        public void Report801()
        {
            // The template is opened before any cell is written.
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\FRM801.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            // This first Merge adds to whatever dSet already holds. Since each step ends with
            // Clear, a repeated call on the same instance also starts empty.
            dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // The TIN is read by column position 7, not by name, so it depends on the column
                // order of tblClientMaster.
                vTinStr = dSet.Tables["tblClientMaster"].Rows[0][7].ToString();
                // Character i-2 goes to column i of row 1 in tables 101, 114, 108 and 111, so at
                // most 11 characters are placed. A 9-character TIN fills columns 2–10 and leaves
                // 11–12 untouched.
                for (i = 2; i <= 12; i++) 
                {
                    if (i - 2 < vTinStr.Length)
                    {
                        vTin = vTinStr.Substring(i - 2, 1);
                        kd.TableText(101, 1, i, vTin);
                        kd.TableText(114, 1, i, vTin);
                        kd.TableText(108, 1, i, vTin);
                        kd.TableText(111, 1, i, vTin);
                    }
                }
                vTinStr = "";
            }
            dSet.Clear();
            
            // Start-date characters 0–3 go into columns 2–5 of all four date tables, and the lines
            // below put characters 6 and 7 into columns 6 and 7. Characters 4–5 are not written.
            // For "abcdefgh", columns 2–7 read a, b, c, d, g, h.
            for(int j = 1;j<5;j++)
            {
                string W23 = clsCommon.StartDate().Substring(j - 1, 1);
                kd.TableText(103, 1, j+1, W23);
                kd.TableText(106, 1, j + 1, W23);
                kd.TableText(109, 1, j + 1, W23);
                kd.TableText(112, 1, j + 1, W23);
            }
            kd.TableText(103, 1, 6, clsCommon.StartDate().Substring(6, 1));
            kd.TableText(103, 1, 7, clsCommon.StartDate().Substring(7, 1));
            kd.TableText(106, 1, 6, clsCommon.StartDate().Substring(6, 1));
            kd.TableText(106, 1, 7, clsCommon.StartDate().Substring(7, 1));
            kd.TableText(109, 1, 6, clsCommon.StartDate().Substring(6, 1));
            kd.TableText(109, 1, 7, clsCommon.StartDate().Substring(7, 1));
            kd.TableText(112, 1, 6, clsCommon.StartDate().Substring(6, 1));
            kd.TableText(112, 1, 7, clsCommon.StartDate().Substring(7, 1));

            // The character index is j-7 and the column is j+1. So j=7 writes end-date character 0
            // into column 8, and j=11 writes character 4 into column 12.
            for (int j = 7; j < 12; j++)
            {
                string W23 = clsCommon.EndDate().Substring(j - 7, 1);
                kd.TableText(103, 1, j + 1, W23);
                kd.TableText(106, 1, j + 1, W23);
                kd.TableText(109, 1, j + 1, W23);
                kd.TableText(112, 1, j + 1, W23);
            }
            // End-date characters 6 and 7 go into columns 12 and 13. These writes run after the
            // loop above.
            kd.TableText(103, 1, 12, clsCommon.EndDate().Substring(6, 1));
            kd.TableText(103, 1, 13, clsCommon.EndDate().Substring(7, 1));
            kd.TableText(106, 1, 12, clsCommon.EndDate().Substring(6, 1));
            kd.TableText(106, 1, 13, clsCommon.EndDate().Substring(7, 1));
            kd.TableText(109, 1, 12, clsCommon.EndDate().Substring(6, 1));
            kd.TableText(109, 1, 13, clsCommon.EndDate().Substring(7, 1));
            kd.TableText(112, 1, 12, clsCommon.EndDate().Substring(6, 1));
            kd.TableText(112, 1, 13, clsCommon.EndDate().Substring(7, 1));

            // cTableId picks the part. Part 1's invoices fill table 104.
            dSet.Merge(obcon.setDataSet("Select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = 'TreeNodePart1'", "tblForm801"));
            // PRow starts at 3 because each pass selects cell (PRow-1, 3) and adds one row below
            // it, which leaves rows 1–2 above the data. With two invoices, rows 3 and 4 get
            // serials 1 and 2, computed as PRow-2.
            int PRow = 3;
            for (int j = 0; j < dSet.Tables["tblForm801"].Rows.Count; j++)
            {               
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(104).Cells.GetItem(PRow-1,3).Start;
                kd.ctl.Tables.GetItem(104).Rows.Add(TXTextControl.TableAddPosition.Below, 1);
                kd.TableText(104, PRow, 1, Convert.ToString(PRow-2));
                kd.TableText(104, PRow, 2, dSet.Tables["tblForm801"].Rows[j]["cTaxIvoiceNo"].ToString());
                kd.TableText(104, PRow, 3, dSet.Tables["tblForm801"].Rows[j]["cTaxInvoiceDate"].ToString());
                kd.TableText(104, PRow, 4, dSet.Tables["tblForm801"].Rows[j]["cTINCustSupp"].ToString());
                kd.TableText(104, PRow, 5, dSet.Tables["tblForm801"].Rows[j]["nTaxAmount"].ToString());
                kd.TableText(104, PRow, 6, dSet.Tables["tblForm801"].Rows[j]["nOutputAmount"].ToString());
                kd.TableText(104, PRow, 7, dSet.Tables["tblForm801"].Rows[j]["nGrandAmount"].ToString());
                PRow = PRow + 1;
            }
            dSet.Clear();

            // Only the first turnover row is used. Its amount goes into column 15 of table 103,
            // the same table that holds part 1's dates.
            dSet.Merge(obcon.setDataSet("Select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = 'TreeNodePart1'", "tblOtherTurnover801"));
            if (dSet.Tables["tblOtherTurnover801"].Rows.Count > 0)
            {
                kd.TableText(103, 1, 15, dSet.Tables["tblOtherTurnover801"].Rows[0]["nTurnoverAmt"].ToString());
            }
            dSet.Clear();

            // Part 2 repeats the same pattern, writing into table 107.
            dSet.Merge(obcon.setDataSet("Select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = 'TreeNodePart2'", "tblForm801"));
            int PRow2 = 3;
            for (int j = 0; j < dSet.Tables["tblForm801"].Rows.Count; j++)
            {
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(107).Cells.GetItem(PRow2-1,3).Start;
                kd.ctl.Tables.GetItem(107).Rows.Add(TXTextControl.TableAddPosition.Below,1);

                kd.TableText(107, PRow2, 1, Convert.ToString(PRow2-2));
                kd.TableText(107, PRow2, 2, dSet.Tables["tblForm801"].Rows[j]["cTaxIvoiceNo"].ToString());
                kd.TableText(107, PRow2, 3, dSet.Tables["tblForm801"].Rows[j]["cTaxInvoiceDate"].ToString());
                kd.TableText(107, PRow2, 4, dSet.Tables["tblForm801"].Rows[j]["cTINCustSupp"].ToString());
                kd.TableText(107, PRow2, 5, dSet.Tables["tblForm801"].Rows[j]["nTaxAmount"].ToString());
                kd.TableText(107, PRow2, 6, dSet.Tables["tblForm801"].Rows[j]["nOutputAmount"].ToString());
                kd.TableText(107, PRow2, 7, dSet.Tables["tblForm801"].Rows[j]["nGrandAmount"].ToString());
                PRow2 = PRow2 + 1;
            }
            dSet.Clear();


            // Part 2's turnover goes into table 106, column 15.
            dSet.Merge(obcon.setDataSet("Select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = 'TreeNodePart2'", "tblOtherTurnover801"));
            if (dSet.Tables["tblOtherTurnover801"].Rows.Count > 0)
            {
                kd.TableText(106, 1, 15, dSet.Tables["tblOtherTurnover801"].Rows[0]["nTurnoverAmt"].ToString());
            }
            dSet.Clear();

            // Part 3 repeats the same pattern, writing into table 110.
            dSet.Merge(obcon.setDataSet("Select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = 'TreeNodePart3'", "tblForm801"));
            int PRow3 = 3;
            for (int j = 0; j < dSet.Tables["tblForm801"].Rows.Count; j++)
            {
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(110).Cells.GetItem(PRow3 - 1, 3).Start;
                kd.ctl.Tables.GetItem(110).Rows.Add(TXTextControl.TableAddPosition.Below,1);

                kd.TableText(110, PRow3, 1, Convert.ToString(PRow3-2));
                kd.TableText(110, PRow3, 2, dSet.Tables["tblForm801"].Rows[j]["cTaxIvoiceNo"].ToString());
                kd.TableText(110, PRow3, 3, dSet.Tables["tblForm801"].Rows[j]["cTaxInvoiceDate"].ToString());
                kd.TableText(110, PRow3, 4, dSet.Tables["tblForm801"].Rows[j]["cTINCustSupp"].ToString());
                kd.TableText(110, PRow3, 5, dSet.Tables["tblForm801"].Rows[j]["nTaxAmount"].ToString());
                kd.TableText(110, PRow3, 6, dSet.Tables["tblForm801"].Rows[j]["nOutputAmount"].ToString());
                kd.TableText(110, PRow3, 7, dSet.Tables["tblForm801"].Rows[j]["nGrandAmount"].ToString());
                PRow3 = PRow3 + 1;
            }
            dSet.Clear();

            // Part 3's turnover goes into table 109, column 15.
            dSet.Merge(obcon.setDataSet("Select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = 'TreeNodePart3'", "tblOtherTurnover801"));
            if (dSet.Tables["tblOtherTurnover801"].Rows.Count > 0)
            {
                kd.TableText(109, 1, 15, dSet.Tables["tblOtherTurnover801"].Rows[0]["nTurnoverAmt"].ToString());
            }
            dSet.Clear();

            // Part 4 repeats the same pattern, writing into table 113.
            dSet.Merge(obcon.setDataSet("Select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = 'TreeNodePart4'", "tblForm801"));
            int PRow4 = 3;
            for (int j = 0; j < dSet.Tables["tblForm801"].Rows.Count; j++)
            {
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(113).Cells.GetItem(PRow4-1,3).Start;
                kd.ctl.Tables.GetItem(113).Rows.Add(TXTextControl.TableAddPosition.Below,1);

                kd.TableText(113, PRow4, 1, Convert.ToString(PRow4-2));
                kd.TableText(113, PRow4, 2, dSet.Tables["tblForm801"].Rows[j]["cTaxIvoiceNo"].ToString());
                kd.TableText(113, PRow4, 3, dSet.Tables["tblForm801"].Rows[j]["cTaxInvoiceDate"].ToString());
                kd.TableText(113, PRow4, 4, dSet.Tables["tblForm801"].Rows[j]["cTINCustSupp"].ToString());
                kd.TableText(113, PRow4, 5, dSet.Tables["tblForm801"].Rows[j]["nTaxAmount"].ToString());
                kd.TableText(113, PRow4, 6, dSet.Tables["tblForm801"].Rows[j]["nOutputAmount"].ToString());
                kd.TableText(113, PRow4, 7, dSet.Tables["tblForm801"].Rows[j]["nGrandAmount"].ToString());
                PRow4 = PRow4 + 1;
            }
            dSet.Clear();

            // Part 4's turnover goes into table 112, column 15.
            dSet.Merge(obcon.setDataSet("Select * from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and cTableId = 'TreeNodePart4'", "tblOtherTurnover801"));
            if (dSet.Tables["tblOtherTurnover801"].Rows.Count > 0)
            {
                kd.TableText(112, 1, 15, dSet.Tables["tblOtherTurnover801"].Rows[0]["nTurnoverAmt"].ToString());
            }
            dSet.Clear();
                

            // Reached on every run, even when the client query found no row and the TIN cells
            // stayed empty.
            kd.ShowWord();
        }
    }
}
