<%@ Page Language="C#" CodeFile="ConsultarInventarioVisor.aspx.cs" Inherits="Consultas_ConsultaInventarioVisor" %>
<html>
<body>
<form id="form1" runat="server">
<asp:RadioButtonList ID="RadioButtonList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList1_SelectedIndexChanged">
<asp:ListItem Value="0" Selected="True">Cabecera</asp:ListItem><asp:ListItem Value="1">Cabecera con contenido (NIVEL II)</asp:ListItem>
</asp:RadioButtonList>
<rsweb:ReportViewer ID="ReportViewer1" runat="server" />
</form>
</body>
</html>
