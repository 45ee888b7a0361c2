// STAND-IN for Microsoft.Reporting.WinForms (ReportViewer control, Windows-only, not served as a package).
// Only the members the project calls. A plain renderer of client report definitions (.rdlc): it loads the
// definition (embedded resource of the assembly that names it, or a file), refuses a missing definition,
// an unknown parameter, a parameter without value and a data set without data source as the real viewer
// does, and renders the report's text boxes and tables (expressions: text, "Fields!X.Value",
// "Parameters!X.Value", joined by "&") as plain text. The control shows that text; Render returns it
// (extension "txt") whatever format is asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }
    public enum ZoomMode { FullPage, PageWidth, Percent }

    public class Warning { }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values.Add(value);
        }
        public string Name { get; set; }
        public StringCollection Values { get; } = new StringCollection();
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        /// <summary>The data source of that name, or null.</summary>
        public ReportDataSource this[string name]
        {
            get { return this.FirstOrDefault(d => d.Name == name); }
        }
    }

    public class ReportViewer : Control
    {
        private readonly TextBox txtReport = new TextBox
        {
            Name = "txtReport", Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both,
            Dock = DockStyle.Fill, BackColor = SystemColors.Window, Font = new Font(FontFamily.GenericMonospace, 9f)
        };
        private DisplayMode displayMode = DisplayMode.Normal;

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            Controls.Add(txtReport);
        }

        public LocalReport LocalReport { get; private set; }
        public IReportViewerMessages Messages { get; set; }
        /// <summary>
        /// Zoom and Messages are only stored and change nothing here, unlike in the real viewer.
        /// </summary>
        public ZoomMode ZoomMode { get; set; } = ZoomMode.Percent;

        public void SetDisplayMode(DisplayMode mode)
        {
            // Stored only: the text view stays the same, whereas the real viewer switches to print
            // preview.
            displayMode = mode;
        }

        /// <summary>Processes the report and shows it; a processing error is shown in its place.</summary>
        public void RefreshReport()
        {
            // Runs at once on the calling thread; the real viewer processes in the background.
            try
            {
                txtReport.Text = LocalReport.RenderText().Replace("\n", Environment.NewLine);
            }
            catch (Exception ex)
            {
                txtReport.Text = ex.Message;
            }
        }

        public void Reset()
        {
            LocalReport = new LocalReport();
            txtReport.Text = string.Empty;
        }
    }

    public class LocalReport
    {
        private string strEmbedded, strPath;
        private Assembly asmReport;
        private XElement xDef;
        private readonly Dictionary<string, string> dctParams = new Dictionary<string, string>();

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        /// <summary>Manifest name of the definition in the assembly that sets it.</summary>
        public string ReportEmbeddedResource
        {
            get { return strEmbedded; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                asmReport = Assembly.GetCallingAssembly();
                strEmbedded = value;
                strPath = null;
                xDef = null;
                dctParams.Clear();
            }
        }

        public string ReportPath
        {
            get { return strPath; }
            set
            {
                strPath = value;
                strEmbedded = null;
                xDef = null;
                dctParams.Clear();
            }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            XElement def = Definition();
            foreach (ReportParameter p in parameters)
            {
                if (!Elements(def, "ReportParameters", "ReportParameter").Any(x => (string)x.Attribute("Name") == p.Name))
                    throw new ArgumentException(string.Format(
                        "An attempt was made to set a report parameter '{0}' that is not defined in this report.", p.Name));
                // Only the first value is kept, so a multi-value parameter, which the real viewer
                // supports, loses the rest.
                dctParams[p.Name] = p.Values.Count > 0 ? p.Values[0] : null;
            }
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // format and deviceInfo are ignored; the real LocalReport returns PDF, Excel, Word or
            // image bytes as asked.
            byte[] bytes = Encoding.UTF8.GetBytes(RenderText().Replace("\n", Environment.NewLine));
            mimeType = "text/plain";
            encoding = "utf-8";
            fileNameExtension = "txt";
            streams = new string[0];
            warnings = new Warning[0];
            return bytes;
        }

        #region processing
        private static IEnumerable<XElement> Elements(XElement parent, params string[] path)
        {
            IEnumerable<XElement> lst = new[] { parent };
            foreach (string s in path)
            {
                lst = lst.Elements().Where(x => x.Name.LocalName == s);
            }
            return lst;
        }

        private XElement Definition()
        {
            if (xDef != null) return xDef;
            Stream st = null;
            if (!string.IsNullOrEmpty(strEmbedded))
            {
                st = asmReport.GetManifestResourceStream(strEmbedded);
                if (st == null)
                    throw new InvalidOperationException(string.Format(
                        "The report definition '{0}' is not an embedded resource of {1}.", strEmbedded, asmReport.GetName().Name));
            }
            else if (!string.IsNullOrEmpty(strPath))
            {
                st = File.OpenRead(strPath);
            }
            else
            {
                throw new InvalidOperationException("The source of the report definition has not been specified");
            }
            using (st)
            {
                xDef = XElement.Load(st);
            }
            return xDef;
        }

        /// <summary>Checks parameters and data sources, then lays the report out as text.</summary>
        internal string RenderText()
        {
            XElement def = Definition();
            foreach (XElement p in Elements(def, "ReportParameters", "ReportParameter"))
            {
                string name = (string)p.Attribute("Name");
                if (!dctParams.ContainsKey(name) && !Elements(p, "DefaultValue").Any())
                    throw new InvalidOperationException(string.Format("The '{0}' parameter is missing a value", name));
            }
            var dctSets = new Dictionary<string, XElement>();
            foreach (XElement ds in Elements(def, "DataSets", "DataSet"))
            {
                string name = (string)ds.Attribute("Name");
                if (DataSources[name] == null)
                    throw new InvalidOperationException(string.Format(
                        "A data source instance has not been supplied for the data source '{0}'.", name));
                dctSets[name] = ds;
            }

            var sb = new StringBuilder();
            XElement body = def.Descendants().First(x => x.Name.LocalName == "Body");
            foreach (XElement item in Elements(body, "ReportItems").Elements())
            {
                if (item.Name.LocalName == "Textbox")
                {
                    sb.Append(TextOf(item, null)).Append('\n');
                }
                else if (item.Name.LocalName == "Tablix")
                {
                    string strSet = Elements(item, "DataSetName").Select(x => x.Value).First();
                    sb.Append('\n').Append(Table(item, dctSets[strSet], DataSources[strSet].Value));
                }
            }
            return sb.ToString();
        }

        private string Table(XElement tablix, XElement dataSet, object value)
        {
            Dictionary<string, string> fields = Elements(dataSet, "Fields", "Field")
                .ToDictionary(f => (string)f.Attribute("Name"), f => Elements(f, "DataField").Select(x => x.Value).First());
            var rows = new List<string[]>();
            List<XElement> members = Elements(tablix, "TablixRowHierarchy", "TablixMembers", "TablixMember").ToList();
            List<XElement> tRows = Elements(tablix, "TablixBody", "TablixRows", "TablixRow").ToList();
            for (int i = 0; i < tRows.Count; i++)
            {
                XElement[] cells = Elements(tRows[i], "TablixCells", "TablixCell", "CellContents", "Textbox").ToArray();
                if (i < members.Count && Elements(members[i], "Group").Any())
                {
                    IList list = (IList)ListBindingHelper.GetList(value);
                    PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(value);
                    foreach (object row in list)
                    {
                        Func<string, object> field = f =>
                        {
                            PropertyDescriptor pd = props.Find(fields[f], true);
                            return pd == null ? "#Error" : pd.GetValue(row);
                        };
                        rows.Add(cells.Select(c => TextOf(c, field)).ToArray());
                    }
                }
                else
                {
                    rows.Add(cells.Select(c => TextOf(c, null)).ToArray());
                    if (i == 0) rows.Add(null);   // rule under the header
                }
            }
            int nCols = rows.Where(r => r != null).Select(r => r.Length).DefaultIfEmpty(0).Max();
            int[] widths = Enumerable.Range(0, nCols)
                .Select(c => rows.Where(r => r != null && c < r.Length).Select(r => r[c].Length).DefaultIfEmpty(0).Max()).ToArray();
            var sb = new StringBuilder();
            foreach (string[] r in rows)
            {
                sb.Append(r == null
                    ? string.Join("-+-", widths.Select(w => new string('-', w)))
                    : string.Join(" | ", r.Select((s, c) => s.PadRight(widths[c])))).Append('\n');
            }
            return sb.ToString();
        }

        private string TextOf(XElement textbox, Func<string, object> field)
        {
            return string.Concat(textbox.Descendants().Where(x => x.Name.LocalName == "TextRun").Select(run =>
            {
                string expr = Elements(run, "Value").Select(x => x.Value).FirstOrDefault() ?? string.Empty;
                string format = Elements(run, "Style", "Format").Select(x => x.Value).FirstOrDefault();
                return Eval(expr, field, format);
            }));
        }

        private string Eval(string expr, Func<string, object> field, string format)
        {
            if (!expr.StartsWith("=")) return expr;
            var sb = new StringBuilder();
            foreach (string part in SplitConcat(expr.Substring(1)))
            {
                string s = part.Trim();
                object v;
                // Only quoted text and Fields or Parameters references joined by & are evaluated;
                // other expressions throw. An unset parameter gives empty text here, not its
                // DefaultValue as in the real viewer.
                if (s.StartsWith("\"")) v = s.Substring(1, s.Length - 2).Replace("\"\"", "\"");
                else if (s.StartsWith("Fields!") && s.EndsWith(".Value") && field != null) v = field(s.Substring(7, s.Length - 13));
                else if (s.StartsWith("Parameters!") && s.EndsWith(".Value")) v = dctParams.TryGetValue(s.Substring(11, s.Length - 17), out string p) ? p : null;
                else throw new NotSupportedException("The report viewer stand-in does not evaluate the expression " + expr);
                sb.Append(v is IFormattable && format != null ? ((IFormattable)v).ToString(format, null) : Convert.ToString(v));
            }
            return sb.ToString();
        }

        private static IEnumerable<string> SplitConcat(string expr)
        {
            bool bInText = false;
            int nStart = 0;
            for (int i = 0; i < expr.Length; i++)
            {
                if (expr[i] == '"') bInText = !bInText;
                else if (expr[i] == '&' && !bInText)
                {
                    yield return expr.Substring(nStart, i - nStart);
                    nStart = i + 1;
                }
            }
            yield return expr.Substring(nStart);
        }
        #endregion
    }
}
