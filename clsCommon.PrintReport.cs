/*
 * Renders a DataGridView as a printable table in a word-processing document through a KDKWord
 * wrapper, and holds shared static settings and small helpers. PrintReport sets the page layout,
 * can print the client name read from the database, prints a centered caption, then fills table
 * 101 with a header row and one row per grid row. Each table column's width is that column's share
 * of the total grid width, and GetAlign carries each column's cell alignment over to the text
 * control. GetMonthID turns an English month name into its number, DisposeExcelInstance closes and
 * releases an Excel workbook and application, and the static fields hold application-wide state
 * such as period, year and paths.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ValraNex
{
    partial class clsCommon
    {
        public static void PrintReport(clsDBConnection Con, DataGridView GrdPurFromDealer, string Caption, bool PrintSrNo, bool PrintLandScap, bool PrintClientInfo)
        {
            KDKWord.KDKWord kw = StartKDKWord();
            // Orientation is only changed when landscape is requested; otherwise whatever
            // StartKDKWord set up stays.
            if (PrintLandScap) kw.SetOrient_Style(PrintLandScap);
            kw.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
            kw.ctl.PageMargins.Left = 50;
            kw.ctl.PageMargins.Right = 25;
            kw.ctl.PageMargins.Top = 50;
            kw.ctl.PageMargins.Bottom = 50;

            // Only the first of the 14 tab stops is filled in, a left tab at 1800; the other
            // entries keep their zero defaults.
            int[] tabPos = new int[14];
            TXTextControl.TabType[] tabType = new TXTextControl.TabType[14];
            tabType[0] = TXTextControl.TabType.LeftTab;
            tabPos[0] = 1800;
            kw.ctl.Selection.ParagraphFormat.TabPositions = tabPos;
            kw.ctl.Selection.ParagraphFormat.TabTypes = tabType;

            // The client query runs whether or not PrintClientInfo is set, but Rows[0] is only
            // read inside the branch, so an empty result matters only when the client line is
            // printed.
            System.Data.DataTable ClientDt = Con.setDataSetParam("Select cDisplayCodeNo, cClientName from tblClientMaster where nCodeNo = ?", "tblClientMaster", vCodeNo);
            if (PrintClientInfo)
            {
                kw.SelBold(true);
                // The client name is printed bold at size 250, then the size drops to 200 for the
                // caption and table.
                kw.ctl.Selection.FontSize = 250;
                kw.ctl.Selection.Text = ClientDt.Rows[0][1] + "\n";
                kw.ctl.Selection.FontSize = 200;
                kw.SelBold(false);
                kw.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
            }

            kw.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
            kw.SelBold(true);
            kw.ctl.Selection.Text = Caption + "\n\n";
            kw.SelBold(false);

            // Table column count is one for the serial column when PrintSrNo is set, plus one per
            // visible grid column; three visible columns with serial numbers give four.
            int SrColCnt = PrintSrNo ? 1 : 0;
            string ColWidth = "";
            double TotCW = 0;

            for (int a = 0; a < GrdPurFromDealer.ColumnCount; a++)
                if (GrdPurFromDealer.Columns[a].Visible)
                    SrColCnt++;

            // Table id 101 is used by every later call. Table rows are 1-based: row 1 is the
            // header and grid row i is written to row i + 2.
            kw.CreateTable(101, GrdPurFromDealer.Rows.Count + 2, SrColCnt, 0);

            // Reset so the counter again tracks the table column being written, now for the header
            // loop.
            SrColCnt = PrintSrNo ? 1 : 0;

            // TotCW adds a fixed 50 for the serial column to the widths of the visible columns;
            // hidden columns are left out so the percentages cover only printed columns.
            for (int a = 0; a < GrdPurFromDealer.ColumnCount; a++)
            {
                if (a == 0 && PrintSrNo)
                    TotCW += 50;
                if (GrdPurFromDealer.Columns[a].Visible)
                {
                    TotCW += GrdPurFromDealer.Columns[a].Width;
                }
            }


            for (int a = 0; a < GrdPurFromDealer.ColumnCount; a++)
            {
                if (a == 0 && PrintSrNo)
                {
                    // The "Sr." header goes into column 1, because SrColCnt is still 1 here and is
                    // only incremented for the visible columns that follow.
                    kw.SelTableCell(101, 1, SrColCnt);
                    kw.SelBold(true);
                    kw.TableText(101, 1, SrColCnt, "Sr.");
                    // Widths become percentages of TotCW: with serial 50 and visible widths 100
                    // and 250, the total is 400 and the list reads "12.5,25,62.5".
                    ColWidth += ((ColWidth == "") ? "" : ",") + (Convert.ToDouble(50) / Convert.ToDouble(TotCW) * 100).ToString();
                }

                if (GrdPurFromDealer.Columns[a].Visible)
                {
                    SrColCnt++;
                    kw.SelTableCell(101, 1, SrColCnt);
                    kw.SelBold(true);
                    kw.TableText(101, 1, SrColCnt, GrdPurFromDealer.Columns[a].HeaderText ?? "");
                    ColWidth += ((ColWidth == "") ? "" : ",") + (Convert.ToDouble(GrdPurFromDealer.Columns[a].Width) / Convert.ToDouble(TotCW) * 100).ToString();
                }
            }

            // The list holds one percentage per table column, in table column order.
            kw.SetTableColWidth(101, ColWidth);

            for (int i = 0; i < GrdPurFromDealer.Rows.Count; i++)
            {
                // Each grid row restarts the table column counter; the serial cell is written
                // first when PrintSrNo is set, then the visible grid columns.
                SrColCnt = PrintSrNo ? 1 : 0;

                // A row is added after row i whenever the table's row count is not above i + 1, so
                // the row i + 2 written below exists.
                if (i + 1 >= kw.ctl.Tables.GetItem(101).Rows.Count)
                    kw.AddTableRow(101, i, 1, TXTextControl.TableAddPosition.After);

                // Serial numbers start at 1 and follow grid order.
                if (PrintSrNo)
                    kw.TableText(101, i + 2, 1, (i + 1).ToString());

                for (int a = 0; a < GrdPurFromDealer.ColumnCount; a++)
                {
                    if (GrdPurFromDealer.Columns[a].Visible)
                    {
                        SrColCnt++;
                        // A null cell value converts to an empty string. The text is written first
                        // and the cell selected afterwards, so the alignment set next applies to
                        // that cell.
                        kw.TableText(101, i + 2, SrColCnt, Convert.ToString(GrdPurFromDealer[a, i].Value) ?? "");
                        kw.SelTableCell(101, i + 2, SrColCnt);
                        kw.ctl.Selection.ParagraphFormat.Alignment = GetAlign(GrdPurFromDealer.Columns[a].DefaultCellStyle.Alignment);
                    }
                }
            }
            // Collapses the selection so the last cell filled is not left selected when the
            // document is shown.
            kw.ctl.Selection.Length = 0;

            kw.ShowWord();

        }

        /// <summary>
        /// Only the horizontal part of the grid alignment is used; any value outside the nine
        /// listed, such as NotSet, falls back to Left.
        /// </summary>
        private static TXTextControl.HorizontalAlignment GetAlign(DataGridViewContentAlignment DGVCA)
        {
            switch (DGVCA)
            {
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    return TXTextControl.HorizontalAlignment.Center;
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    return TXTextControl.HorizontalAlignment.Left;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return TXTextControl.HorizontalAlignment.Right;
                default:
                    return TXTextControl.HorizontalAlignment.Left;
            }
        }

        /// <summary>
        /// Matches full English month names exactly and case-sensitively; anything else, including
        /// abbreviations, other casing or null, returns 0.
        /// </summary>
        public static int GetMonthID(string cLocation)
        {
            switch (cLocation)
            {
                case "January":
                    return 1;
                case "February":
                    return 2;
                case "March":
                    return 3;
                case "April":
                    return 4;
                case "May":
                    return 5;
                case "June":
                    return 6;
                case "July":
                    return 7;
                case "August":
                    return 8;
                case "September":
                    return 9;
                case "October":
                    return 10;
                case "November":
                    return 11;
                case "December":
                    return 12;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Closes the workbook without saving, quits Excel and releases its COM object, then forces
        /// a collection before killing the process. Either argument may be null and is then
        /// skipped, and any exception is swallowed so cleanup problems never reach the caller.
        /// </summary>
        public static void DisposeExcelInstance(Microsoft.Office.Interop.Excel.Application oExcelApp, Microsoft.Office.Interop.Excel.Workbook oExcelWorkBook)
        {
            try
            {
                if (oExcelWorkBook != null)
                {
                    oExcelWorkBook.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    oExcelWorkBook = null;
                }

                if (oExcelApp != null)
                {
                    oExcelApp.Quit();
                    Marshal.ReleaseComObject(oExcelApp);
                    oExcelApp = null;
                }

                // Collecting and then waiting for finalizers lets pending COM wrappers release
                // their references before the process is ended.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                //Kill the existing process in Windows.
                KillExcelProcess();
            }
            catch { }
        }

        public static string SetPassword = "<password>";
        public static string vLicKey = "";

        public static int nPeriodID = 0;
        public static int nFyear = 2008;            //If However Changes.
        public static int nRegisterForTheYear = 2008;
        public static int nReturnId = 2;
        public static int vDealerType = 0;

        public static bool FrmOpen = false;
        public static bool vDetail = false;
        public static bool vDetailITC = false;
        public static bool VCompostion = false;
        public static bool Taximp = false;
        public static string vPathBackup = "";
        public static string RestorePrompt = "";
        public static string bravetixPName = "Bravetix e MVAT";
        public static string nAppId = "0";
        public static string bdKd = "";
        public static string bd1Kd = "";
        /// <summary>
        /// Database file in the Data folder beside the running executable.
        /// </summary>
        public static string vDataPath = System.Windows.Forms.Application.StartupPath + @"\Data\DBMVAT.mdb";
        public static string vDefPath = System.Windows.Forms.Application.StartupPath;

        public static bool nFlagPurchase = false;
        public static string cDate = "";
        public static string cPlace = "";
        public static string vDisplayClientCode = "";
        public static string WhereCond = "";

        /// <summary>
        /// Names of the available color themes.
        /// </summary>
        public enum enThems
        {
            SteelBlue,
            WhiteSmoke,
            Papaya
        }
    }
}
