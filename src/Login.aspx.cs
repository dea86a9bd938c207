/*
 * Checks the typed login and password through UsuarioBL. On a match it stores the id in LoggedId,
 * which Util.ValidarUsuario requires, and goes to the inventory search.
 */
using System;
using System.Web.UI;
using Caltavan.Inv.BL;

public partial class Seguridad_Login : System.Web.UI.Page
{
    protected void btnIngresar_Click(object sender, EventArgs e)
    {
        short IdUsuario = new UsuarioBL().RetornarIdUsuario(txtUsuario.Text, txtClave.Text);
        if (IdUsuario == 0)
        {
            lblMensaje.Text = "Usuario o clave incorrectos";
            return;
        }
        Session["LoggedId"] = IdUsuario;
        Session["LoggedUsuario"] = txtUsuario.Text;
        Response.Redirect("Consultar_Inventario.aspx");
    }
}
