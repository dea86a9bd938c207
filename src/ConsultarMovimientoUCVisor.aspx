<%@ Page Language="C#" CodeFile="ConsultarMovimientoUCVisor.aspx.cs" Inherits="Consultas_ConsultaMovimientoUCVisor" %>
<html>
<body>
<form id="form1" runat="server">
<rsweb:ReportViewer ID="ReportViewer1" runat="server" />
</form>
</body>
</html>
