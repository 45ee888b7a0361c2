// STAND-IN for Microsoft.Office.Interop.Excel (Excel automation over COM, not available here).
// Only the members COsvToExcel calls. It keeps workbooks, sheets, cells, merges and formats in memory;
// when the application is made visible it saves the active workbook as one SpreadsheetML (XML) file in
// the temp folder (Excel-<time>.xml), which Excel and LibreOffice open.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlVAlign { xlVAlignCenter = -4108, xlVAlignTop = -4160 }

    public interface Application
    {
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
        object ActiveSheet { get; }
        Workbook ActiveWorkbook { get; }
        Sheets Worksheets { get; }
        bool UserControl { get; set; }
    }

    public class ApplicationClass : Application
    {
        private bool bVisible;
        public ApplicationClass() { Workbooks = new Workbooks(this); }
        public Workbooks Workbooks { get; }
        public Workbook ActiveWorkbook { get; internal set; }
        public object ActiveSheet { get { return ActiveWorkbook?.Sheets.Active; } }
        public Sheets Worksheets { get { return ActiveWorkbook?.Sheets; } }
        public bool UserControl { get; set; }
        public bool Visible
        {
            get { return bVisible; }
            set
            {
                // Unlike Excel, which shows its window, only the first switch to visible writes
                // the active workbook to a temp XML file.
                if (value && !bVisible && ActiveWorkbook != null)
                {
                    string strFile = Path.Combine(Path.GetTempPath(), string.Format("Excel-{0:yyyyMMdd-HHmmss-fff}.xml", DateTime.Now));
                    ActiveWorkbook.Save(strFile);
                    Trace.WriteLine("Excel stand-in: workbook saved to " + strFile);
                }
                bVisible = value;
            }
        }
    }

    public class Workbooks
    {
        private readonly ApplicationClass app;
        internal Workbooks(ApplicationClass app) { this.app = app; }
        /// <summary>
        /// Template is ignored: each workbook starts with one sheet, while Excel takes the sheets
        /// from the template or its own settings.
        /// </summary>
        public Workbook Add(object Template)
        {
            app.ActiveWorkbook = new Workbook();
            return app.ActiveWorkbook;
        }
    }

    public class Workbook
    {
        public Workbook() { Sheets = new Sheets(); Sheets.Add(null, null, null, null); }
        public Sheets Sheets { get; }
        public bool Saved { get; set; }

        internal void Save(string strFile)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            var styles = new List<XElement>();
            Func<Style, XAttribute> styleId = st =>
            {
                XElement x = st.ToXml(ss);
                if (x == null) return null;
                int n = styles.FindIndex(y => XNode.DeepEquals(x, y));
                if (n < 0) { styles.Add(x); n = styles.Count - 1; }
                return new XAttribute(ss + "StyleID", "s" + (n + 1));
            };
            var sheets = Sheets.List.Select(sh => new XElement(ss + "Worksheet", new XAttribute(ss + "Name", sh.Name),
                new XElement(ss + "Table",
                    sh.Columns.OrderBy(c => c.Key).Select(c => new XElement(ss + "Column", new XAttribute(ss + "Index", c.Key),
                        c.Value.Width == null ? null : new XAttribute(ss + "Width", c.Value.Width.Value * 7), styleId(c.Value.Style))),
                    sh.CellMap.GroupBy(c => c.Key.Item1).OrderBy(g => g.Key).Select(g => new XElement(ss + "Row", new XAttribute(ss + "Index", g.Key),
                        g.OrderBy(c => c.Key.Item2).Select(c => sh.CellXml(ss, c.Key.Item1, c.Key.Item2, c.Value, styleId))))))).ToList();
            var doc = new XDocument(new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss),
                    new XElement(ss + "Styles", styles.Select((x, i) =>
                    {
                        x.SetAttributeValue(ss + "ID", "s" + (i + 1));
                        return x;
                    })),
                    sheets));
            doc.Save(strFile);
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();
        internal Worksheet Active;
        public int Count { get { return List.Count; } }
        public object this[object Index]
        {
            get { return Index is string ? List.First(s => s.Name == (string)Index) : List[Convert.ToInt32(Index) - 1]; }
        }
        /// <summary>Like Excel: a new sheet goes before the active one and becomes active.</summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            // Before, After, Count and Type are ignored; Excel places the sheet by Before or After
            // and adds Count sheets.
            var sh = new Worksheet { Name = "Sheet" + (List.Count + 1) };
            List.Insert(Active == null ? 0 : List.IndexOf(Active), sh);
            Active = sh;
            return sh;
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, Cell> CellMap = new Dictionary<Tuple<int, int>, Cell>();
        internal readonly Dictionary<int, Column> Columns = new Dictionary<int, Column>();
        internal readonly List<Rectangle> Merges = new List<Rectangle>();
        public string Name { get; set; }
        /// <summary>
        /// Spans only A1, unlike Excel, where Cells is the whole sheet: indexing from it gives the
        /// same cell, but formatting it touches A1 alone.
        /// </summary>
        public Range Cells { get { return new Range(this, 1, 1, 1, 1, false); } }
        public Range get_Range(object Cell1, object Cell2)
        {
            // Address strings such as "A1:B2", which Excel accepts, fail this cast.
            var a = (Range)Cell1; var b = (Range)(Cell2 ?? Cell1);
            return new Range(this, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2), false);
        }

        internal Cell Cell(int r, int c)
        {
            var key = Tuple.Create(r, c);
            if (!CellMap.TryGetValue(key, out Cell cell)) CellMap[key] = cell = new Cell();
            return cell;
        }
        internal Column Col(int c)
        {
            if (!Columns.TryGetValue(c, out Column col)) Columns[c] = col = new Column();
            return col;
        }

        internal XElement CellXml(XNamespace ss, int r, int c, Cell cell, Func<Style, XAttribute> styleId)
        {
            Style st = Columns.TryGetValue(c, out Column col) ? col.Style.Over(cell.Style) : cell.Style;
            Rectangle m = Merges.FirstOrDefault(x => x.Top == r && x.Left == c);
            return new XElement(ss + "Cell", new XAttribute(ss + "Index", c), styleId(st),
                m.Width > 0 ? new XAttribute(ss + "MergeAcross", m.Width) : null,
                m.Height > 0 ? new XAttribute(ss + "MergeDown", m.Height) : null,
                cell.Value == null ? null : new XElement(ss + "Data",
                    new XAttribute(ss + "Type", cell.Value is double ? "Number" : "String"),
                    Convert.ToString(cell.Value, CultureInfo.InvariantCulture)));
        }
    }

    /// <summary>A block of cells (R1..R2, C1..C2, 1-based) or whole columns.</summary>
    public class Range
    {
        internal readonly Worksheet Sheet;
        internal readonly int R1, C1, R2, C2;
        private readonly bool bIsColumns;
        internal Range(Worksheet sh, int r1, int c1, int r2, int c2, bool bIsColumns)
        {
            Sheet = sh; R1 = r1; C1 = c1; R2 = r2; C2 = c2; this.bIsColumns = bIsColumns;
        }

        /// <summary>Get: the cell at that offset; set: its value. Text that reads as a number in the
        /// current culture becomes a number, a leading apostrophe keeps text, as Excel does.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = R1 + Convert.ToInt32(RowIndex) - 1, c = C1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(Sheet, r, c, r, c, false);
            }
            set
            {
                object v = value;
                string s = value as string;
                if (s != null && s.StartsWith("'")) v = s.Substring(1);
                else if (s != null && double.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out double d)) v = d;
                Sheet.Cell(R1 + Convert.ToInt32(RowIndex) - 1, C1 + Convert.ToInt32(ColumnIndex) - 1).Value = v;
            }
        }

        public object Merge(object Across)
        {
            // Across is ignored: the block always merges as one, whereas Excel merges each row
            // separately when Across is true.
            Sheet.Merges.Add(new Rectangle(C1, R1, C2 - C1, R2 - R1));
            return null;
        }
        public Range EntireColumn { get { return new Range(Sheet, 1, C1, int.MaxValue, C2, true); } }
        public Font Font { get { return new Font(this); } }
        public Interior Interior { get { return new Interior(this); } }
        public object VerticalAlignment { set { Apply(s => s.VAlign = Convert.ToInt32(value)); } }
        public object HorizontalAlignment { set { Apply(s => s.HAlign = Convert.ToInt32(value)); } }
        public object NumberFormat { set { Apply(s => s.NumberFormat = Convert.ToString(value)); } }
        public object WrapText { set { Apply(s => s.Wrap = Convert.ToBoolean(value)); } }
        public object ColumnWidth { set { for (int c = C1; c <= C2; c++) Sheet.Col(c).Width = Convert.ToDouble(value); } }

        /// <summary>Widens the columns to their longest text (merged titles aside).</summary>
        public object AutoFit()
        {
            for (int c = C1; c <= C2; c++)
            {
                int n = c;
                Sheet.Col(c).Width = Sheet.CellMap.Where(x => x.Key.Item2 == n && x.Value.Value != null
                        && !Sheet.Merges.Any(m => m.Top == x.Key.Item1 && m.Left == n && m.Width > 0))
                    .Select(x => Convert.ToString(x.Value.Value, CultureInfo.InvariantCulture).Length + 1).DefaultIfEmpty(8).Max();
            }
            return true;
        }

        internal void Apply(Action<Style> act)
        {
            for (int c = C1; c <= C2; c++)
            {
                if (bIsColumns) act(Sheet.Col(c).Style);
                else for (int r = R1; r <= R2; r++) act(Sheet.Cell(r, c).Style);
            }
        }
    }

    public class Font
    {
        private readonly Range rng;
        internal Font(Range rng) { this.rng = rng; }
        public object Bold { set { rng.Apply(s => s.Bold = Convert.ToBoolean(value)); } }
    }

    public class Interior
    {
        private readonly Range rng;
        internal Interior(Range rng) { this.rng = rng; }
        /// <summary>An OLE colour (0x00BBGGRR), as ColorTranslator.ToOle gives.</summary>
        public object Color { set { rng.Apply(s => s.Color = Convert.ToInt32(value)); } }
    }

    internal class Cell
    {
        public object Value;
        public readonly Style Style = new Style();
    }

    internal class Column
    {
        public double? Width;
        public readonly Style Style = new Style();
    }

    internal class Style
    {
        public bool? Bold, Wrap;
        public int? HAlign, VAlign, Color;
        public string NumberFormat;

        /// <summary>This (column) style with the cell's own settings on top.</summary>
        public Style Over(Style cell)
        {
            return new Style
            {
                Bold = cell.Bold ?? Bold, Wrap = cell.Wrap ?? Wrap, HAlign = cell.HAlign ?? HAlign,
                VAlign = cell.VAlign ?? VAlign, Color = cell.Color ?? Color, NumberFormat = cell.NumberFormat ?? NumberFormat
            };
        }

        private static string Align(int? n) { return n == -4108 ? "Center" : n == -4160 ? "Top" : null; }

        public XElement ToXml(XNamespace ss)
        {
            var x = new XElement(ss + "Style");
            if (HAlign != null || VAlign != null || Wrap == true)
                x.Add(new XElement(ss + "Alignment",
                    Align(HAlign) == null ? null : new XAttribute(ss + "Horizontal", Align(HAlign)),
                    Align(VAlign) == null ? null : new XAttribute(ss + "Vertical", Align(VAlign)),
                    Wrap == true ? new XAttribute(ss + "WrapText", 1) : null));
            if (Bold == true) x.Add(new XElement(ss + "Font", new XAttribute(ss + "Bold", 1)));
            if (Color != null)
            {
                System.Drawing.Color cl = ColorTranslator.FromOle(Color.Value);
                x.Add(new XElement(ss + "Interior", new XAttribute(ss + "Color", string.Format("#{0:X2}{1:X2}{2:X2}", cl.R, cl.G, cl.B)),
                    new XAttribute(ss + "Pattern", "Solid")));
            }
            if (NumberFormat != null) x.Add(new XElement(ss + "NumberFormat", new XAttribute(ss + "Format", NumberFormat)));
            return x.HasElements ? x : null;
        }
    }
}
