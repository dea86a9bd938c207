<%@ Page Language="C#" CodeFile="ConsultarMovimientoVisor.aspx.cs" Inherits="Consultas_ConsultaMovimientoVisor" %>
<html>
<body>
<form id="form1" runat="server">
<rsweb:ReportViewer ID="ReportViewer1" runat="server" />
</form>
</body>
</html>
