/*
 * Opens an Excel workbook in a hidden Excel instance and picks a worksheet by register type. It
 * walks the sheet's rows from row 4 upward, comparing part of column 1 against
 * clsCommon.nPeriodID, then closes every open workbook and quits Excel.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace ValraNex
{
    class ClsImport
    {

        public void ImportLocalRegister(string vPath, string vRegType)
        {
            int irow = 0;
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel.Worksheet xSheet = new Worksheet();
            Microsoft.Office.Interop.Excel.Workbook xBook;
            
            if (vRegType == "Purchase")
            {
                xBook = xlApp.Workbooks.Open(vPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlApp.Worksheets[1];
            }
            else
            {
                // Registers other than Purchase open read-only, without updating links, and with a
                // tab delimiter that Excel applies only to text files.
                xBook = xlApp.Workbooks.Open(vPath, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, null, null);
                xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlApp.Worksheets[2];
            }
            xlApp.Visible = false;
            
            
            // 65536 is the row count of an .xls sheet, so the loop visits rows 4 through 65535.
            for (irow = 4; irow < 65536; irow++)
            {
                if ((clsCommon.nPeriodID == Convert.ToInt32((xSheet.Cells[irow, 1]).ToString().Substring(irow,2))))
                {
                }
            }
            xBook = null;
            // Workbooks.Close closes every workbook in this Excel instance before Quit ends it.
            xlApp.Workbooks.Close();
            xSheet = null;
            xlApp.Quit();
            xlApp = null;
        }
        

    }
}
