/*
 * Renders the inventory report that the search pages open in a new window, taking its filters from
 * the query string. On the first request it loads header rows through
 * InventarioCabeceraBL.ConsultaInventario into the local report InventarioCabecera.rdlc. A radio
 * list then switches between that header report and the content report ReporteContenido.rdlc,
 * which is fed by ConsultaInventarioContenido. Both paths rebuild the filters from the same
 * query-string keys, so the report can be switched without going back to the search page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.Reporting;
using Caltavan.Inv.BL;

public partial class Consultas_ConsultaInventarioVisor : System.Web.UI.Page
{
    #region visor

    protected void Page_Load(object sender, EventArgs e)
    {
        // Access is checked under the search page's name, ConsultarInventario.aspx, not under this
        // viewer's own name.
        Util.ValidarUsuarioAcceso("ConsultarInventario.aspx");
 
        if (!IsPostBack)
        {
            string NumeroUC = Request.QueryString["NumeroUC"];
            int FondoDoc = Convert.ToInt32(Request.QueryString["FondoDoc"]);
            int Seccion = Convert.ToInt32(Request.QueryString["Seccion"]);
            int Serie = Convert.ToInt32(Request.QueryString["Serie"]);
            int SubSerie = Convert.ToInt32(Request.QueryString["SubSerie"]);

            InventarioCabeceraBL objInventarioCabeceraBL = new InventarioCabeceraBL();
            DataTable dt = objInventarioCabeceraBL.ConsultaInventario(NumeroUC, FondoDoc, Seccion, Serie, SubSerie);

            // The data source name must match the dataset name declared in the .rdlc file.
            Microsoft.Reporting.WebForms.ReportDataSource datasource = new Microsoft.Reporting.WebForms.ReportDataSource("INVENTARIODataSet_VistaCabeceraInventario", dt);

            //reporte local
            ReportViewer1.LocalReport.ReportPath = @"Consultas\InventarioCabecera.rdlc";

            // Clearing first leaves exactly one data source on the viewer.
            ReportViewer1.LocalReport.DataSources.Clear();
            ReportViewer1.LocalReport.DataSources.Add(datasource);
            // An empty result writes a plain message into the response, but the empty report is
            // still refreshed below.
            if (dt.Rows.Count == 0)
                Response.Write("No existen datos!");
            ReportViewer1.LocalReport.Refresh();
        }




    }

    public void ReportViewer1_Drillthrough(object sender, Microsoft.Reporting.WebForms.DrillthroughEventArgs e)
    {
    }
    #endregion
    protected void RadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        string NumeroUC = Request.QueryString["NumeroUC"];
        int FondoDoc = Convert.ToInt32(Request.QueryString["FondoDoc"]);
        int Seccion = Convert.ToInt32(Request.QueryString["Seccion"]);
        int Serie = Convert.ToInt32(Request.QueryString["Serie"]);
        int SubSerie = Convert.ToInt32(Request.QueryString["SubSerie"]);

        // Reset returns the viewer to its default state, because the report definition and dataset
        // can differ between the two branches.
        ReportViewer1.Reset();
        ReportViewer1.LocalReport.DataSources.Clear();
        DataTable dt;
        // The value "0" selects the header-only report; any other value, including no selection
        // (an empty string), takes the content branch.
        if (RadioButtonList1.SelectedValue == "0")
        {
            InventarioCabeceraBL objInventarioCabeceraBL = new InventarioCabeceraBL();
            dt = objInventarioCabeceraBL.ConsultaInventario(NumeroUC, FondoDoc, Seccion, Serie, SubSerie);

        Microsoft.Reporting.WebForms.ReportDataSource datasource = new Microsoft.Reporting.WebForms.ReportDataSource("INVENTARIODataSet_VistaCabeceraInventario", dt);
        /////Reporte de cabecera de Inventario
        ReportViewer1.LocalReport.ReportPath = @"Consultas\InventarioCabecera.rdlc";
        
        ReportViewer1.LocalReport.DataSources.Add(datasource);
        }
        else // Reporte de Cabecera de Inventario incluyendo el detalle  NIVEL II
        {
            InventarioCabeceraBL objInventarioCabeceraBL = new InventarioCabeceraBL();
            dt = objInventarioCabeceraBL.ConsultaInventarioContenido(NumeroUC, FondoDoc, Seccion, Serie, SubSerie);
            // This branch uses another dataset name and .rdlc, the same pair that ConsultarUCVisor
            // uses for a single unit.
            Microsoft.Reporting.WebForms.ReportDataSource datasource = new Microsoft.Reporting.WebForms.ReportDataSource("INVENTARIODataSet_ReporteConContenido", dt);
            ///// Reporte de cabecera de Inventario incluyendo el detalle  NIVEL II
            ReportViewer1.LocalReport.ReportPath = @"Consultas\ReporteContenido.rdlc";
            ReportViewer1.LocalReport.DataSources.Add(datasource);


        }

        if (dt.Rows.Count == 0)
            Response.Write("No existen datos!");
        ReportViewer1.LocalReport.Refresh();



    }
}
