using System;
using System.Web;
using System.Web.UI.WebControls;
using Caltavan.Inv.BL;

/// <summary>
/// Utilitarios comunes de las páginas
/// </summary>
public class Util
{
    /// <summary>
    /// Envía al Login a quien no ha iniciado sesión
    /// </summary>
    public static void ValidarUsuario()
    {
        if (HttpContext.Current.Session["LoggedId"] == null)
            HttpContext.Current.Response.Redirect("Login.aspx");
    }

    /// <summary>
    /// Envía al Login a quien no ha iniciado sesión o cuyo grupo no tiene acceso a la página
    /// </summary>
    public static void ValidarUsuarioAcceso(string pagina)
    {
        ValidarUsuario();
        if (!new GrupoCaltavanUsuarioBL().ValidarAcceso(Convert.ToInt16(HttpContext.Current.Session["LoggedId"]), pagina))
            HttpContext.Current.Response.Redirect("Login.aspx");
    }

    /// <summary>
    /// Agrega el item como primero de la lista
    /// </summary>
    public static void AgregarSeleccione(ListControl lista, string texto, string valor)
    {
        lista.Items.Insert(0, new ListItem(texto, valor));
    }
}
