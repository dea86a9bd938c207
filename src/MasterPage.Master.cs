/*
 * Master page that checks the session on each load, sending a user with no LoggedId to Login.aspx
 * and otherwise showing the user's name and login label. Content pages call SetMapPath to set the
 * breadcrumb and can reach the error placeholder through PlaceHolder1.
 */
using System;
using Caltavan.Inv.BL;
using System.Web.Services;
using System.Web.Security;

public partial class MasterPages_Logon : System.Web.UI.MasterPage
{
    UsuarioBL objUsuarioBL;
    GrupoCaltavanUsuarioBL objGrupoCaltavanUsuarioBL;
    
    /// <summary>
    /// Page
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        Util.ValidarUsuario();
        objUsuarioBL = new UsuarioBL();
        objGrupoCaltavanUsuarioBL = new GrupoCaltavanUsuarioBL();
        // The business objects are created before this call because the logged-in branch uses
        // objUsuarioBL.
        this.RedirectIfNotLoggedIn();
    }

    /// <summary>
    /// Verificar el estado de la autenticación
    /// </summary>
    private void RedirectIfNotLoggedIn()
    {

        if (Session["LoggedId"] == null)
        {
            // Response.Redirect with a single argument ends the current response, so the else
            // branch runs only for a session that has LoggedId.
            Page.Response.Redirect("Login.aspx");
        }
        else
        {
            // LoggedId must convert to Int16, and LoggedUsuario is expected to be set whenever
            // LoggedId is.
            lblHola.Text = objUsuarioBL.RetornarNombreUsuario(Convert.ToInt16(Session["LoggedId"]));
            LabelNombre.Text = Session["LoggedUsuario"].ToString();
        }
    }

    public Anthem.PlaceHolder PlaceHolder1
    {
        get { return phError; }
        set { phError = value; }
    }

    /// <summary>
    /// Establece el mapa del Sitio
    /// </summary>
    /// <param name="str"></param>
    public void SetMapPath(string str)
    {
        MapPath.Text = str;
    }

}
