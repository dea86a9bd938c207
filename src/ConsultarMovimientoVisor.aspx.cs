/*
 * Shows a single movement in the local report Movimiento.rdlc, for the IdMov that
 * ConsultarMovimientoUC puts in the query string when a grid row is edited. Access is checked
 * under that search page's name, and the data loads only on the first request.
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

public partial class Consultas_ConsultaMovimientoVisor : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Util.ValidarUsuarioAcceso("ConsultarMovimientoUC.aspx");
        if (!IsPostBack)
        {
            // A missing IdMov converts to 0; text that is not an integer throws FormatException.
            int IdMov = Convert.ToInt32(Request.QueryString["IdMov"]);
            MovimientoCabeceraBL objMovimientoCabeceraBL = new MovimientoCabeceraBL();
            DataTable dt = objMovimientoCabeceraBL.Movimiento(IdMov);

            Microsoft.Reporting.WebForms.ReportDataSource datasource = new Microsoft.Reporting.WebForms.ReportDataSource("INVENTARIODataSet_Movimiento", dt);

            //reporte local
            ReportViewer1.LocalReport.ReportPath = @"Consultas\Movimiento.rdlc";

            ReportViewer1.LocalReport.DataSources.Clear();
            ReportViewer1.LocalReport.DataSources.Add(datasource);
            // With no rows the message is written to the response, and the empty report is still
            // refreshed.
            if (dt.Rows.Count == 0)
                Response.Write("No existen datos!");
            ReportViewer1.LocalReport.Refresh();
        }
    }

    public void ReportViewer1_Drillthrough(object sender, Microsoft.Reporting.WebForms.DrillthroughEventArgs e)
    {
    }
}
