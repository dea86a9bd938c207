// Stand-in for the report viewer control (Microsoft.Reporting.WebForms), which no registry serves:
// only the members the site calls. Refresh() reads the .rdlc's DataSet and Fields; the control
// renders those fields of the supplied rows as a plain HTML table.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Xml.Linq;

namespace Microsoft.Reporting.WebForms
{
    public class ReportViewer : Control
    {
        public LocalReport LocalReport { get; private set; } = new LocalReport();

        public void Reset()
        {
            LocalReport = new LocalReport();
        }

        /// <summary>
        /// This stub writes only a bordered HTML table of the report's fields, unlike the library
        /// viewer, which renders the formatted report with a toolbar.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            LocalReport.Render(writer);
        }
    }

    public class LocalReport
    {
        private List<XElement> campos = new List<XElement>();
        private DataTable datos;

        public string ReportPath { get; set; }

        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        public void Refresh()
        {
            XElement dataSet = XDocument.Load(HttpContext.Current.Server.MapPath("~/" + ReportPath.Replace('\\', '/')))
                .Descendants().First(e => e.Name.LocalName == "DataSet");
            string nombre = (string)dataSet.Attribute("Name");
            ReportDataSource origen = DataSources.Find(d => d.Name == nombre);
            if (origen == null)
                throw new InvalidOperationException("No data source was supplied for the report's DataSet '" + nombre + "'.");
            campos = dataSet.Descendants().Where(e => e.Name.LocalName == "Field").ToList();
            datos = origen.Value;
        }

        internal void Render(HtmlTextWriter writer)
        {
            // Nothing is drawn until Refresh has run, unlike the library, where supplying the data
            // sources is enough to render.
            if (datos == null)
                return;
            writer.Write("<table border=\"1\"><tr>");
            foreach (XElement campo in campos)
                writer.Write("<th>" + HttpUtility.HtmlEncode((string)campo.Attribute("Name")) + "</th>");
            foreach (DataRow fila in datos.Rows)
            {
                writer.Write("</tr><tr>");
                foreach (XElement campo in campos)
                    writer.Write("<td>" + HttpUtility.HtmlEncode(fila[campo.Elements().First().Value]) + "</td>");
            }
            writer.Write("</tr></table>");
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; private set; }

        public DataTable Value { get; private set; }
    }

    public class DrillthroughEventArgs : EventArgs
    {
    }
}
