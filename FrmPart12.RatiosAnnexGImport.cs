/*
 * Fills the ratio grid DGRatio and imports Annexure G rows from an Excel workbook, both for the
 * current clsCommon.vCodeNo and clsCommon.nFyear. ShowData runs one aggregate query over the 'BI1'
 * rows of tblTableData and writes the computed ratios into DGRatio columns 4 and 6. ShowCalc
 * writes the matching formula text into DGRatio columns 2, 3 and 5, built from the values in
 * datagridview1 columns 1 to 3. CmdExcel_Click reads an 'AnnexG' sheet and may first delete the
 * existing 'DOPNEW' rows in tblAnnexures or append to them. It then inserts one row per sheet row,
 * each with an ID one above the table's current maximum, and reloads the annexure grids.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace ValraNex
{
  public partial class FrmPart12 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Reads one summary row and fills DGRatio rows 2 to 17, taking the cAmt1 results into column 4
    /// and the cAmt2 results into column 6. If the query returns no row, nothing is written and the
    /// earlier cell values stay.
    /// </summary>
    private void ShowData()
    {
      DataTable dtRead = new DataTable();
      string sqlStr = "";
      // Every R column is built from sums over cAmt1. Each sum picks the rows of one or more
      // cRowID values through iif(...,cAmt1,0), so rows of other IDs add 0. The outer IIF returns
      // 0 instead of dividing when its checked sum is 0, and Format rounds the quotient to five
      // decimals as text. Example: if row '6' sums to 200 and rows '4' and '17' sum to 50, R1 is
      // '0.25000'.
      sqlStr = "Select IIF(sum(iif(cRowID='6',cAmt1,0))<>0,Format(sum(iif(cRowID='4' or cRowID='17',cAmt1,0)) /sum(iif(cRowID='6',cAmt1,0)),'0.00000'),0) as R1 ";
      sqlStr += ",IIF(sum(iif(cRowID='6',cAmt1,0))<>0,Format(sum(iif(cRowID='18',cAmt1,0)) /sum(iif(cRowID='6',cAmt1,0)),'0.00000'),0)as R2 ";
     
      sqlStr += ",IIF(sum(iif(cRowID='6',cAmt1,0))<>0,Format(sum(iif(cRowID='19',cAmt1,0)) /sum(iif(cRowID='6',cAmt1,0)),'0.00000'),0)as R3 ";

      sqlStr += ",IIF(sum(iif(cRowID='18',cAmt1,0))<>0,Format(sum(iif(cRowID='18',cAmt1,0)) /sum(iif(cRowID='4' or cRowID='17',cAmt1,0)),'0.00000'),0)as R4 ";
      // R5 to R8, R10 and R11 all divide by the row '4' plus row '17' sum. R5 and R6 are the two
      // parts of that sum, so they add up to 1, apart from the rounding to five decimals.
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='4',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R5 ";
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='17',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0) as R6 ";
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='8',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R7 ";
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='7',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R8 ";
      sqlStr += ",IIF(sum(iif(cRowID='3',cAmt1,0))<>0,Format(sum(iif(cRowID='20',cAmt1,0)) /sum(iif(cRowID='3',cAmt1,0)),'0.00000'),0)as R9 ";
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='14',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0)as R10 ";
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format(sum(iif(cRowID='15' or cRowID='16',cAmt1,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt1,0)),'0.00000'),0) as R11 ";
      // R12 adds the row '13' and row '22' sums, then divides by the row '4' and row '17' sums
      // added separately. This gives the same divisor as the other ratios in this group.
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt1,0))<>0,Format((sum(iif(cRowID='13',cAmt1,0))+sum(iif(cRowID='22',cAmt1,0))) /(sum(iif(cRowID='4',cAmt1,0))+sum(iif(cRowID='17' ,cAmt1,0))),'0.00000'),0)as R12 ";
      // R13 and R14 are plain sums of rows '11' and '12', not ratios, and are shown without
      // scaling.
      sqlStr += ",sum(iif(cRowID='11',cAmt1,0)) as R13 ";
      sqlStr += ",sum(iif(cRowID='12',cAmt1,0)) as R14 ";
      // R1A and R2A divide rows '1' and '2' by row '3'. They go into DGRatio rows 2 and 3 as plain
      // ratios, without the *100 applied to R1 to R12.
      sqlStr += ",IIF(sum(iif(cRowID='3',cAmt1,0))<>0,Format(sum(iif(cRowID='1',cAmt1,0)) /sum(iif(cRowID='3',cAmt1,0)),'0.00000'),0) as R1A ";
      sqlStr += ",IIF(sum(iif(cRowID='3',cAmt1,0))<>0,Format(sum(iif(cRowID='2',cAmt1,0)) /sum(iif(cRowID='3',cAmt1,0)),'0.00000'),0) as R2A ";

      // The P columns repeat R1 to R14, R1A and R2A with the same row IDs and divisors, but they
      // sum cAmt2 instead of cAmt1.
      sqlStr += ",IIF(sum(iif(cRowID='6',cAmt2,0))<>0,Format(sum(iif(cRowID='4' or cRowID='17',cAmt2,0)) /sum(iif(cRowID='6',cAmt2,0)),'0.00000'),0)as P1 ";
      sqlStr += ",IIF(sum(iif(cRowID='6',cAmt2,0))<>0,Format(sum(iif(cRowID='18',cAmt2,0)) /sum(iif(cRowID='6',cAmt2,0)),'0.00000'),0) as P2 ";
      sqlStr += ",IIF(sum(iif(cRowID='6',cAmt2,0))<>0,Format(sum(iif(cRowID='19',cAmt2,0)) /sum(iif(cRowID='6',cAmt2,0)),'0.00000'),0) as P3 ";
      sqlStr += ",IIF(sum(iif(cRowID='18',cAmt2,0))<>0,Format(sum(iif( cRowID='18',cAmt2,0)) /sum(iif(cRowID='4' or cRowID='17',cAmt2,0)),'0.00000'),0) as P4 ";
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='4',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P5 ";
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='17',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P6 ";
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='8',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P7 ";
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='7',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P8 ";
      sqlStr += ",IIF(sum(iif(cRowID='3',cAmt2,0))<>0,Format(sum(iif(cRowID='20',cAmt2,0)) /sum(iif(cRowID='3',cAmt2,0)),'0.00000'),0) as P9 ";
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='14',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P10 ";
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format(sum(iif(cRowID='15' or cRowID='16',cAmt2,0)) /sum(iif(cRowID='17' or cRowID='4',cAmt2,0)),'0.00000'),0) as P11 ";
      sqlStr += ",IIF(sum(iif(cRowID='17' or cRowID='4',cAmt2,0))<>0,Format((sum(iif(cRowID='13',cAmt2,0))+sum(iif(cRowID='22',cAmt2,0))) /(sum(iif(cRowID='4',cAmt2,0))+sum(iif(cRowID='17' ,cAmt2,0))),'0.00000'),0) as P12 ";
      sqlStr += ",sum(iif(cRowID='11',cAmt2,0)) as P13 ";
      sqlStr += ",sum(iif(cRowID='12',cAmt2,0)) as P14 ";
      sqlStr += ",IIF(sum(iif(cRowID='3',cAmt2,0))<>0,Format(sum(iif(cRowID='1',cAmt2,0)) /sum(iif(cRowID='3',cAmt2,0)),'0.00000'),0) as P1A ";
      sqlStr += ",IIF(sum(iif(cRowID='3',cAmt2,0))<>0,Format(sum(iif(cRowID='2',cAmt2,0)) /sum(iif(cRowID='3',cAmt2,0)),'0.00000'),0) as P2A ";

      // Only 'BI1' rows of the current code number and financial year are summed, and the two
      // values are concatenated straight into the SQL text.
      sqlStr += "From tblTableData where cTableID='BI1' and nCodeNo=" + clsCommon.vCodeNo  + " and nFinYear=" + clsCommon.nFyear ;
      // Without a GROUP BY, the aggregate query yields a single row, which is read below as
      // Rows[0].
      dtRead = od.setDataSet(sqlStr, "DATA");
      if(dtRead.Rows.Count > 0)
      {
        // Program.val turns each returned value's text into a number, and ToString("0.00") then
        // shows it with two decimals.
        DGRatio[4,2].Value = Program.val(dtRead.Rows[0]["R1A"].ToString()).ToString ("0.00");
        DGRatio[4,3].Value = Program.val(dtRead.Rows[0]["R2A"].ToString()).ToString ("0.00");

        // Column 6 takes the P results in the same row order in which column 4 takes the R
        // results.
        DGRatio[6,2].Value = Program.val(dtRead.Rows[0]["P1A"].ToString()).ToString ("0.00");
        DGRatio[6,3].Value = Program.val(dtRead.Rows[0]["P2A"].ToString()).ToString ("0.00");
        
        // R1 to R12 are multiplied by 100 to show percentages and fill column 4 rows 4 to 15 in
        // order. Example: an R1 of '0.25000' becomes 25 and is shown as '25.00'.
        DGRatio[4,4].Value = (Program.val(dtRead.Rows[0]["R1"].ToString())  * 100 ).ToString ("0.00");
        DGRatio[4,5].Value = (Program.val(dtRead.Rows[0]["R2"].ToString()) * 100).ToString ("0.00");
        DGRatio[4,6].Value = (Program.val(dtRead.Rows[0]["R3"].ToString()) * 100).ToString ("0.00");
        DGRatio[4,7].Value = (Program.val(dtRead.Rows[0]["R4"].ToString()) * 100).ToString ("0.00");
        DGRatio[4,8].Value = (Program.val(dtRead.Rows[0]["R5"].ToString()) * 100).ToString ("0.00");
        DGRatio[4,9].Value = (Program.val(dtRead.Rows[0]["R6"].ToString())  * 100 ).ToString ("0.00");
        DGRatio[4,10].Value = (Program.val(dtRead.Rows[0]["R7"].ToString()) * 100).ToString ("0.00");
        DGRatio[4,11].Value = (Program.val(dtRead.Rows[0]["R8"].ToString())  * 100 ).ToString ("0.00");
        DGRatio[4,12].Value = (Program.val(dtRead.Rows[0]["R9"].ToString()) * 100).ToString ("0.00");
        DGRatio[4,13].Value = (Program.val(dtRead.Rows[0]["R10"].ToString()) * 100).ToString ("0.00");
        DGRatio[4,14].Value = (Program.val(dtRead.Rows[0]["R11"].ToString()) * 100).ToString ("0.00");
        DGRatio[4,15].Value = (Program.val(dtRead.Rows[0]["R12"].ToString())  * 100 ).ToString ("0.00");
        // Rows 16 and 17 show the raw sums, unscaled.
        DGRatio[4,16].Value = (Program.val(dtRead.Rows[0]["R13"].ToString()) ).ToString ("0.00");
        DGRatio[4,17].Value = (Program.val(dtRead.Rows[0]["R14"].ToString()) ).ToString ("0.00");
       
        //For 2nd Col

        DGRatio[6,4].Value = (Program.val(dtRead.Rows[0]["P1"].ToString())  * 100 ).ToString ("0.00");
        DGRatio[6,5].Value = (Program.val(dtRead.Rows[0]["P2"].ToString()) * 100).ToString ("0.00");
        DGRatio[6,6].Value = (Program.val(dtRead.Rows[0]["P3"].ToString()) * 100).ToString ("0.00");
        DGRatio[6,7].Value = (Program.val(dtRead.Rows[0]["P4"].ToString()) * 100).ToString ("0.00");
        DGRatio[6,8].Value = (Program.val(dtRead.Rows[0]["P5"].ToString()) * 100).ToString ("0.00");
        DGRatio[6,9].Value = (Program.val(dtRead.Rows[0]["P6"].ToString())  * 100 ).ToString ("0.00");
        DGRatio[6,10].Value = (Program.val(dtRead.Rows[0]["P7"].ToString()) * 100).ToString ("0.00");
        DGRatio[6,11].Value = (Program.val(dtRead.Rows[0]["P8"].ToString())  * 100 ).ToString ("0.00");
        DGRatio[6,12].Value = (Program.val(dtRead.Rows[0]["P9"].ToString()) * 100).ToString ("0.00");
        DGRatio[6,13].Value = (Program.val(dtRead.Rows[0]["P10"].ToString()) * 100).ToString ("0.00");
        DGRatio[6,14].Value = (Program.val(dtRead.Rows[0]["P11"].ToString()) * 100).ToString ("0.00");
        DGRatio[6,15].Value = (Program.val(dtRead.Rows[0]["P12"].ToString())  * 100 ).ToString ("0.00");
        DGRatio[6,16].Value = (Program.val(dtRead.Rows[0]["P13"].ToString()) ).ToString ("0.00");
        DGRatio[6,17].Value = (Program.val(dtRead.Rows[0]["P14"].ToString()) ).ToString ("0.00");
      }
    }

    /// <summary>
    /// Hides the ratio panel and clears Flag. The grid contents are not touched.
    /// </summary>
    private void CmdExit_Click(object sender, System.EventArgs e)
    {
      GrpRatio.Visible = false;      
      Flag = false;
    }

    /// <summary>
    /// Writes the text of each formula beside the computed ratios. datagridview1 column 1 feeds
    /// DGRatio column 2, column 2 feeds column 3, and column 3 feeds column 5, so the result
    /// columns 4 and 6 from ShowData sit between them. Values are joined with ' / ' and ' + ' by
    /// string concatenation, so a null cell adds an empty string rather than failing. No
    /// parentheses are added: row 4 reads 'a + b / c', with a and b from datagridview1 rows 5 and
    /// 17 and c from row 7.
    /// </summary>
    private void ShowCalc()
    {

      DGRatio[2,2].Value = datagridview1[1,2].Value + " / " + datagridview1[1,4].Value ;
      DGRatio[2,3].Value = datagridview1[1,3].Value + " / " + datagridview1[1,4].Value ;
      DGRatio[2,4].Value = datagridview1[1,5].Value + " + " + datagridview1[1,17].Value + " / " + datagridview1[1,7].Value  ;
      DGRatio[2,5].Value = datagridview1[1,18].Value + " / " + datagridview1[1,7].Value ;
      DGRatio[2,6].Value = datagridview1[1,19].Value + " / " + datagridview1[1,7].Value;
      // Rows 7 to 11 and 13 to 15 all use the datagridview1 rows 5 and 17 pair after the ' / '.
      // Row 12 instead uses row 4 over row 20.
      DGRatio[2,7].Value = datagridview1[1,18].Value + " / " + datagridview1[1,5].Value + " + " + datagridview1[1,17].Value;
      DGRatio[2,8].Value = datagridview1[1,5].Value + " / " + datagridview1[1,5].Value + " + " + datagridview1[1,17].Value;
      DGRatio[2,9].Value = datagridview1[1,17].Value + " / " + datagridview1[1,5].Value + " + " + datagridview1[1,17].Value;
      DGRatio[2,10].Value = datagridview1[1,9].Value + " / " + datagridview1[1,5].Value + " + " + datagridview1[1,17].Value;
      DGRatio[2,11].Value = datagridview1[1,8].Value + " / " + datagridview1[1,5].Value + " + " + datagridview1[1,17].Value;
      DGRatio[2,12].Value = datagridview1[1,4].Value + " / " + datagridview1[1,20].Value ;
      DGRatio[2,13].Value = datagridview1[1,14].Value + " / " + datagridview1[1,5].Value + " + " + datagridview1[1,17].Value;
      // Rows 14 and 15 put two values before the divisor: datagridview1 rows 15 and 16, then rows
      // 23 and 24.
      DGRatio[2,14].Value = datagridview1[1,15].Value + " + " + datagridview1[1,16].Value + " / " + datagridview1[1,5].Value + " + " + datagridview1[1,17].Value;
      DGRatio[2,15].Value = datagridview1[1,23].Value + " + " + datagridview1[1,24].Value +  " / " + datagridview1[1,5].Value + " + " + datagridview1[1,17].Value;
      // Rows 16 and 17 copy the cell values as they are, with no formula text.
      DGRatio[2,16].Value = datagridview1[1,12].Value;
      DGRatio[2,17].Value = datagridview1[1,13].Value;

      // The same sixteen rows are built from datagridview1 column 2 into DGRatio column 3, and
      // again below from column 3 into column 5.
      DGRatio[3,2].Value = datagridview1[2,2].Value + " / " + datagridview1[2,4].Value ;
      DGRatio[3,3].Value = datagridview1[2,3].Value + " / " + datagridview1[2,4].Value ;
      DGRatio[3,4].Value = datagridview1[2,5].Value + " + " + datagridview1[2,17].Value + " / " + datagridview1[2,7].Value  ;
      DGRatio[3,5].Value = datagridview1[2,18].Value + " / " + datagridview1[2,7].Value ;
      DGRatio[3,6].Value = datagridview1[2,19].Value + " / " + datagridview1[2,7].Value;
      DGRatio[3,7].Value = datagridview1[2,18].Value + " / " + datagridview1[2,5].Value + " + " + datagridview1[2,17].Value;
      DGRatio[3,8].Value = datagridview1[2,5].Value + " / " + datagridview1[2,5].Value + " + " + datagridview1[2,17].Value;
      DGRatio[3,9].Value = datagridview1[2,17].Value + " / " + datagridview1[2,5].Value + " + " + datagridview1[2,17].Value;
      DGRatio[3,10].Value = datagridview1[2,9].Value + " / " + datagridview1[2,5].Value + " + " + datagridview1[2,17].Value;
      DGRatio[3,11].Value = datagridview1[2,8].Value + " / " + datagridview1[2,5].Value + " + " + datagridview1[2,17].Value;
      DGRatio[3,12].Value = datagridview1[2,4].Value + " / " + datagridview1[2,20].Value ;
      DGRatio[3,13].Value = datagridview1[2,14].Value + " / " + datagridview1[2,5].Value + " + " + datagridview1[2,17].Value;
      DGRatio[3,14].Value = datagridview1[2,15].Value + " + " + datagridview1[2,16].Value + " / " + datagridview1[2,5].Value + " + " + datagridview1[2,17].Value;
      DGRatio[3,15].Value = datagridview1[2,23].Value + " + " + datagridview1[2,24].Value +  " / " + datagridview1[2,5].Value + " + " + datagridview1[2,17].Value;
      DGRatio[3,16].Value = datagridview1[2,12].Value;
      DGRatio[3,17].Value = datagridview1[2,13].Value;

      DGRatio[5,2].Value = datagridview1[3,2].Value + " / " + datagridview1[3,4].Value ;
      DGRatio[5,3].Value = datagridview1[3,3].Value + " / " + datagridview1[3,4].Value ;
      DGRatio[5,4].Value = datagridview1[3,5].Value + " + " + datagridview1[3,17].Value + " / " + datagridview1[3,7].Value  ;
      DGRatio[5,5].Value = datagridview1[3,18].Value + " / " + datagridview1[3,7].Value ;
      DGRatio[5,6].Value = datagridview1[3,19].Value + " / " + datagridview1[3,7].Value;
      DGRatio[5,7].Value = datagridview1[3,18].Value + " / " + datagridview1[3,5].Value + " + " + datagridview1[3,17].Value;
      DGRatio[5,8].Value = datagridview1[3,5].Value + " / " + datagridview1[3,5].Value + " + " + datagridview1[3,17].Value;
      DGRatio[5,9].Value = datagridview1[3,17].Value + " / " + datagridview1[3,5].Value + " + " + datagridview1[3,17].Value;
      DGRatio[5,10].Value = datagridview1[3,9].Value + " / " + datagridview1[3,5].Value + " + " + datagridview1[3,17].Value;
      DGRatio[5,11].Value = datagridview1[3,8].Value + " / " + datagridview1[3,5].Value + " + " + datagridview1[3,17].Value;
      DGRatio[5,12].Value = datagridview1[3,4].Value + " / " + datagridview1[3,20].Value ;
      DGRatio[5,13].Value = datagridview1[3,14].Value + " / " + datagridview1[3,5].Value + " + " + datagridview1[3,17].Value;
      DGRatio[5,14].Value = datagridview1[3,15].Value + " + " + datagridview1[3,16].Value + " / " + datagridview1[3,5].Value + " + " + datagridview1[3,17].Value;
      DGRatio[5,15].Value = datagridview1[3,23].Value + " + " + datagridview1[3,24].Value +  " / " + datagridview1[3,5].Value + " + " + datagridview1[3,17].Value;
      DGRatio[5,16].Value = datagridview1[3,12].Value;
      DGRatio[5,17].Value = datagridview1[3,13].Value;
    }

    private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Imports Annexure G records from a chosen .xls file into tblAnnexures under cTableId
    /// 'DOPNEW'. It does nothing if the dialog gives no file name, or if GrdType is neither
    /// 'DOPNEW' nor 'DOPNEWAnnXG'.
    /// </summary>
    private void CmdExcel_Click(object sender, System.EventArgs e)
    {   
      string fileName = "";
      double MaxId = 0;
      DataSet dts = new DataSet();
      string sVal = "";
      // Clearing FileName first means a cancelled dialog leaves it empty, which the check below
      // treats as no file chosen.
      openFileDialog1.FileName = "";
      openFileDialog1.Filter = "Excel Files |*.xls";
      openFileDialog1.ShowDialog();
      fileName = openFileDialog1.FileName;
      if (fileName.ToString() != "")
      {
        if (GrdType == "DOPNEW" || GrdType == "DOPNEWAnnXG")
        {
          string sExcelTableName = "[AnnexG$]";
          // Only the seven named columns are read, and the sheet query itself drops rows whose TIN
          // cell is null. The header texts, including the asterisk in 'TIN or RC Number*', must
          // match the workbook exactly.
          DataTable excelData = OpenEcelSheet(fileName, "AnnexG", "SELECT  `Name of Dealer`,`TIN or RC Number*`,`Declaration or Certificate Type`,`Issuing State`,`Declaration No`,`Gross Amount`,`Amount for which declaration received` FROM  " + sExcelTableName + " where `TIN or RC Number*` is not null");
          // A null table ends the import at once, before the existing-data check and without a
          // message here.
          if (excelData == null) return;
          if (excelData.Rows.Count == 0)
          {
            MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            objConexionExcel.Close();
            return;
          }
          else
          {
            // Only rows for the same code number and year, tagged 'DOPNEW' as the grid saves them in
            // both layouts, count as existing data. Records for other tables or years are not touched.
            DataTable dtCheckDelete = od.Execute("select * from tblAnnexures where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = 'DOPNEW'", "Data");
            if (dtCheckDelete.Rows.Count > 0)
            {
              // The dialog result is compared as text. 'Yes' deletes the existing rows before
              // importing, and 'Cancel' closes the workbook connection and stops. 'No' falls
              // through, so the new rows are appended after the old ones.
              sVal = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
              if (sVal == "Yes")
                od.Execute("delete from tblAnnexures where nCodeNo=" + clsCommon.vCodeNo  + " and nFinYear=" + clsCommon.nFyear + " and cTableId = 'DOPNEW' ", "Data");
              else if (sVal == "Cancel")
              {
                objConexionExcel.Close();
                return;
              }
            }
            int cnt = 0;
            string dealertin = "";
            // Each sheet row becomes one inserted record, in sheet order.
            for (int i = 0; i < excelData.Rows.Count; i++)
            {
              dealertin = "";
              if ((excelData.Rows[i]["TIN or RC Number*"].ToString() ?? "") != "")
              {
                // A TIN containing 'V' anywhere is kept as it is, and any other non-empty TIN gets
                // 'V' appended, so '12345' is stored as '12345V'. An empty TIN cell leaves
                // dealertin empty.
                if (excelData.Rows[i]["TIN or RC Number*"].ToString().LastIndexOf("V") >= 0)
                {
                  dealertin = excelData.Rows[i]["TIN or RC Number*"].ToString() ?? "";
                }
                else
                {
                  dealertin = excelData.Rows[i]["TIN or RC Number*"].ToString() + "V";
                }
              }
              try
              {
                // The next ID is read again for every row: one above the current largest nID, or 1
                // when the table has none. If the largest nID is 41, this row gets 42.
                dts.Merge(od.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAnnexures ", "tblAnnexures"));
                if (dts.Tables["tblAnnexures"].Rows.Count > 0)
                {
                  MaxId = Convert.ToDouble(dts.Tables["tblAnnexures"].Rows[0]["MaxId"]);
                }
                // Every value, including the code number, year and ID, goes in as a quoted
                // literal. Single quotes are doubled so that text containing an apostrophe is
                // stored intact. Issuing State is also trimmed and upper-cased.
                od.Execute("INSERT INTO  tblAnnexures(nCodeNo , nFinYear,nID,cTableId,cDealerName,cTinNo,cDealerType,cFormIssued,cDCNo,cGrossAmt,cAmtW) values ('" + clsCommon.vCodeNo  + "','" + clsCommon.nFyear + "','" + MaxId + "','DOPNEW','" + excelData.Rows[i]["Name of Dealer"].ToString().Replace("'", "''") + "','" + dealertin.Replace("'", "''") + "','" + excelData.Rows[i]["Declaration or Certificate Type"].ToString().Replace("'", "''") + "','" + excelData.Rows[i]["Issuing State"].ToString().Trim().ToUpper().Replace("'", "''") + "','" + excelData.Rows[i]["Declaration No"].ToString().Replace("'", "''") + "','" + excelData.Rows[i]["Gross Amount"].ToString().Replace("'", "''") + "','" + excelData.Rows[i]["Amount for which declaration received"].ToString().Replace("'", "''") + "')");
                // Clearing the DataSet empties the merged table. The next Merge then leaves the
                // freshly read maximum in Rows[0], instead of adding it after the first one read.
                dts.Clear();
                cnt += 1;
              }
              catch (System.Exception ex)
              {
                // A failure while reading the ID or inserting stops the import at that row, and
                // the count message and grid reload below are skipped.
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
              }
            }
            // Once every row has been inserted, both annexure grids are reloaded so they show what
            // the table now holds.
            if (cnt > 0)
            {
              MessageBox.Show(cnt.ToString() + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
              o.FillAnnexureG(datagridview1);
              FillAnnexureGNEW();
            }
            else
              MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The workbook connection is closed on this path whether or not any row was imported.
            objConexionExcel.Close();
          }
        }
      }
    }
  }
}
