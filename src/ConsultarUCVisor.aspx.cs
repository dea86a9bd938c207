/*
 * Shows one inventory unit with its content in ReporteContenido.rdlc, for the IdUnidad that the
 * unit search pages put in the query string when a row is edited. The data loads only on the first
 * request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Caltavan.Inv.BL;


public partial class Consultas_ConsultaUCVisor : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Util.ValidarUsuarioAcceso("ConsultarInventario.aspx");
        if (!IsPostBack)
        {
            // A missing IdUnidad becomes 0; text that is not an integer throws FormatException.
            int IdUnidad = Convert.ToInt32(Request.QueryString["IdUnidad"]);
            InventarioCabeceraBL objInventarioCabeceraBL = new InventarioCabeceraBL();
            DataTable dt = objInventarioCabeceraBL.ConsultaUC(IdUnidad);

            // Uses the same dataset name and report file as the content branch of
            // ConsultarInventarioVisor.
            Microsoft.Reporting.WebForms.ReportDataSource datasource = new Microsoft.Reporting.WebForms.ReportDataSource("INVENTARIODataSet_ReporteConContenido", dt);

            //reporte local
            ReportViewer1.LocalReport.ReportPath = @"Consultas\ReporteContenido.rdlc";

            ReportViewer1.LocalReport.DataSources.Clear();
            ReportViewer1.LocalReport.DataSources.Add(datasource);
            if (dt.Rows.Count == 0)
                Response.Write("No existen datos!");
            ReportViewer1.LocalReport.Refresh();
        }
    }
}
