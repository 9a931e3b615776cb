// Stand-in for Microsoft Excel's COM automation (Microsoft.Office.Interop.Excel): Worksheet,
// Range (cells and areas), Font, Interior and the Xl enums, with only the members ValraNex calls,
// over an NPOI sheet. Indexers and the members callers reach through them are 'dynamic', as
// callers use them that way (ws.Cells[r, c].Value2, ws.Cells[r, c] = value); Value, Value2 and
// Text are 'object' as in Excel's interop, so string.Concat(((Range)c).Value2) takes an empty cell.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlWindows = 2 }

    public enum XlSheetVisibility { xlSheetHidden = 0 }

    public enum XlHAlign { xlHAlignCenter = -4108 }

    public class Worksheet
    {
        internal Workbook Book;
        internal ISheet Sheet;

        internal void Attach(Workbook book, ISheet sheet)
        {
            Book = book;
            Sheet = sheet;
        }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { Book.Book.SetSheetName(Book.Book.GetSheetIndex(Sheet), value); }
        }

        public XlSheetVisibility Visible
        {
            // The value is ignored, so the sheet is always hidden, while Excel applies the
            // visibility given and xlSheetVisible shows the sheet again.
            set { Book.Book.SetSheetHidden(Book.Book.GetSheetIndex(Sheet), SheetState.Hidden); }
        }

        /// <summary>All cells of the sheet; Cells[row, column] is one cell, 1-based.</summary>
        public Range Cells { get { return new Range(this, 0, 0, Range.LastRow, Range.LastCol); } }

        /// <summary>
        /// Columns is the whole cell range in this stub, so Columns[n] is the n-th cell of row 1,
        /// not the n-th column as in Excel: Columns[2] gives B1 here, where Excel gives all of
        /// column B.
        /// </summary>
        public Range Columns { get { return Cells; } }

        /// <summary>Range["A1"], Range["A1", "C3"], Range["A1:C3"].</summary>
        public Range Range { get { return Cells; } }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return Cells[Cell1, Cell2 ?? Cell1];
        }
    }

    public class WorksheetClass : Worksheet
    {
    }

    /// <summary>A rectangle of cells (0-based, inclusive) on one sheet.</summary>
    public class Range
    {
        internal const int LastRow = 65535, LastCol = 255;
        private readonly Worksheet ws;
        private readonly int r1, c1, r2, c2;

        internal Range(Worksheet ws, int r1, int c1, int r2, int c2)
        {
            this.ws = ws;
            this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
        }

        /// <summary>[row, column] (1-based, relative to this range; the column may be a letter),
        /// or two corners as addresses or ranges. Setting a cell sets its Value.</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                if (RowIndex is string || RowIndex is Range)
                {
                    Range a = Corner(RowIndex), b = Corner(ColumnIndex);
                    return new Range(ws, Math.Min(a.r1, b.r1), Math.Min(a.c1, b.c1), Math.Max(a.r2, b.r2), Math.Max(a.c2, b.c2));
                }
                int r = r1 + Convert.ToInt32(RowIndex) - 1;
                int c = c1 + (ColumnIndex is string ? CellReference.ConvertColStringToIndex((string)ColumnIndex) + 1 : Convert.ToInt32(ColumnIndex)) - 1;
                return new Range(ws, r, c, r, c);
            }
            set { ((Range)this[RowIndex, ColumnIndex]).Value = value; }
        }

        /// <summary>["A1"] or ["A1:C3"]: an address on the sheet; [n]: the n-th cell, row by row.</summary>
        public dynamic this[object Cell]
        {
            get
            {
                if (Cell is string)
                    return Corner(Cell);
                int n = Convert.ToInt32(Cell) - 1, w = c2 - c1 + 1;
                return new Range(ws, r1 + n / w, c1 + n % w, r1 + n / w, c1 + n % w);
            }
            set { ((Range)this[Cell]).Value = value; }
        }

        private Range Corner(object o)
        {
            Range r = o as Range;
            if (r != null)
                return r;
            string[] parts = Convert.ToString(o).Replace("$", "").Split(':');
            CellReference a = new CellReference(parts[0]), b = new CellReference(parts[parts.Length - 1]);
            return new Range(ws, a.Row, a.Col, b.Row, b.Col);
        }

        public Range Cells { get { return this; } }

        public Range EntireColumn { get { return new Range(ws, 0, c1, LastRow, c2); } }

        public dynamic ColumnWidth
        {
            get { return ws.Sheet.GetColumnWidth(c1) / 256.0; }
            set
            {
                int w = (int)Math.Min(255 * 256, Convert.ToDouble(value) * 256);
                if (c1 == 0 && c2 == LastCol)
                    ws.Sheet.DefaultColumnWidth = w / 256;
                else
                    for (int c = c1; c <= c2; c++)
                        ws.Sheet.SetColumnWidth(c, w);
            }
        }

        /// <summary>The value: numbers as double, dates as DateTime, text, bool; null when empty.</summary>
        public object Value
        {
            // For a range of more than one cell this returns only the top-left cell's value, while
            // Excel returns a two-dimensional array of all the values.
            get
            {
                ICell cell = Cell(false);
                if (cell != null && cell.CellType == CellType.Numeric && DateUtil.IsCellDateFormatted(cell))
                    return cell.DateCellValue;
                return Value2;
            }
            set
            {
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++)
                        Put(Cell(r, c, true), value);
            }
        }

        /// <summary>The value as Excel's Value2: dates stay numbers.</summary>
        public object Value2
        {
            get
            {
                ICell cell = Cell(false);
                if (cell == null)
                    return null;
                CellType type = cell.CellType;
                if (type == CellType.Formula)
                {
                    try
                    {
                        CellValue v = ws.Book.Book.GetCreationHelper().CreateFormulaEvaluator().Evaluate(cell);
                        switch (v.CellType)
                        {
                            case CellType.Numeric: return v.NumberValue;
                            case CellType.String: return v.StringValue;
                            case CellType.Boolean: return v.BooleanValue;
                            // A formula that evaluates to an error gives NPOI's small error code
                            // as an int, unlike Excel's interop, which returns a large negative
                            // Int32 error value.
                            case CellType.Error: return (int)v.ErrorValue;
                        }
                        return null;
                    }
                    catch (Exception)
                    {
                        type = cell.CachedFormulaResultType;
                    }
                }
                switch (type)
                {
                    case CellType.Numeric: return cell.NumericCellValue;
                    case CellType.String: return cell.StringCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue;
                    // A stored error cell also gives NPOI's small error code here, not the large
                    // negative Int32 that Excel's interop returns.
                    case CellType.Error: return (int)cell.ErrorCellValue;
                }
                return null;
            }
            set { Value = value; }
        }

        /// <summary>The value as the cell shows it.</summary>
        public object Text
        {
            get
            {
                ICell cell = Cell(false);
                if (cell == null)
                    return "";
                return new DataFormatter(CultureInfo.CurrentCulture).FormatCellValue(cell, ws.Book.Book.GetCreationHelper().CreateFormulaEvaluator());
            }
        }

        public dynamic Formula
        {
            get
            {
                ICell cell = Cell(false);
                if (cell == null)
                    return "";
                return cell.CellType == CellType.Formula ? "=" + cell.CellFormula : Convert.ToString(Value2);
            }
            set
            {
                string f = Convert.ToString(value);
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++)
                        if (f.StartsWith("="))
                            Cell(r, c, true).SetCellFormula(f.Substring(1));
                        else
                            Put(Cell(r, c, true), value);
            }
        }

        public Font Font { get { return new Font(this); } }

        public Interior Interior { get { return new Interior(this); } }

        public dynamic HorizontalAlignment
        {
            set
            {
                // Any value other than xlHAlignCenter becomes General alignment in this stub,
                // while Excel applies whichever alignment is passed.
                NPOI.SS.UserModel.HorizontalAlignment a = Convert.ToInt32(value) == (int)XlHAlign.xlHAlignCenter
                    ? NPOI.SS.UserModel.HorizontalAlignment.Center : NPOI.SS.UserModel.HorizontalAlignment.General;
                Restyle(null, a, null, null);
            }
        }

        /// <summary>Merges the range into one cell, or each of its rows when Across is true.</summary>
        public void Merge(object Across = null)
        {
            bool across = Across != null && Convert.ToBoolean(Across);
            if (across)
            {
                if (c2 > c1)
                    for (int r = r1; r <= r2; r++)
                        ws.Sheet.AddMergedRegion(new CellRangeAddress(r, r, c1, c2));
            }
            else if (r2 > r1 || c2 > c1)
                ws.Sheet.AddMergedRegion(new CellRangeAddress(r1, r2, c1, c2));
        }

        internal bool Bold
        {
            get
            {
                ICell cell = Cell(false);
                return cell != null && cell.CellStyle.GetFont(ws.Book.Book).IsBold;
            }
        }

        /// <summary>Gives each cell of the range a style with the given changes.</summary>
        internal void Restyle(bool? bold, NPOI.SS.UserModel.HorizontalAlignment? align, short? fill, string format)
        {
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                {
                    ICell cell = Cell(r, c, true);
                    cell.CellStyle = ws.Book.Style(cell.CellStyle, bold, align, fill, format);
                }
        }

        internal IWorkbook Book { get { return ws.Book.Book; } }

        private ICell Cell(bool make)
        {
            return Cell(r1, c1, make);
        }

        private ICell Cell(int r, int c, bool make)
        {
            IRow row = ws.Sheet.GetRow(r);
            if (row == null)
            {
                if (!make)
                    return null;
                row = ws.Sheet.CreateRow(r);
            }
            ICell cell = row.GetCell(c);
            if (cell == null && make)
                cell = row.CreateCell(c);
            return cell;
        }

        private void Put(ICell cell, object value)
        {
            Range other = value as Range;
            if (other != null)
                value = other.Value;
            if (value == null || value is DBNull)
                cell.SetBlank();
            else if (value is string)
            {
                // As when typed into Excel: a plain number becomes a number unless the cell is text.
                double d;
                string text = (string)value;
                if (Regex.IsMatch(text, @"^[+-]?[0-9]{1,15}(\.[0-9]+)?$") && cell.CellStyle.GetDataFormatString() != "@"
                    && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    cell.SetCellValue(d);
                else
                    cell.SetCellValue(text);
            }
            else if (value is bool)
                cell.SetCellValue((bool)value);
            else if (value is DateTime)
            {
                cell.SetCellValue((DateTime)value);
                if (!DateUtil.IsCellDateFormatted(cell))
                    cell.CellStyle = ws.Book.Style(cell.CellStyle, null, null, null, "dd/mm/yyyy");
            }
            else if (value is double || value is float || value is decimal || value is int || value is long
                || value is short || value is byte || value is uint || value is ulong || value is ushort || value is sbyte)
                cell.SetCellValue(Convert.ToDouble(value));
            else
                cell.SetCellValue(Convert.ToString(value));
        }
    }

    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public dynamic Bold
        {
            get { return range.Bold; }
            set { range.Restyle(Convert.ToBoolean(value), null, null, null); }
        }
    }

    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        /// <summary>Excel's colour number (red in the low byte); the nearest colour of the .xls palette.</summary>
        public dynamic Color
        {
            set
            {
                int bgr = Convert.ToInt32(value);
                NPOI.HSSF.UserModel.HSSFWorkbook wb = range.Book as NPOI.HSSF.UserModel.HSSFWorkbook;
                short index = wb == null ? NPOI.HSSF.Util.HSSFColor.Grey25Percent.Index
                    : wb.GetCustomPalette().FindSimilarColor((byte)(bgr & 0xFF), (byte)((bgr >> 8) & 0xFF), (byte)((bgr >> 16) & 0xFF)).Indexed;
                range.Restyle(null, null, index, null);
            }
        }
    }
}
