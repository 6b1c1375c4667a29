// Stand-in for Microsoft.Reporting.WinForms (ReportViewer), which can't be had here: only the types
// and members the program calls. A report renderer is not rebuilt: RefreshReport reads the embedded
// report definition (ReportDefinition.cs) and shows its title, its parameters (name = value) and the
// rows of its data set in a read-only DataGridView with the columns of the report's table. A report
// that can't be loaded is shown as an error text in place of the grid, as the real viewer does.
// The viewer's child controls, for tests: Labels named "title" and "parameters" (one "name = value"
// line each) and the DataGridView "grid"; or, on error, only the Label "error".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : Control
    {
        public ReportViewer()
        {
            LocalReport = new LocalReport();
        }

        public LocalReport LocalReport { get; }
        public bool DocumentMapCollapsed { get; set; }
        public bool IsDocumentMapWidthFixed { get; set; }
        public bool ShowExportButton { get; set; } = true;
        public bool ShowPrintButton { get; set; } = true;

        /// <summary>
        /// Replaces what the viewer shows: a title label, a parameters label and the grid, or a
        /// single error label when the report can't be processed.
        /// </summary>
        public void RefreshReport()
        {
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToList())
                c.Dispose();
            Controls.Clear();
            try
            {
                ReportDefinition def = LocalReport.LoadDefinition();
                DataGridView grid = BuildGrid(def, LocalReport.FindRows(def.DataSetName));
                // Docking lays out the last added control first, so the title goes in last.
                Controls.Add(grid);
                string parms = string.Join(Environment.NewLine,
                    def.Parameters.Select(p => p.Key + " = " + LocalReport.ParameterValue(p.Key, p.Value)));
                Controls.Add(new Label { Name = "parameters", Text = parms, AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(4) });
                Controls.Add(new Label
                {
                    Name = "title", Text = def.Title, AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(4),
                    Font = new Font(Font.FontFamily, Font.Size * 1.5f, FontStyle.Bold),
                });
            }
            catch (Exception e)
            {
                Controls.Add(new Label
                {
                    Name = "error", Dock = DockStyle.Fill, ForeColor = Color.DarkRed, Padding = new Padding(8),
                    Text = "An error occurred during local report processing." + Environment.NewLine + e.Message,
                });
            }
            ResumeLayout();
        }

        static DataGridView BuildGrid(ReportDefinition def, IEnumerable rows)
        {
            var grid = new DataGridView
            {
                Name = "grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, RowHeadersVisible = false, BackgroundColor = SystemColors.Window,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
            };
            for (int i = 0; i < def.DetailCells.Count; i++)
            {
                string header = i < def.Headers.Count ? def.Headers[i] : "";
                grid.Columns.Add("column" + i, header);
            }
            if (rows == null)
                return grid;
            foreach (object row in rows)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(row);
                object[] values = def.DetailCells.Select(cell =>
                    cell.Field != null ? props.Find(def.DataField(cell.Field), true)?.GetValue(row) : cell.Literal).ToArray();
                grid.Rows.Add(values);
            }
            return grid;
        }
    }

    public class LocalReport
    {
        string resourceName;
        Assembly resourceAssembly;
        readonly Dictionary<string, string> parameterValues = new Dictionary<string, string>();

        internal LocalReport() { }

        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        /// <summary>The manifest resource name of the report definition, looked up in the assembly
        /// that sets it.</summary>
        public string ReportEmbeddedResource
        {
            get { return resourceName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resourceName = value;
                resourceAssembly = Assembly.GetCallingAssembly();
            }
        }

        /// <summary>Keeps each value by parameter name; null elements are skipped.</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
                if (p != null)
                    parameterValues[p.Name] = p.Value;
        }

        internal string ParameterValue(string name, string defaultValue) =>
            parameterValues.TryGetValue(name, out string v) ? v : defaultValue;

        internal ReportDefinition LoadDefinition()
        {
            if (string.IsNullOrEmpty(resourceName))
                throw new InvalidOperationException("The source of the report definition has not been specified.");
            Stream stream = resourceAssembly?.GetManifestResourceStream(resourceName);
            if (stream == null)
                throw new InvalidOperationException("The report definition for report '" + resourceName + "' has not been specified.");
            using (stream)
            {
                try
                {
                    return ReportDefinition.Read(stream);
                }
                catch (Exception e)
                {
                    throw new InvalidOperationException("The definition of the report '" + resourceName + "' is invalid. " + e.Message, e);
                }
            }
        }

        /// <summary>The rows of the data source named like the report's data set: a BindingSource's
        /// list, or a DataTable's default view.</summary>
        internal IEnumerable FindRows(string dataSetName)
        {
            ReportDataSource ds = DataSources.FirstOrDefault(d => d.Name == dataSetName);
            if (ds == null)
                throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + dataSetName + "'.");
            return ds.Value is IListSource source ? source.GetList() : ds.Value as IEnumerable;
        }
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        internal string Name { get; }
        internal string Value { get; }
    }
}
