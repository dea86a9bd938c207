/*
 * Renders the movements report on first load from the query-string filters. It fetches rows
 * through MovimientoCabeceraBL.MovimientoUC and binds them to the viewer under the DataSet name
 * the report expects.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using Caltavan.Inv.BL;

public partial class Consultas_ConsultaMovimientoUCVisor : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Access is checked under the search page's name, so anyone allowed to use
        // ConsultarMovimientoUC.aspx can also see this report.
        Util.ValidarUsuarioAcceso("ConsultarMovimientoUC.aspx");
        if (!IsPostBack)
        {
            string NumeroUC = Request.QueryString["NumeroUC"];
            // Absent parameters convert to 0 and DateTime.MinValue, which MovimientoUC treats as
            // no filter; a malformed value throws FormatException.
            int TipoMovimiento = Convert.ToInt32(Request.QueryString["TipoMovimiento"]);
            DateTime FechaInicio = Convert.ToDateTime(Request.QueryString["FechaInicio"]);
            DateTime FechaFin = Convert.ToDateTime(Request.QueryString["FechaFin"]);
            MovimientoCabeceraBL objMovimientoCabeceraBL = new MovimientoCabeceraBL();
            DataTable dt = objMovimientoCabeceraBL.MovimientoUC(NumeroUC, TipoMovimiento, FechaInicio, FechaFin);

            Microsoft.Reporting.WebForms.ReportDataSource datasource = new Microsoft.Reporting.WebForms.ReportDataSource("INVENTARIODataSet_Movimiento", dt);

            //reporte local
            ReportViewer1.LocalReport.ReportPath = @"Consultas\Movimiento.rdlc";

            ReportViewer1.LocalReport.DataSources.Clear();
            ReportViewer1.LocalReport.DataSources.Add(datasource);
            if (dt.Rows.Count == 0)
                Response.Write("No existen datos!");
            ReportViewer1.LocalReport.Refresh();
        }
    }
}
