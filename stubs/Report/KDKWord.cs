// Stand-in for the report engine KDKWord.KDKWord (the maker's wrapper around the word-processing
// control, see TXTextControl.cs). It renders no .BRAVETIX template: a report starts as an empty
// document, keeps the fields, table cells, rows and caption the code fills, adds up cells for
// GetSum, and ShowWord lists what was filled in a window so a person sees what the report computed.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TXTextControl;

namespace KDKWord
{
    public class KDKWord
    {
        public TextControl ctl = new TextControl();

        /// <summary>The document ShowWord last showed (read back by the tests).</summary>
        public static KDKWord LastShown;

        private string caption = "", template = "";
        private Icon icon;
        private bool demo, landscape;
        private int fieldFrom, fieldTo;

        /// <summary>An unregistered flag marks the document "Demo".</summary>
        public void SetReg(string registered)
        {
            demo = !(bool.TryParse((registered ?? "").Trim(), out bool r) && r);
        }

        /// <summary>Starts an empty document for the template (which this stand-in does not read).</summary>
        public void FileOpen(string path)
        {
            template = Path.GetFileNameWithoutExtension((path ?? "").Replace('\\', '/'));
            ctl.ClearMain();
            ctl.Template = template;
        }

        public void SetCaption(string text, Icon icon)
        {
            caption = text ?? "";
            this.icon = icon;
        }

        public void SetFieldText(int id, string text) => ctl.SetField(id, text);

        public string GetFieldText(int id) => ctl.Fields.TryGetValue(id, out string s) ? s : "";

        public void TableText(int table, int row, int col, string text) => ctl.Tables.GetItem(table).Set(row, col, text);

        /// <summary>A cell of the part being written, else of the main text (headers stay active after SetHeader).</summary>
        public string TableText(int table, int row, int col) => (ctl.Active.Find(table) ?? ctl.Body.Find(table))?.Get(row, col) ?? "";

        /// <summary>Adds up the numbers in column col of rows fromRow to toRow (either order).</summary>
        public double GetSum(int table, int col, int fromRow, int toRow)
        {
            double sum = 0;
            for (int r = Math.Min(fromRow, toRow); r <= Math.Max(fromRow, toRow); r++) sum += Number(TableText(table, r, col));
            return sum;
        }

        /// <summary>Adds up the numbers in the whole column.</summary>
        public double GetSum(int table, int col) => GetSum(table, col, 1, ctl.Tables.GetItem(table).Rows.Count);

        // The leading number of a cell, commas dropped; text such as "NIL" counts 0.
        private static double Number(string s)
        {
            Match m = Regex.Match((s ?? "").Replace(",", ""), @"^\s*[-+]?(\d+\.?\d*|\.\d+)");
            return m.Success ? double.Parse(m.Value, CultureInfo.InvariantCulture) : 0;
        }

        public void CreateTable(int id, int rows, int cols, int option = 0)
        {
            ctl.Tables.GetItem(id).Data(rows, cols);
        }

        public void AddTableRow(int table, int row, int count, TableAddPosition pos) => ctl.Tables.GetItem(table).AddRows(row, count, pos);

        public void SetTableColWidth(int table, string widths) => ctl.Tables.GetItem(table).ColWidths = widths ?? "";

        public void SelTableCell(int table, int row, int col)
        {
            fieldFrom = fieldTo = 0;
            ctl.Selection.Start = ctl.Tables.GetItem(table).Cells.GetItem(row, col).Start;
            ctl.Selection.Length = 0;
        }

        /// <summary>Selects the fields from..to; 0, 0 selects none.</summary>
        public void SelFieldsText(int from, int to)
        {
            fieldFrom = from;
            fieldTo = to;
        }

        /// <summary>Strikes out the selected fields, or else the selected cell.</summary>
        public void SelStrikeout(bool on)
        {
            if (!on) return;
            if (fieldFrom != 0 || fieldTo != 0)
                for (int id = Math.Min(fieldFrom, fieldTo); id <= Math.Max(fieldFrom, fieldTo); id++) ctl.StruckFields.Add(id);
            else
                ctl.Selection.Strike();
        }

        public void SelBold(bool on) => ctl.Selection.Bold = on;

        public void SetOrient_Style(bool landscape) => this.landscape = landscape;

        public void AddPageBreak()
        {
            ctl.Selection.Start = int.MaxValue & ~TextPart.CellFlag;
            ctl.Selection.Length = 0;
            ctl.Selection.Text = "\f";
        }

        /// <summary>Puts the text and the page number (counted from startNo) in that header or footer.</summary>
        public void SetPageNo(HeaderFooterType type, string text, int startNo, TXTextControl.HorizontalAlignment alignment)
        {
            ctl.HeadersAndFooters.Add(type);
            ctl.HeadersAndFooters.GetItem(type).Part.PageNo = text + " " + startNo;
        }

        /// <summary>The whole document as listed by ShowWord.</summary>
        internal string Listing()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(caption).Append(template == "" ? "" : " - " + template).Append(demo ? " - Demo" : "").Append(landscape ? " (landscape)" : "").Append("\r\n\r\n");
            ctl.RenderParts(sb, true);
            ctl.RenderMain(sb);
            ctl.RenderParts(sb, false);
            return sb.ToString();
        }

        /// <summary>Opens a window listing the caption, the fields and the tables as filled.</summary>
        public void ShowWord()
        {
            LastShown = this;
            Form form = new Form
            {
                Text = caption + (template == "" ? "" : " - " + template) + (demo ? " - Demo Version" : ""),
                Width = 900,
                Height = 650,
                StartPosition = FormStartPosition.CenterScreen
            };
            if (icon != null) form.Icon = icon;
            TextBox box = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 9),
                Text = Listing()
            };
            form.Controls.Add(box);
            form.Shown += (s, e) => box.Select(0, 0);
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) form.Close(); };
            form.Show();
        }
    }
}
