/*
 * Opens a register workbook written by clsOutputRegister.ShowReport and shows its first sheet in a
 * read-only grid, one grid row per sheet row. The constructor only fixes the file path and hooks
 * Load, and frmReport_Load does the reading, so a missing file is reported only when the form is
 * shown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ValraNex
{
    /// <summary>
    /// Shows a register workbook written by the output registers (first sheet, one grid row per
    /// sheet row). A file name without a folder is looked for where the registers write it.
    /// </summary>
    public class frmReport : Form
    {
        private DataGridView dgvReport = new DataGridView();
        private string vFileName;

        public frmReport(string cFileName)
        {
            // A rooted path is used as given, while a bare name resolves to the folder that holds
            // the database, where ShowReport writes its files.
            vFileName = Path.IsPathRooted(cFileName) ? cFileName : clsOutputRegister.ReportPath(cFileName);
            Text = Path.GetFileName(vFileName);
            ClientSize = new System.Drawing.Size(800, 500);
            dgvReport.Dock = DockStyle.Fill;
            dgvReport.AllowUserToAddRows = false;
            dgvReport.ReadOnly = true;
            dgvReport.RowHeadersVisible = false;
            Controls.Add(dgvReport);
            Load += new EventHandler(frmReport_Load);
        }

        private void frmReport_Load(object sender, EventArgs e)
        {
            if (!File.Exists(vFileName))
            {
                MessageBox.Show("Report File Not Found : " + vFileName, "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ISheet xSheet;
            using (FileStream fs = File.OpenRead(vFileName))
            {
                xSheet = new HSSFWorkbook(fs).GetSheetAt(0);
            }
            DataFormatter fmt = new DataFormatter();
            for (int r = 0; r <= xSheet.LastRowNum; r++)
            {
                IRow xRow = xSheet.GetRow(r);
                int nCells = xRow == null ? 0 : xRow.LastCellNum;
                // Columns grow to the widest row seen so far, and headers wrap after Z, so the
                // 27th column is headed A again.
                while (dgvReport.Columns.Count < nCells)
                {
                    dgvReport.Columns.Add("C" + dgvReport.Columns.Count, ((char)('A' + dgvReport.Columns.Count % 26)).ToString());
                }
                object[] vCells = new object[dgvReport.Columns.Count];
                for (int c = 0; c < nCells; c++)
                {
                    vCells[c] = fmt.FormatCellValue(xRow.GetCell(c));
                }
                // A sheet row with no cells, such as the blank row ShowReport leaves after the
                // heading, still adds an empty grid row so the rows stay aligned, but rows read
                // before the first column exists are dropped.
                if (dgvReport.Columns.Count > 0)
                {
                    dgvReport.Rows.Add(vCells);
                }
            }
        }
    }
}
