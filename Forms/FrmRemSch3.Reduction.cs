using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
    public partial class FrmRemSch3 : System.Windows.Forms.Form
    {


        private void Sch3Reduction(Workbook xBook, bool vOverwrite, clsDBConnection obcon)
        {
            // Schedule 3 - Reduction in Input Tax  -------------------
            double vTmp7;
            double vTmp6;
            double vTmp5;
            double sstmp;
            double vsstmp;
            Worksheet worksheet = (Worksheet)xBook.Worksheets[2];
            System.Data.DataTable DtblTemp = new System.Data.DataTable();

            if (vOverwrite == true)
            {
                // Overwrite mode clears all three schedule rows up front, before any cell is read,
                // so a workbook row that is zero or blank leaves no saved row behind.
                obcon.Execute("delete from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid In ('2','3','4')");
            }
            // Sheet rows 121, 122 and 123 map to saved cRowid values 2, 3 and 4. Other rows keep
            // vTmp5 at -1 and are skipped further down.
            for (int vrowno = 121; vrowno <= 123; vrowno++)
            {
                vTmp5 = -1;
                vTmp6 = 0; vTmp7 = 0; sstmp = 0; vsstmp = 0;

                if (vrowno == 121) vTmp5 = 2;
                if (vrowno == 122) vTmp5 = 3;
                if (vrowno == 123) vTmp5 = 4;

                // Merge mode adds each workbook amount to the sum already saved for that row. A
                // row with nothing saved gives a null sum, which is read here as zero. Example:
                // cell 500 plus saved 200 gives 700.
                if (vOverwrite == false)
                {
                    // Column 19 feeds both cAmt1 (return) and cAmt3 (audit), and column 25 feeds
                    // both cAmt2 and cAmt4. Each total adds its own saved column to the same cell
                    // value.
                    if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                    {
                        vTmp6 = Program.val(worksheet.Cells[vrowno, 19].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vTmp5 + "'") + "");
                        vTmp7 = Program.val(worksheet.Cells[vrowno, 25].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vTmp5 + "'") + "");
                        sstmp = Program.val(worksheet.Cells[vrowno, 19].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vTmp5 + "'") + "");
                        vsstmp = Program.val(worksheet.Cells[vrowno, 25].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vTmp5 + "'") + "");
                    }
                    else if (ChkAsPerReturn.Checked == true)
                    {
                        vTmp6 = Program.val(worksheet.Cells[vrowno, 19].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vTmp5 + "'") + "");
                        vTmp7 = Program.val(worksheet.Cells[vrowno, 25].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vTmp5 + "'") + "");
                    }
                    else if (ChkAsPerAudit.Checked == true)
                    {
                        sstmp = Program.val(worksheet.Cells[vrowno, 19].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt3) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vTmp5 + "'") + "");
                        vsstmp = Program.val(worksheet.Cells[vrowno, 25].Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt4) from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + vTmp5 + "'") + "");
                    }
                }
                else
                {
                    vTmp6 = Program.val(worksheet.Cells[vrowno, 19].Value2 + "");
                    vTmp7 = Program.val(worksheet.Cells[vrowno, 25].Value2 + "");
                    sstmp = Program.val(worksheet.Cells[vrowno, 19].Value2 + "");
                    vsstmp = Program.val(worksheet.Cells[vrowno, 25].Value2 + "");
                }



                // A row is written only if at least one amount is positive. Rows that are all zero
                // or negative are left as they stand. In overwrite mode that means no row at all,
                // since the rows were deleted earlier.
                if (Program.val(vTmp6 + "") > 0 || Program.val(vTmp7 + "") > 0 || Program.val(sstmp + "") > 0 || Program.val(vsstmp + "" ) > 0)
                {
                    if (vTmp5 != -1)
                    {
                        if (vOverwrite == false)
                        {
                            // When both boxes are checked, all four columns already hold merged
                            // totals, so the row is replaced outright. Deleting first also
                            // collapses any duplicate rows into one.
                            if (ChkAsPerAudit.Checked == true && ChkAsPerReturn.Checked == true)
                            {
                                obcon.Execute("delete from tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and  cRowid ='" + Program.val(vTmp5 + "") + "'");
                                obcon.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','cReductionSch3','" + vTmp5 + "','0','" + vTmp6 + "','" + vTmp7 + "','" + sstmp + "','" + vsstmp + "')");
                            }
                            else if (ChkAsPerReturn.Checked == true)
                            {
                                // An existing row gets only cAmt1 and cAmt2 updated, so its saved
                                // audit amounts stay as they were.
                                DtblTemp = obcon.Execute("Select *  From tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + Program.val(vTmp5 + "") + "'", "DATA");
                                if (DtblTemp.Rows.Count > 0)
                                {
                                    obcon.Execute("Update tblSchReduction set cAmt1=" + vTmp6 + ",cAmt2=" + vTmp7 + "  where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + Program.val(vTmp5 + "") + "'");
                                }
                                else
                                {
                                    // A new row inserted for a return-only import stores 0 in
                                    // cAmt3 and cAmt4, because sstmp and vsstmp were never set in
                                    // this branch.
                                    obcon.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','cReductionSch3','" + vTmp5 + "','0','" + vTmp6 + "','" + vTmp7 + "','" + sstmp + "','" + vsstmp + "')");
                                }
                            }
                            else if (ChkAsPerAudit.Checked == true)
                            {
                                // This mirrors the return branch. An existing row keeps cAmt1 and
                                // cAmt2, and only the audit pair is updated.
                                DtblTemp = obcon.Execute("Select *  From tblSchReduction where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + Program.val(vTmp5 + "") + "'", "DATA");
                                if (DtblTemp.Rows.Count > 0)
                                {
                                    obcon.Execute("Update tblSchReduction set cAmt3=" + sstmp + " ,cAmt4=" + vsstmp + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='cReductionSch3' and cRowid ='" + Program.val(vTmp5 + "") + "'");
                                }
                                else
                                {
                                    // A new row inserted for an audit-only import stores 0 in
                                    // cAmt1 and cAmt2.
                                    obcon.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','cReductionSch3','" + vTmp5 + "','0','" + vTmp6 + "','" + vTmp7 + "','" + sstmp + "','" + vsstmp + "')");
                                }
                            }
                        }
                        else
                        {
                            // No delete is needed here, because the delete at the top of the
                            // method already removed rows 2 to 4 for this code and year.
                            obcon.Execute("insert into tblSchReduction(nCodeNo,nFinYear,cTableID,cRowid,cRate,cAmt1,cAmt2,cAmt3,cAmt4)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','cReductionSch3','" + vTmp5 + "','0','" + vTmp6 + "','" + vTmp7 + "','" + sstmp + "','" + vsstmp + "')");
                        }
                    }
                }
            }
        }

    }
}
