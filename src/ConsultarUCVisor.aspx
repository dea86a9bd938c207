<%@ Page Language="C#" CodeFile="ConsultarUCVisor.aspx.cs" Inherits="Consultas_ConsultaUCVisor" %>
<html>
<body>
<form id="form1" runat="server">
<rsweb:ReportViewer ID="ReportViewer1" runat="server" />
</form>
</body>
</html>
