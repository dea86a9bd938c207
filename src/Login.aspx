<%@ Page Language="C#" CodeFile="Login.aspx.cs" Inherits="Seguridad_Login" %>
<html>
<head runat="server"><title>Inventario - Ingreso</title></head>
<body>
<form id="form1" runat="server">
Usuario <asp:TextBox ID="txtUsuario" runat="server" />
Clave <asp:TextBox ID="txtClave" runat="server" TextMode="Password" />
<asp:Button ID="btnIngresar" runat="server" Text="Ingresar" OnClick="btnIngresar_Click" />
<asp:Label ID="lblMensaje" runat="server" />
</form>
</body>
</html>
