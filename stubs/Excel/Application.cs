// Stand-in for Microsoft Excel's COM automation (Microsoft.Office.Interop.Excel): Application,
// Workbooks, Workbook and Sheets, with only the members ValraNex calls. Excel can't run here, so
// the workbooks are real .xls files handled by NPOI: a template that is not there starts a blank
// workbook, SaveCopyAs/SaveAs write .xls, and Run (a template's VBA macro) does nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly Workbooks workbooks;

        public Application()
        {
            workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get { return workbooks; } }

        /// <summary>The sheets of the active workbook (the one opened or added last).</summary>
        public Sheets Worksheets { get { return workbooks.Active.Worksheets; } }

        public bool Visible { get; set; }

        /// <summary>Runs a VBA macro in Excel. The templates' macros can't run here: does nothing.</summary>
        public dynamic Run(object Macro, params object[] Args)
        {
            return null;
        }

        public void Quit()
        {
            workbooks.Close();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly Application application;
        private readonly List<Workbook> books = new List<Workbook>();

        internal Workbooks(Application app)
        {
            application = app;
        }

        internal Workbook Active
        {
            get
            {
                if (books.Count == 0)
                    throw new InvalidOperationException("No workbook is open.");
                return books[books.Count - 1];
            }
        }

        public int Count { get { return books.Count; } }

        /// <summary>A new workbook based on the template file (left as it is); a blank workbook
        /// when no template is given or the file is not there.</summary>
        public Workbook Add(object Template = null)
        {
            string path = Template as string;
            bool found = path != null && File.Exists(path);
            return Keep(new Workbook(this, found ? Read(path, null) : new HSSFWorkbook(), null, !found));
        }

        /// <summary>Opens an Excel file; a file that is not a workbook is read as delimited text
        /// (Delimiter, tab by default), one sheet.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            if (!File.Exists(Filename))
                throw new FileNotFoundException("'" + Filename + "' could not be found.", Filename);
            return Keep(new Workbook(this, Read(Filename, Delimiter as string), Filename, false));
        }

        public void Close()
        {
            books.Clear();
        }

        internal void Remove(Workbook book)
        {
            books.Remove(book);
        }

        private Workbook Keep(Workbook book)
        {
            books.Add(book);
            return book;
        }

        private static IWorkbook Read(string path, string delimiter)
        {
            byte[] data = File.ReadAllBytes(path);
            bool ole2 = data.Length > 8 && data[0] == 0xD0 && data[1] == 0xCF && data[2] == 0x11 && data[3] == 0xE0;
            bool zip = data.Length > 4 && data[0] == 0x50 && data[1] == 0x4B;
            if (ole2)
                return new HSSFWorkbook(new MemoryStream(data), true);
            if (zip)
                return WorkbookFactory.Create(new MemoryStream(data));

            HSSFWorkbook wb = new HSSFWorkbook();
            ISheet sheet = wb.CreateSheet(Path.GetFileNameWithoutExtension(path));
            string[] lines = Encoding.Default.GetString(data).Replace("\r\n", "\n").Split('\n');
            string sep = string.IsNullOrEmpty(delimiter) ? "\t" : delimiter;
            for (int r = 0; r < lines.Length; r++)
            {
                if (lines[r] == "")
                    continue;
                IRow row = sheet.CreateRow(r);
                string[] fields = lines[r].Split(new[] { sep }, StringSplitOptions.None);
                for (int c = 0; c < fields.Length; c++)
                {
                    double d;
                    if (double.TryParse(fields[c], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                        row.CreateCell(c).SetCellValue(d);
                    else if (fields[c] != "")
                        row.CreateCell(c).SetCellValue(fields[c]);
                }
            }
            return wb;
        }
    }

    public class Workbook
    {
        private readonly Workbooks owner;
        private readonly Sheets sheets;
        private readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
        internal readonly IWorkbook Book;
        /// <summary>True for a blank workbook (no template, or a template that is not there).</summary>
        internal readonly bool Blank;

        internal Workbook(Workbooks owner, IWorkbook book, string fullName, bool blank)
        {
            this.owner = owner;
            Book = book;
            Blank = blank;
            FullName = fullName;
            sheets = new Sheets(this);
        }

        public string FullName { get; private set; }

        public Sheets Worksheets { get { return sheets; } }

        public Sheets Sheets { get { return sheets; } }

        /// <summary>Writes the workbook as it is now to Filename; the workbook stays open.</summary>
        public void SaveCopyAs(object Filename)
        {
            Write(Convert.ToString(Filename));
        }

        public void SaveAs(object Filename)
        {
            FullName = Convert.ToString(Filename);
            Write(FullName);
        }

        /// <summary>Closes the workbook, saving it first only when SaveChanges is true.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                string name = Filename as string;
                SaveAs(string.IsNullOrEmpty(name) ? FullName : name);
            }
            owner.Remove(this);
        }

        private void Write(string path)
        {
            if (Book.NumberOfSheets == 0)
                Book.CreateSheet("Sheet1");
            for (int i = 0; i < Book.NumberOfSheets; i++)
                Book.GetSheetAt(i).ForceFormulaRecalculation = true;
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                Book.Write(fs, false);
        }

        /// <summary>A cell style like 'from' with the given changes, made once per workbook.</summary>
        internal ICellStyle Style(ICellStyle from, bool? bold, HorizontalAlignment? align, short? fill, string format)
        {
            string key = from.Index + "|" + bold + "|" + align + "|" + fill + "|" + format;
            ICellStyle style;
            if (styles.TryGetValue(key, out style))
                return style;
            style = Book.CreateCellStyle();
            style.CloneStyleFrom(from);
            if (bold.HasValue)
            {
                IFont old = from.GetFont(Book);
                IFont font = Book.CreateFont();
                font.FontName = old.FontName;
                font.FontHeightInPoints = old.FontHeightInPoints;
                font.Color = old.Color;
                font.IsItalic = old.IsItalic;
                font.Underline = old.Underline;
                font.IsBold = bold.Value;
                style.SetFont(font);
            }
            if (align.HasValue)
                style.Alignment = align.Value;
            if (fill.HasValue)
            {
                style.FillForegroundColor = fill.Value;
                style.FillPattern = FillPattern.SolidForeground;
            }
            if (format != null)
                style.DataFormat = Book.CreateDataFormat().GetFormat(format);
            styles[key] = style;
            return style;
        }
    }

    /// <summary>The sheets of a workbook; Item is 1-based or a sheet name. In a blank workbook (in
    /// place of a missing template) a sheet that is not there yet is made on first use; a workbook
    /// read from a file fails, as Excel does, on a sheet it does not have.</summary>
    public class Sheets
    {
        private readonly Workbook book;
        private readonly Dictionary<ISheet, Worksheet> made = new Dictionary<ISheet, Worksheet>();

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        public int Count { get { return book.Book.NumberOfSheets; } }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public dynamic this[object Index] { get { return get_Item(Index); } }

        public dynamic get_Item(object Index)
        {
            IWorkbook wb = book.Book;
            ISheet sheet;
            string name = Index as string;
            if (!book.Blank && (name != null ? wb.GetSheet(name) == null : Convert.ToInt32(Index) > wb.NumberOfSheets))
                throw new System.Runtime.InteropServices.COMException("Invalid index.", unchecked((int)0x8002000B));
            if (name != null)
                sheet = wb.GetSheet(name) ?? wb.CreateSheet(name);
            else
            {
                int n = Convert.ToInt32(Index);
                if (n < 1)
                    throw new ArgumentOutOfRangeException("Index");
                for (int k = wb.NumberOfSheets + 1; wb.NumberOfSheets < n; k++)
                    if (wb.GetSheet("Sheet" + k) == null)
                        wb.CreateSheet("Sheet" + k);
                sheet = wb.GetSheetAt(n - 1);
            }
            Worksheet ws;
            if (!made.TryGetValue(sheet, out ws))
            {
                ws = new WorksheetClass();
                ws.Attach(book, sheet);
                made[sheet] = ws;
            }
            return ws;
        }
    }
}
