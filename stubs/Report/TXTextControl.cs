// Stand-in for the word-processing control under the report engine (namespace TXTextControl),
// the object the code reaches through KDKWord.ctl. It renders and prints no template: it keeps
// the text, fields, tables, headers and footers the code writes, so that they can be read back
// and listed (see KDKWord.ShowWord). Only the types and members the code calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TXTextControl
{
    public enum TableAddPosition { AboveEqualFormat = 1, After = 2, AfterCurrent, AfterCurrentCell, Aftertable, Behind, Below, BelowSelectedRow }
    public enum HeaderFooterType { Header = 1, FirstHeader, FirstPageHeader, Footer, FooterAllPages, FooterFirstPage, HeaderOddPage, AllPages }
    public enum HorizontalAlignment { Left, Center, Right }
    public enum StringStreamType { HTMLText = 1, HtmlFormat, InternalUnicodeFormat, RTFFormat, RichTextFormat, XMLFormat }
    public enum TabType { Left, LeftTab }
    public enum BorderStyle { None, Fixed3D }

    /// <summary>One run of text with its tables: the main text or one header/footer.</summary>
    internal class TextPart
    {
        // A table cell position sets this bit; below it lie the plain text positions.
        internal const int CellFlag = 0x40000000;
        internal readonly StringBuilder Text = new StringBuilder();
        internal readonly List<Table> TableList = new List<Table>();
        internal readonly List<string> Images = new List<string>();
        internal readonly TableCollection Tables;
        internal readonly Selection Selection;
        internal string PageNo = "";

        internal TextPart()
        {
            Tables = new TableCollection(this);
            Selection = new Selection(this);
        }

        internal Table Find(int id) => TableList.FirstOrDefault(t => t.id == id);

        internal Table Create(int id)
        {
            Table t = new Table(this, id, Math.Min(Math.Max(Selection.Start, 0), Text.Length));
            TableList.Add(t);
            return t;
        }

        // Cell.Start is odd and Cell.Start - 1 even, so both decode to the same cell.
        internal int CellPos(Table t, int row, int col)
        {
            // TX Text Control gives TableCell.Start as a character position in the text, but this
            // stub gives a coded value instead. For example, slot 0, row 2 and column 3 give
            // ((2<<6)|3)=131, shifted to 262, or'd with 1 to 263, then or'd with CellFlag.
            // Selection decodes that value back to the cell, so code that does arithmetic on Start
            // as a text offset gets other results here.
            int slot = TableList.IndexOf(t);
            if (slot < 0 || slot > 255 || row < 0 || row > 32767 || col < 0 || col > 63) return Text.Length;
            return CellFlag | (((slot << 21) | (row << 6) | col) << 1) | 1;
        }

        internal bool Cell(int pos, out Table t, out int row, out int col)
        {
            t = null; row = col = 0;
            if ((pos & CellFlag) == 0) return false;
            int v = (pos & ~CellFlag) >> 1, slot = v >> 21;
            row = (v >> 6) & 32767; col = v & 63;
            if (slot >= TableList.Count) return false;
            t = TableList[slot];
            return true;
        }

        internal void Insert(int pos, int length, string s)
        {
            pos = Math.Min(Math.Max(pos, 0), Text.Length);
            length = Math.Min(Math.Max(length, 0), Text.Length - pos);
            Text.Remove(pos, length).Insert(pos, s);
            foreach (Table t in TableList)
                if (t.anchor > pos) t.anchor = Math.Max(pos, t.anchor - length) + s.Length;
        }

        internal void Clear()
        {
            Text.Clear(); TableList.Clear(); Images.Clear();
            Selection.Start = 0; Selection.Length = 0;
        }

        /// <summary>The text with each table set in at its place, rows with nothing written left out.</summary>
        internal void Render(StringBuilder sb)
        {
            int at = 0;
            foreach (Table t in TableList.OrderBy(x => x.anchor))
            {
                sb.Append(Text.ToString(at, t.anchor - at).Replace("\f", "\r\n---- page break ----\r\n"));
                at = t.anchor;
                t.Render(sb);
            }
            sb.Append(Text.ToString(at, Text.Length - at).Replace("\f", "\r\n---- page break ----\r\n"));
            foreach (string img in Images) sb.Append("[image ").Append(img).Append("]\r\n");
        }
    }

    internal class CellData
    {
        internal string Text = "";
        internal bool Strike;
        internal readonly TableCellFormat Format = new TableCellFormat();
    }

    public class TextControlBase : Control
    {
        internal readonly TextPart Body = new TextPart();
        internal TextPart Active;
        internal readonly List<int> FieldOrder = new List<int>();
        internal readonly Dictionary<int, string> Fields = new Dictionary<int, string>();
        internal readonly HashSet<int> StruckFields = new HashSet<int>();
        private readonly HeaderFooterCollection headersAndFooters;

        public TextControlBase()
        {
            Active = Body;
            headersAndFooters = new HeaderFooterCollection(this);
        }

        public Selection Selection => Active.Selection;
        public TableCollection Tables => Active.Tables;
        public HeaderFooterCollection HeadersAndFooters => headersAndFooters;
        public PageMargins PageMargins { get; } = new PageMargins();
        public BorderStyle BorderStyle { get; set; }
        public int ZoomFactor { get; set; } = 100;

        /// <summary>The document as plain text: fields, then text and tables; setting it replaces all.</summary>
        public override string Text
        {
            // TX Text Control's Text is the document's plain text, but this getter first lists the
            // fields and then draws each table as rows between bars. Once fields or tables exist,
            // setting Text and reading it back does not give the same string.
            get { StringBuilder sb = new StringBuilder(); RenderMain(sb); return sb.ToString(); }
            set { ClearMain(); Body.Text.Append(value ?? ""); }
        }

        internal void ClearMain()
        {
            Body.Clear(); FieldOrder.Clear(); Fields.Clear(); StruckFields.Clear();
            Active = Body;
        }

        internal void SetField(int id, string text)
        {
            if (!Fields.ContainsKey(id)) FieldOrder.Add(id);
            Fields[id] = text ?? "";
        }

        internal void RenderMain(StringBuilder sb)
        {
            foreach (int id in FieldOrder)
                sb.Append("Field ").Append(id).Append(": ").Append(StruckFields.Contains(id) ? "(struck out) " : "").Append(Fields[id]).Append("\r\n");
            Body.Render(sb);
        }

        internal void RenderParts(StringBuilder sb, bool headers)
        {
            foreach (KeyValuePair<HeaderFooterType, HeaderFooter> p in headersAndFooters.Items)
            {
                bool header = p.Key.ToString().Contains("Header");
                if (header != headers) continue;
                StringBuilder part = new StringBuilder();
                p.Value.Part.Render(part);
                if (p.Value.Part.PageNo != "") part.Append(p.Value.Part.PageNo).Append("\r\n");
                if (part.Length == 0) continue;
                if (sb.Length > 0 && sb[sb.Length - 1] != '\n') sb.Append("\r\n");
                sb.Append("[").Append(p.Key).Append("]\r\n").Append(part);
            }
        }

        /// <summary>The template the document was opened from (KDKWord.FileOpen).</summary>
        internal string Template = "";

        /// <summary>
        /// Saves the document as plain text in every format, headed by its template's name so that
        /// documents saved one after another can be told apart; Load puts such text back.
        /// </summary>
        public void Save(out string text, StringStreamType type) => text = Text == "" || Template == "" ? Text : "== " + Template + " ==\r\n" + Text;

        /// <summary>
        /// The format type is ignored and the string is kept as plain text, whereas TX Text Control
        /// parses it in the named format. RTF or HTML handed in here would show as raw markup.
        /// </summary>
        public void Load(string text, StringStreamType type) => Text = text;

        /// <summary>Prints the document text, page after page, when a printer is set up.</summary>
        public void Print(PrintDocument doc)
        {
            // TX Text Control prints the laid-out document, but this stub draws only the plain
            // Text lines in the control's Font inside the print margins. PageMargins, alignment
            // and tab settings are never used.
            if (!doc.PrinterSettings.IsValid) return;
            string[] lines = Text.Replace("\r\n", "\n").Split('\n');
            int next = 0;
            doc.PrintPage += (s, e) =>
            {
                float y = e.MarginBounds.Top, h = Font.GetHeight(e.Graphics);
                while (next < lines.Length && y + h <= e.MarginBounds.Bottom)
                    e.Graphics.DrawString(lines[next++], Font, System.Drawing.Brushes.Black, e.MarginBounds.Left, (y += h) - h);
                e.HasMorePages = next < lines.Length;
            };
            doc.Print();
        }
    }

    public class TextControl : TextControlBase { }

    public class PageMargins
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public class ParagraphFormat
    {
        public HorizontalAlignment Alignment { get; set; }
        public int[] TabPositions { get; set; }
        public TabType[] TabTypes { get; set; }
    }

    /// <summary>The caret of one part: a text position, or a table cell position from TableCell.Start.</summary>
    public class Selection
    {
        private readonly TextPart part;
        internal Selection(TextPart part) { this.part = part; }

        public int Start { get; set; }
        public int Length { get; set; }
        public bool Bold { get; set; }
        public int FontSize { get; set; }
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();

        /// <summary>In a cell, replaces its text (or puts the text before it when Length is 0);
        /// elsewhere replaces the selected text and leaves the caret after the new text.</summary>
        public string Text
        {
            get
            {
                if (part.Cell(Start, out Table t, out int r, out int c)) return t.Get(r, c);
                int s = Math.Min(Math.Max(Start, 0), part.Text.Length);
                return part.Text.ToString(s, Math.Min(Math.Max(Length, 0), part.Text.Length - s));
            }
            set
            {
                value = value ?? "";
                if (part.Cell(Start, out Table t, out int r, out int c))
                {
                    t.Set(r, c, Length == 0 ? value + t.Get(r, c) : value);
                    return;
                }
                int s = Math.Min(Math.Max(Start, 0), part.Text.Length);
                part.Insert(s, Length, value);
                Start = s + value.Length;
                Length = 0;
            }
        }

        /// <summary>Puts text at the caret as Text does; RTF is turned into its plain text.</summary>
        public void Load(string text, StringStreamType type)
        {
            // The format type is ignored here as well. Only RTF is reduced to plain text, while
            // HTML or XML is inserted as raw markup.
            text = text ?? "";
            if (text.StartsWith(@"{\rtf"))
                using (RichTextBox box = new RichTextBox()) { box.Rtf = text; text = box.Text; }
            Text = text;
        }

        internal void Strike()
        {
            if (part.Cell(Start, out Table t, out int r, out int c)) t.Data(r, c).Strike = true;
        }
    }

    public class TableBaseCollection
    {
        internal readonly TextPart part;
        internal TableBaseCollection(TextPart part) { this.part = part; }

        /// <summary>A table the template would hold starts empty and grows as cells are written.</summary>
        public Table GetItem(int id) => part.Find(id) ?? part.Create(id);
    }

    public class TableCollection : TableBaseCollection
    {
        internal TableCollection(TextPart part) : base(part) { }
        public bool GridLines { get; set; }
    }

    public class Table
    {
        internal readonly TextPart part;
        internal readonly int id;
        internal int anchor;
        internal readonly List<List<CellData>> rows = new List<List<CellData>>();
        internal string ColWidths = "";

        internal Table(TextPart part, int id, int anchor)
        {
            this.part = part; this.id = id; this.anchor = anchor;
            Cells = new TableCellCollection(this);
            Rows = new TableRowCollection(this);
        }

        public TableCellCollection Cells { get; }
        public TableRowCollection Rows { get; }

        internal CellData Data(int row, int col)
        {
            row = Math.Max(row, 1); col = Math.Max(col, 1);
            while (rows.Count < row) rows.Add(new List<CellData>());
            List<CellData> r = rows[row - 1];
            while (r.Count < col) r.Add(new CellData());
            return r[col - 1];
        }

        internal string Get(int row, int col) =>
            row >= 1 && row <= rows.Count && col >= 1 && col <= rows[row - 1].Count ? rows[row - 1][col - 1].Text : "";

        internal void Set(int row, int col, string text) => Data(row, col).Text = text ?? "";

        /// <summary>Adds count empty rows after row (before it for AboveEqualFormat, at the end for Aftertable).</summary>
        internal void AddRows(int row, int count, TableAddPosition pos)
        {
            if (pos == TableAddPosition.Aftertable) row = rows.Count;
            while (rows.Count < row) rows.Add(new List<CellData>());
            int at = pos == TableAddPosition.AboveEqualFormat ? Math.Max(row - 1, 0) : Math.Max(row, 0);
            for (int i = 0; i < count; i++) rows.Insert(at, new List<CellData>());
        }

        internal void Render(StringBuilder sb)
        {
            if (rows.All(r => r.All(x => x.Text.Trim() == ""))) return;
            int cols = rows.Max(r => r.Count);
            int[] width = new int[cols];
            foreach (List<CellData> r in rows)
                for (int c = 0; c < r.Count; c++) width[c] = Math.Max(width[c], Math.Min(CellText(r[c]).Length, 40));
            sb.Append("\r\nTable ").Append(id).Append("\r\n");
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i].All(x => x.Text.Trim() == "")) continue;
                sb.Append((i + 1).ToString().PadLeft(4)).Append(" |");
                for (int c = 0; c < rows[i].Count; c++)
                    sb.Append(' ').Append(CellText(rows[i][c]).PadRight(width[c])).Append(" |");
                sb.Append("\r\n");
            }
            sb.Append("\r\n");
        }

        private static string CellText(CellData d) => (d.Strike ? "(struck out) " : "") + d.Text.Replace("\r", " ").Replace("\n", " ");
    }

    public class TableCellCollection : IEnumerable<TableCell>
    {
        private readonly Table table;
        internal TableCellCollection(Table table) { this.table = table; }

        public TableCell GetItem(int row, int col) => new TableCell(table, row, col);

        public IEnumerator<TableCell> GetEnumerator()
        {
            for (int r = 0; r < table.rows.Count; r++)
                for (int c = 0; c < table.rows[r].Count; c++)
                    yield return new TableCell(table, r + 1, c + 1);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TableCell
    {
        private readonly Table table;
        internal TableCell(Table table, int row, int col) { this.table = table; Row = row; Column = col; }

        public int Row { get; }
        public int Column { get; }
        public int Start => table.part.CellPos(table, Row, Column);
        public TableCellFormat CellFormat => table.Data(Row, Column).Format;
    }

    public class TableCellFormat
    {
        public int LeftBorderWidth { get; set; }
        public int RightBorderWidth { get; set; }
        public int TopBorderWidth { get; set; }
        public int BottomBorderWidth { get; set; }
    }

    public class TablePartCollection
    {
        internal readonly Table table;
        internal TablePartCollection(Table table) { this.table = table; }
        public int Count => table.rows.Count;
    }

    public class TableRowCollection : TablePartCollection
    {
        internal TableRowCollection(Table table) : base(table) { }

        /// <summary>Adds rows next to the row holding the caret, or at the end when the caret is not in this table.</summary>
        public void Add(TableAddPosition pos, int count)
        {
            int row = table.part.Cell(table.part.Selection.Start, out Table t, out int r, out int c) && t == table ? r : table.rows.Count;
            table.AddRows(row, count, pos);
        }
    }

    public class HeaderFooterCollection
    {
        private readonly TextControlBase ctl;
        internal readonly SortedDictionary<HeaderFooterType, HeaderFooter> Items = new SortedDictionary<HeaderFooterType, HeaderFooter>();
        internal HeaderFooterCollection(TextControlBase ctl) { this.ctl = ctl; }

        public void Add(HeaderFooterType type)
        {
            if (!Items.ContainsKey(type)) Items[type] = new HeaderFooter(ctl);
        }

        public HeaderFooter GetItem(HeaderFooterType type) => Items.TryGetValue(type, out HeaderFooter h) ? h : null;
    }

    /// <summary>A header or footer: its own text and tables; while active, ctl.Tables and ctl.Selection are its own.</summary>
    public class HeaderFooter
    {
        private readonly TextControlBase ctl;
        internal readonly TextPart Part = new TextPart();
        internal HeaderFooter(TextControlBase ctl) { this.ctl = ctl; Images = new ImageCollection(Part); }

        public Selection Selection => Part.Selection;
        public TableCollection Tables => Part.Tables;
        public ImageCollection Images { get; }
        public void Activate() => ctl.Active = Part;
        public void Deactivate() { if (ctl.Active == Part) ctl.Active = ctl.Body; }
    }

    public class ImageCollection
    {
        private readonly TextPart part;
        internal ImageCollection(TextPart part) { this.part = part; }
        /// <summary>
        /// The position argument is ignored and no picture is loaded. Only the file name is kept,
        /// and Render lists it after the part's text.
        /// </summary>
        public void Add(Image image, int position) => part.Images.Add(image.FileName ?? "");
    }

    public class Image
    {
        public string FileName { get; set; }
        public int ExportFilterIndex { get; set; }
        public int HorizontalScaling { get; set; }
        public int VerticalScaling { get; set; }
        public int ExportCompressionQuality { get; set; }
    }
}
