// Stand-in for Microsoft.Reporting.WinForms (ReportViewer), which can't be had here: the part of a
// report definition (RDL 2008/2010, .rdlc) that the stand-in viewer shows. Elements are matched on
// their local names, so any RDL namespace will do. Read from the Report element:
//   DataSets/DataSet[@Name]/Fields/Field[@Name]/DataField   the table's data set and its fields
//   ReportParameters/ReportParameter[@Name]                  (DefaultValue/Values/Value, if any)
//   Body (anywhere below Report)/ReportItems/Textbox         the first one is the title
//   the first Tablix below Body: DataSetName (else the first data set),
//     TablixBody/TablixRows/TablixRow[1]                     header row: literal Textbox texts
//     TablixBody/TablixRows/TablixRow[2]                     detail row: =Fields!X.Value per cell
//   a Textbox's text is its Paragraphs/…/TextRun/Value texts joined, or its own Value.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    internal sealed class ReportDefinition
    {
        internal sealed class Cell
        {
            public string Field;   // the field named by a Fields!X.Value expression, or null
            public string Literal; // otherwise the cell's literal text (an other expression shows empty)
        }

        public string Title = "";
        public string DataSetName;
        public readonly List<KeyValuePair<string, string>> Parameters = new List<KeyValuePair<string, string>>();
        public readonly List<string> Headers = new List<string>();
        public readonly List<Cell> DetailCells = new List<Cell>();
        readonly Dictionary<string, string> dataFields = new Dictionary<string, string>();

        /// <summary>The data source column behind a report field (its DataField), or the field name.</summary>
        public string DataField(string field) => dataFields.TryGetValue(field, out string f) ? f : field;

        public static ReportDefinition Read(Stream stream)
        {
            XElement report = XDocument.Load(stream).Root;
            var def = new ReportDefinition();

            foreach (XElement p in Children(Child(report, "ReportParameters"), "ReportParameter"))
            {
                XElement value = Child(Child(Child(p, "DefaultValue"), "Values"), "Value");
                def.Parameters.Add(new KeyValuePair<string, string>((string)p.Attribute("Name"), value?.Value ?? ""));
            }

            XElement body = Descendants(report, "Body").FirstOrDefault();
            XElement title = Children(Child(body, "ReportItems"), "Textbox").FirstOrDefault();
            if (title != null)
                def.Title = Text(title);

            XElement tablix = body == null ? null : Descendants(body, "Tablix").FirstOrDefault();
            List<XElement> dataSets = Children(Child(report, "DataSets"), "DataSet").ToList();
            def.DataSetName = Child(tablix, "DataSetName")?.Value ?? (string)dataSets.FirstOrDefault()?.Attribute("Name");
            XElement dataSet = dataSets.FirstOrDefault(d => (string)d.Attribute("Name") == def.DataSetName);
            foreach (XElement field in Children(Child(dataSet, "Fields"), "Field"))
                def.dataFields[(string)field.Attribute("Name")] = Child(field, "DataField")?.Value ?? (string)field.Attribute("Name");
            List<XElement> rows = Children(Child(Child(tablix, "TablixBody"), "TablixRows"), "TablixRow").ToList();
            if (rows.Count > 0)
                def.Headers.AddRange(CellTextboxes(rows[0]).Select(Text));
            if (rows.Count > 1)
                foreach (string expr in CellTextboxes(rows[1]).Select(Text))
                {
                    Match m = Regex.Match(expr, @"Fields!(\w+)\.Value");
                    def.DetailCells.Add(m.Success ? new Cell { Field = m.Groups[1].Value }
                        : new Cell { Literal = expr.StartsWith("=") ? "" : expr });
                }
            return def;
        }

        static IEnumerable<XElement> CellTextboxes(XElement row) =>
            Children(Child(row, "TablixCells"), "TablixCell").Select(c => Descendants(c, "Textbox").FirstOrDefault())
                .Where(t => t != null);

        static string Text(XElement textbox)
        {
            List<XElement> runs = Descendants(textbox, "TextRun").ToList();
            if (runs.Count > 0)
                return string.Concat(runs.Select(r => Child(r, "Value")?.Value ?? ""));
            return Child(textbox, "Value")?.Value ?? "";
        }

        static XElement Child(XElement e, string name) => Children(e, name).FirstOrDefault();

        static IEnumerable<XElement> Children(XElement e, string name) =>
            e == null ? Enumerable.Empty<XElement>() : e.Elements().Where(x => x.Name.LocalName == name);

        static IEnumerable<XElement> Descendants(XElement e, string name) =>
            e.Descendants().Where(x => x.Name.LocalName == name);
    }
}
