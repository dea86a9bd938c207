/*
 * Searches unit movements by unit number, movement type and date range, shows them in a paged grid
 * and opens report windows from that grid. CargarData reads the filter controls, turning empty
 * values into 0 or DateTime.MinValue, and binds the result of MovimientoCabeceraBL.MovimientoUC to
 * the grid. The first load, the search button and paging all go through CargarData. Editing a row
 * opens ConsultarMovimientoVisor for that movement, while the second button opens
 * ConsultarMovimientoUCVisor with the filters in the query string. Two Anthem calendars fill the
 * date boxes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Caltavan.Inv.BL;

public partial class Consulta_ConsultaMovimientoUC : System.Web.UI.Page
{
    #region Region de atributos
    MovimientoCabeceraBL objMovimientoCabeceraBL;
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // The business object is created on every request, postbacks included, because the page
        // instance is new each time and the event handlers use this field.
        objMovimientoCabeceraBL = new MovimientoCabeceraBL();
        Util.ValidarUsuarioAcceso("ConsultarMovimientoUC.aspx");
        Master.SetMapPath("Consultas > Movimientos");
        if (!IsPostBack)
        {
            CargarData();
        }
    }

    private void CargarData()
    {
        String NumeroUC = txtNumeroUC.Text;
        // An unselected movement type becomes 0; any other value must be an integer or
        // Convert.ToInt32 throws.
        int TipoMovimiento = Convert.ToInt32(rb_tipomov.SelectedValue.Equals(String.Empty) ? "0" : rb_tipomov.SelectedValue);

        // An empty date becomes DateTime.MinValue; otherwise Convert.ToDateTime parses with the
        // current culture and throws on text it cannot read.
        DateTime FechaInicio = txtFechaInicio.Text.Equals(String.Empty) ? DateTime.MinValue : Convert.ToDateTime(txtFechaInicio.Text);
        DateTime FechaFin = txtFechaFin.Text.Equals(String.Empty) ? DateTime.MinValue : Convert.ToDateTime(txtFechaFin.Text);

        gvw_Datos.DataSource = objMovimientoCabeceraBL.MovimientoUC(NumeroUC, TipoMovimiento, FechaInicio, FechaFin);
        gvw_Datos.DataBind();

    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        CargarData();
    }

    protected void gvw_Datos_PageIndexChanging(Object sender, GridViewPageEventArgs e)
    {
        // The grid keeps no data between requests, so after the page index is set the query reruns
        // with whatever the filter controls hold now.
        gvw_Datos.PageIndex = e.NewPageIndex;
        this.CargarData();
    }



    protected void gvw_Datos_RowEditing(Object sender, GridViewEditEventArgs e)
    {
        // The movement id is read from the text of the second cell, so the column order in the
        // markup matters. The handler sets no EditIndex and only opens the viewer window.
        string IdMov = gvw_Datos.Rows[e.NewEditIndex].Cells[1].Text;
        Anthem.Manager.RegisterClientScriptBlock(this.GetType(), "_confirm_", "window.open('ConsultarMovimientoVisor.aspx?IdMov=" + IdMov + "');", false);
    }


protected void Button2_Click(object sender, EventArgs e)
    {
        String NumeroUC = txtNumeroUC.Text;
        int TipoMovimiento = Convert.ToInt32(rb_tipomov.SelectedValue.Equals(String.Empty) ? "0" : rb_tipomov.SelectedValue);
        DateTime FechaInicio = txtFechaInicio.Text.Equals(String.Empty) ? DateTime.MinValue : Convert.ToDateTime(txtFechaInicio.Text);
        DateTime FechaFin = txtFechaFin.Text.Equals(String.Empty) ? DateTime.MinValue : Convert.ToDateTime(txtFechaFin.Text);
        string parameters;
        parameters = "NumeroUC=" + HttpUtility.UrlEncode(NumeroUC);
        parameters += "&TipoMovimiento=" + TipoMovimiento.ToString();
        // DateTime.ToString() uses the current culture's format; an empty date field is sent as
        // the text of DateTime.MinValue.
        parameters += "&FechaInicio=" + FechaInicio.ToString();
        parameters += "&FechaFin=" + FechaFin.ToString();

        Anthem.Manager.RegisterStartupScript(this.GetType(), "pop", "window.open('ConsultarMovimientoUCVisor.aspx?" + parameters + "');", true);
    }


    protected void Image2_Click(object sender, ImageClickEventArgs e)
    {
        // Image2 shows Calendar2, which fills the start date; Image1 shows Calendar1, which fills
        // the end date.
        Calendar2.Visible = true;
        Calendar2.UpdateAfterCallBack = true;
    }

    protected void Image1_Click(object sender, ImageClickEventArgs e)
    {
        Calendar1.Visible = true;
        Calendar1.UpdateAfterCallBack = true;
    }
    protected void Calendar2_SelectionChanged(object sender, EventArgs e)
    {
        // Se coloca el valor de la fecha seleccionada 
        txtFechaInicio.Text = Calendar2.SelectedDate.ToString("dd/MM/yyyy");
        // The calendar hides after a date is picked, and UpdateAfterCallBack marks both the text
        // box and the calendar to be sent back in the Anthem callback response.
        Calendar2.Visible = false;
        txtFechaInicio.UpdateAfterCallBack = true;
        Calendar2.UpdateAfterCallBack = true;
    }

    protected void Calendar1_SelectionChanged(object sender, EventArgs e)
    {
        // Se coloca el valor de la fecha seleccionada 
        txtFechaFin.Text = Calendar1.SelectedDate.ToString("dd/MM/yyyy");
        Calendar1.Visible = false;
        txtFechaFin.UpdateAfterCallBack = true;
        Calendar1.UpdateAfterCallBack = true;
    }
}
