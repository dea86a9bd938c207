<%@ Page Language="C#" MasterPageFile="~/MasterPage.Master" CodeFile="Consultar_Inventario.aspx.cs" Inherits="Inventario_ConsultaInventario" %>
<%@ MasterType VirtualPath="~/MasterPage.Master" %>
<asp:Content ContentPlaceHolderID="Contenido" runat="server">
Número UC <asp:TextBox ID="txt_numerouc" runat="server" />
Fondo documental <asp:DropDownList ID="ddl_fondodoc" runat="server" />
Sección <asp:DropDownList ID="ddl_seccion" runat="server" />
Serie <asp:DropDownList ID="ddl_serie" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_serie_SelectedIndexChanged" />
Subserie <asp:DropDownList ID="ddl_subserie" runat="server" />
<asp:Button ID="Button1" runat="server" Text="Buscar" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="Imprimir" OnClick="Button2_Click" />
<asp:GridView ID="gvw_Datos" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="5" OnPageIndexChanging="gvw_Datos_PageIndexChanging" OnRowEditing="gvw_Datos_RowEditing" OnRowCreated="gvw_Datos_RowCreated">
<Columns>
<asp:BoundField DataField="IdUnidad" />
<asp:BoundField DataField="NumeroUC" HeaderText="Número UC" />
<asp:BoundField DataField="FondoDocumental" HeaderText="Fondo documental" />
<asp:BoundField DataField="Seccion" HeaderText="Sección" />
<asp:BoundField DataField="Serie" HeaderText="Serie" />
<asp:BoundField DataField="SubSerie" HeaderText="Subserie" />
<asp:CommandField ShowEditButton="true" EditText="Ver" />
</Columns>
</asp:GridView>
</asp:Content>
