using System.Data;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;

namespace ValraNex
{
    partial class ClseFile704
    {
        /// <summary>
        /// Fills sheet 24 (Annexure K) with the turnover determination lines of schedules 1, 2, 3
        /// and 6, as the printed Annexure K lists them: description, then the five amounts.
        /// </summary>
        void EFile704AnnK(Workbook xBook, clsDBConnection obcon)
        {
            Worksheet sht = (Worksheet)xBook.Worksheets[24];
            DataTable dtbl = obcon.setDataSetParam("select cDescription,cDes1,cDes2,cDes3,cDes4,cDes5 from tblBalanceSheet where nCodeNo = ? and nFinYear = ? and cFormID in ('DeterminationTOSch1','DeterminationTOSch2','DeterminationTOSch3','DeterminationTOSch6')", "DATA", clsCommon.vCodeNo, clsCommon.nFyear);
            // At most 1000 lines are written, in rows 7..1006.
            for (int i = 0; i < dtbl.Rows.Count && i < 1000; i++)
            {
                sht.Cells[7 + i, 2] = dtbl.Rows[i]["cDescription"] + "";
                for (int j = 1; j <= 5; j++)
                    sht.Cells[7 + i, 2 + j] = Program.val(dtbl.Rows[i]["cDes" + j] + "");
            }
        }
    }
}
