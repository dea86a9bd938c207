using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Caltavan.Inv.BL;
using Caltavan.Inv.BE;

public partial class Inventario_ConsultaInventario : System.Web.UI.Page
{
    #region Region de atributos
    InventarioCabeceraBL objInventarioCabeceraBL;
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // The business object is created on every request, because postback handlers such as
        // paging and the search button call CargarData through this field.
        objInventarioCabeceraBL = new InventarioCabeceraBL();
        Util.ValidarUsuarioAcceso("ConsultarInventario.aspx");
        Master.SetMapPath("Consultas > Unidades de Conservación");

        if (!IsPostBack)
        {

            CargarCombos();
            CargarData();
        }
    }

    private void CargarCombos()
    {
        ddl_fondodoc.DataTextField = "Descripcion";
        ddl_fondodoc.DataValueField = "IdFondodoc";
        ddl_fondodoc.DataSource = new FondoDocumentalBL().ListarFondoDocumental();
        ddl_fondodoc.DataBind();
        Util.AgregarSeleccione(ddl_fondodoc, "-Todos-", "");

        ddl_seccion.DataTextField = "Descripcion";
        ddl_seccion.DataValueField = "IdSeccion";
        ddl_seccion.DataSource = new SeccionBL().ListarSeccion();
        ddl_seccion.DataBind();
        Util.AgregarSeleccione(ddl_seccion, "-Todos-", "");

        ddl_serie.DataTextField = "Descripcion";
        ddl_serie.DataValueField = "IdSerie";
        ddl_serie.DataSource = new SerieBL().ListarSerie();
        ddl_serie.DataBind();
        Util.AgregarSeleccione(ddl_serie, "-Todos-", "");
        // The series selection is cleared before CargarSubSeries filters the sub-series by
        // ddl_serie.SelectedValue.
        ddl_serie.SelectedIndex = -1;
        CargarSubSeries();

    }
    private void CargarSubSeries()
    {
        ddl_subserie.DataTextField = "Descripcion";
        ddl_subserie.DataValueField = "IdSubSerie";
        // The predicate converts the selected series id for each item and keeps matching IdSerie
        // values; for example, with series "5" only sub-series of series 5 stay, and an empty
        // selection filters by 0.
        List<SubSerie> lista = new SubSerieBL().ListarSubSerie().FindAll(delegate(SubSerie obj)
        {
            return obj.IdSerie.Equals(Convert.ToInt32(ddl_serie.SelectedValue.Equals(string.Empty) ? "0" : ddl_serie.SelectedValue));
        });
        ddl_subserie.DataSource = lista;
        ddl_subserie.DataBind();
        Util.AgregarSeleccione(ddl_subserie, "-Todos-", "");
    }

    private void CargarData()
    {
        String NroUC = txt_numerouc.Text;
        // Empty selections become 0; other values must be integers or Convert.ToInt32 throws.
        int IdFondoDoc = Convert.ToInt32(ddl_fondodoc.SelectedValue.Equals(String.Empty) ? "0" : ddl_fondodoc.SelectedValue);
        int IdSeccion = Convert.ToInt32(ddl_seccion.SelectedValue.Equals(String.Empty) ? "0" : ddl_seccion.SelectedValue );
        int IdSerie = Convert.ToInt32(ddl_serie.SelectedValue.Equals(String.Empty) ? "0" : ddl_serie.SelectedValue );
        int IdSubSerie = Convert.ToInt32(ddl_subserie.SelectedValue.Equals(String.Empty) ? "0" : ddl_subserie.SelectedValue);

        gvw_Datos.DataSource =  objInventarioCabeceraBL.ListarInventarioCabeceraFilter(NroUC,IdFondoDoc, IdSeccion, IdSerie, IdSubSerie);

        gvw_Datos.DataBind();

    }

    protected void ddl_serie_SelectedIndexChanged(object sender, EventArgs e)
    {

        // Rebinding replaces the sub-series items, so the previous sub-series choice is not kept.
        CargarSubSeries();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        CargarData();
    }

    protected void gvw_Datos_PageIndexChanging(Object sender, GridViewPageEventArgs e)
    {
        // No data survives between requests, so after the new page index is set the query reruns
        // with the filters as they stand now.
        gvw_Datos.PageIndex = e.NewPageIndex;
        this.CargarData();
    }

   

    protected void gvw_Datos_RowEditing(Object sender, GridViewEditEventArgs e)
   {
        string IdUC;
        // The unit id comes from cell 0, which gvw_Datos_RowCreated hides only through CSS, so its
        // text is still available here.
        IdUC = ((GridView)sender).Rows[e.NewEditIndex].Cells[0].Text;
        Anthem.Manager.RegisterClientScriptBlock(this.GetType(), "_confirm_", "window.open('ConsultarUCVisor.aspx?IdUnidad=" + IdUC + "');", false);
        // -1 is the GridView value for no row in edit mode.
        e.NewEditIndex = -1;
    }

    public void gvw_Datos_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // Chequea el tipo de fila
        if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Header)
        {
            // Hiding the cell in both header and data rows keeps the column headings over the
            // right data; footer and pager rows are not touched.
            e.Row.Cells[0].Style.Add(HtmlTextWriterStyle.Display, "none"); // Asigna a la celda el estilo indicado, en este caso DISPLAY:NONE
        }
    }


    protected void Button2_Click(object sender, EventArgs e)
    {
        String NumeroUC = txt_numerouc.Text;
        int IdFondoDoc = Convert.ToInt32(ddl_fondodoc.SelectedValue.Equals(String.Empty) ? "0" : ddl_fondodoc.SelectedValue);
        int IdSeccion = Convert.ToInt32(ddl_seccion.SelectedValue.Equals(String.Empty) ? "0" : ddl_seccion.SelectedValue);
        int IdSerie = Convert.ToInt32(ddl_serie.SelectedValue.Equals(String.Empty) ? "0" : ddl_serie.SelectedValue);
        int IdSubSerie = Convert.ToInt32(ddl_subserie.SelectedValue.Equals(String.Empty) ? "0" : ddl_subserie.SelectedValue);

        string parameters;
        // Only the free-text unit number is URL-encoded, and the keys match those
        // ConsultarInventarioVisor reads back.
        parameters = "NumeroUC=" + HttpUtility.UrlEncode(NumeroUC);
        parameters += "&FondoDoc=" + IdFondoDoc.ToString();
        parameters += "&Seccion=" + IdSeccion.ToString();
        parameters += "&Serie=" + IdSerie.ToString();
        parameters += "&SubSerie=" + IdSubSerie.ToString();
        
        Anthem.Manager.RegisterStartupScript(this.GetType(), "pop", "window.open('ConsultarInventarioVisor.aspx?" + parameters + "');", true);

    }

}
