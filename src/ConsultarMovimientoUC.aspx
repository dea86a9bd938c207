<%@ Page Language="C#" MasterPageFile="~/MasterPage.Master" CodeFile="ConsultarMovimientoUC.aspx.cs" Inherits="Consulta_ConsultaMovimientoUC" %>
<%@ MasterType VirtualPath="~/MasterPage.Master" %>
<asp:Content ContentPlaceHolderID="Contenido" runat="server">
Número UC <asp:TextBox ID="txtNumeroUC" runat="server" />
<asp:RadioButtonList ID="rb_tipomov" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal">
<asp:ListItem Value="1">Préstamo</asp:ListItem><asp:ListItem Value="2">Devolución</asp:ListItem>
</asp:RadioButtonList>
Desde <anthem:TextBox ID="txtFechaInicio" runat="server" /><asp:ImageButton ID="Image2" runat="server" AlternateText="Calendario" OnClick="Image2_Click" />
<anthem:Calendar ID="Calendar2" runat="server" Visible="false" OnSelectionChanged="Calendar2_SelectionChanged" />
Hasta <anthem:TextBox ID="txtFechaFin" runat="server" /><asp:ImageButton ID="Image1" runat="server" AlternateText="Calendario" OnClick="Image1_Click" />
<anthem:Calendar ID="Calendar1" runat="server" Visible="false" OnSelectionChanged="Calendar1_SelectionChanged" />
<asp:Button ID="Button1" runat="server" Text="Buscar" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="Imprimir" OnClick="Button2_Click" />
<asp:GridView ID="gvw_Datos" runat="server" AllowPaging="true" PageSize="5" OnPageIndexChanging="gvw_Datos_PageIndexChanging" OnRowEditing="gvw_Datos_RowEditing">
<Columns><asp:CommandField ShowEditButton="true" EditText="Ver" /></Columns>
</asp:GridView>
</asp:Content>
