// Stand-in for the DevExpress WinForms suite: reports (DevExpress.XtraReports.UI, .Parameters). A report holds
// named parameters and binding sources (its data); its print preview lists the parameter values, then the rows
// of each of the report's BindingSource fields as a table, in the print preview window of Printing.cs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter : Component
    {
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        public object Value { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name] => this.FirstOrDefault(p => p.Name == name);

        public void AddRange(Parameter[] parameters) { foreach (var p in parameters) Add(p); }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        public string Name { get; set; } = "";
        public string DisplayName { get; set; } = "";
        public ParameterCollection Parameters { get; } = new ParameterCollection();

        // The pages: parameter values, then one table per BindingSource field of the report.
        internal TablePreview CreatePreview()
        {
            string title = DisplayName != "" ? DisplayName : Name != "" ? Name : GetType().Name;
            var rows = Parameters.Select(p => new[] { p.Name, Convert.ToString(p.Value) }).ToList();
            var sources = GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => typeof(BindingSource).IsAssignableFrom(f.FieldType))
                .Select(f => (BindingSource)f.GetValue(this)).Where(b => b != null);
            foreach (var source in sources)
            {
                var props = ListBindingHelper.GetListItemProperties(source).Cast<PropertyDescriptor>().ToList();
                rows.Add(new string[0]);
                rows.Add(props.Select(p => p.DisplayName).ToArray());
                foreach (object item in source)
                    rows.Add(props.Select(p => Convert.ToString(p.GetValue(item))).ToArray());
            }
            int columns = rows.Count == 0 ? 2 : Math.Max(2, rows.Max(r => r.Length));
            return new TablePreview(title, Enumerable.Repeat("", columns).ToArray(), rows, null);
        }
    }

    public class ReportPrintTool : IDisposable
    {
        readonly XtraReport report;

        public ReportPrintTool(XtraReport report) : this(report, true) { }

        public ReportPrintTool(XtraReport report, bool ownReport)
        {
            this.report = report;
            OwnReport = ownReport;
        }

        bool OwnReport { get; }

        /// <summary>Shows the report's print preview and waits until it is closed.</summary>
        public void ShowPreviewDialog()
        {
            report.CreatePreview().ShowDialog();
        }

        public void Dispose()
        {
            if (OwnReport) report.Dispose();
        }
    }
}
