/*
 * Lets the user pick an .xls REM workbook, opens a copy of it through Excel so EnableCheck can
 * enable the sections it holds, then discards the copy and quits Excel.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValraNex.Forms
{
    public partial class FrmRemImport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Picks the REM workbook and lets EnableCheck enable the sections its form type holds.
        /// </summary>
        private void CmdBrowse_Click(object sender, EventArgs e)
        {
            OFD.Filter = "Rem files (*.xls)|*.xls";
            if (OFD.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            TxtPath.Text = OFD.FileName;
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
            // Doubled backslashes are collapsed, which would also cut a network path's leading
            // pair, so one is added back: \\srv\share\a.xls stays \\srv\share\a.xls.
            Workbook xlBook = xlApp.Workbooks.Add((TxtPath.Text.StartsWith(@"\\") ? @"\" : "") + TxtPath.Text.Replace(@"\\", @"\"));
            EnableCheck(xlBook, TxtPath.Text);
            // Closing without saving leaves the chosen file untouched.
            xlBook.Close(false, Type.Missing, Type.Missing);
            xlApp.Quit();
        }
    }
}
