/*
 * Drives the running site through Navegador, logging in and posting forms as a browser would, and
 * checks the returned HTML against the sample data. Each test builds its own Navegador, so no
 * session is shared, but all of them rely on the sample users and rows. Report checks read the
 * cells the viewer writes as an HTML table.
 */
using Xunit;

// Pruebas sobre el sitio en marcha (./start.sh), con los datos de muestra de db/datos.sql
public class SitioTests
{
    [Fact]
    public async Task Ingreso()
    {
        Navegador n = new Navegador();
        // A new browser has no LoggedId in its session, so the inventory page redirects to Login,
        // whose form holds txtClave.
        Assert.Contains("txtClave", await n.Abrir("Consultar_Inventario.aspx"));
        // The post goes to the Login page just loaded; a wrong password keeps the browser there
        // with the error text.
        Assert.Contains("Usuario o clave incorrectos", await n.Enviar("", "txtUsuario=admin", "txtClave=mala", "btnIngresar=Ingresar"));
        n = await Navegador.Ingresar("admin", "admin");
        Assert.Contains("Ana Torres", n.Pagina);
        Assert.Contains("Consultas > Unidades de Conservación", n.Pagina);
    }

    [Fact]
    public async Task AccesoSoloAPaginasDelGrupo()
    {
        Navegador n = await Navegador.Ingresar("consulta", "consulta");
        Assert.Contains("Luis Ramos", await n.Abrir("ConsultarUC.aspx"));
        // The consulta group can open ConsultarUC.aspx but not the movement pages, and a denied
        // page redirects to Login.
        Assert.Contains("txtClave", await n.Abrir("ConsultarMovimientoUC.aspx"));
        Assert.Contains("txtClave", await n.Abrir("ConsultarMovimientoVisor.aspx?IdMov=1"));
        Assert.Contains("txtClave", await n.Abrir("ConsultarMovimientoUCVisor.aspx?NumeroUC=UC-0001"));
        n = new Navegador();
        Assert.Contains("txtClave", await n.Abrir("ConsultarUCVisor.aspx?IdUnidad=1"));
        Assert.Contains("txtClave", await n.Abrir("ConsultarInventarioVisor.aspx?NumeroUC=UC-0001"));
    }

    [Fact]
    public async Task ConsultaUC()
    {
        Navegador n = await Navegador.Ingresar("consulta", "consulta");
        Assert.Contains("UC-0005", n.Pagina);
        Assert.DoesNotContain("UC-0006", n.Pagina);
        // The first grid page is expected to end before UC-0006; the Page$2 argument turns to the
        // next page.
        Assert.Contains("UC-0006", await n.Enviar("gvw_Datos", "__EVENTARGUMENT=Page$2"));
        await n.Enviar("ddl_serie", "ddl_serie=1");
        Assert.Contains("Facturas de venta</option>", n.Pagina);
        Assert.DoesNotContain("Contratos de obra</option>", n.Pagina);
        // The dropdown values are posted again with the button because Enviar resends only hidden
        // fields and the ones it is given.
        await n.Enviar("", "ddl_serie=1", "ddl_subserie=2", "Button1=Buscar");
        Assert.Contains("UC-0002", n.Pagina);
        Assert.Contains("UC-0006", n.Pagina);
        Assert.DoesNotContain("UC-0001", n.Pagina);
        // Edit$1 picks the second row of the filtered grid, UC-0006 with id 6; Ventana reads the
        // window.open address the page answers with.
        await n.Enviar("gvw_Datos", "__EVENTARGUMENT=Edit$1");
        Assert.Equal("ConsultarUCVisor.aspx?IdUnidad=6", n.Ventana());
    }

    [Fact]
    public async Task ConsultaCodigoDeBarras()
    {
        Navegador n = await Navegador.Ingresar("admin", "admin");
        await n.Abrir("ConsultarUC.aspx");
        await n.Enviar("gvw_Datos", "__EVENTARGUMENT=Edit$0");
        Assert.Equal("ConsultarUCVisor.aspx?IdUnidad=1", n.Ventana());
        await n.Enviar("", "txt_numerouc=UC-0004", "Button2=Imprimir");
        // Filters left unset go to the report as 0, which InventarioCabeceraBL treats as no
        // filter.
        Assert.Equal("ConsultarInventarioVisor.aspx?NumeroUC=UC-0004&FondoDoc=0&Seccion=0&Serie=0&SubSerie=0", n.Ventana());
    }

    [Fact]
    public async Task ReportesDeInventario()
    {
        Navegador n = await Navegador.Ingresar("admin", "admin");
        await n.Enviar("", "ddl_fondodoc=2", "ddl_seccion=2", "Button2=Imprimir");
        await n.Abrir(n.Ventana());
        Assert.Contains("<td>UC-0004</td><td>Contabilidad</td><td>Logística</td><td>Contratos</td><td>Contratos de obra</td>", n.Pagina);
        Assert.Contains("UC-0006", n.Pagina);
        Assert.DoesNotContain("UC-0003", n.Pagina);
        // The second RadioButtonList1 option switches to the per-item report, where a unit without
        // content items still appears with blank item cells.
        await n.Enviar("RadioButtonList1_1", "RadioButtonList1=1");
        Assert.Contains("<td>UC-0004</td><td>Contratos</td><td>1</td><td>Contrato de obra sede central</td>", n.Pagina);
        Assert.Contains("<td>UC-0006</td><td>Facturas</td><td></td><td></td>", n.Pagina);
        Assert.DoesNotContain("UC-0003", n.Pagina);
        Assert.Contains("<td>UC-0001</td><td>Facturas</td><td>2</td><td>Facturas de compra febrero</td>", await n.Abrir("ConsultarUCVisor.aspx?IdUnidad=1"));
        Assert.DoesNotContain("UC-0002", n.Pagina);
        // A prefix that matches no unit gives no rows, and the "No existen datos!" text is written
        // ahead of the page markup.
        Assert.StartsWith("No existen datos!", await n.Abrir("ConsultarInventarioVisor.aspx?NumeroUC=UC-9&FondoDoc=0&Seccion=0&Serie=0&SubSerie=0"));
    }

    [Fact]
    public async Task ConsultaMovimientos()
    {
        Navegador n = await Navegador.Ingresar("admin", "admin");
        await n.Abrir("ConsultarMovimientoUC.aspx");
        await n.Enviar("", "txtNumeroUC=UC-0004", "Button1=Buscar");
        Assert.Contains("<td>3</td><td>Préstamo</td>", n.Pagina);
        Assert.DoesNotContain("UC-0001", n.Pagina);
        await n.Enviar("", "txtNumeroUC=", "rb_tipomov=2", "Button1=Buscar");
        Assert.Contains("<td>2</td><td>Devolución</td>", n.Pagina);
        Assert.DoesNotContain("Préstamo</td>", n.Pagina);
        await n.Abrir("ConsultarMovimientoUC.aspx");
        DateTime mes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        await n.Enviar("", "Image2.x=1", "Image2.y=1");
        // A Calendar postback argument is the day count since 1 January 2000, so these pick the
        // 5th and the 15th of the current month.
        await n.Enviar("Calendar2", "__EVENTARGUMENT=" + (mes.AddDays(4) - new DateTime(2000, 1, 1)).Days);
        await n.Enviar("", "Image1.x=1", "Image1.y=1");
        await n.Enviar("Calendar1", "__EVENTARGUMENT=" + (mes.AddDays(14) - new DateTime(2000, 1, 1)).Days);
        Assert.Contains(mes.AddDays(14).ToString("dd/MM/yyyy"), await n.Enviar("", "Button1=Buscar"));
        Assert.Contains("<td>2</td><td>Devolución</td>", n.Pagina);
        Assert.DoesNotContain("Préstamo</td>", n.Pagina);
    }

    [Fact]
    public async Task ReportesDeMovimientos()
    {
        Navegador n = await Navegador.Ingresar("admin", "admin");
        await n.Abrir("ConsultarMovimientoUC.aspx");
        await n.Enviar("gvw_Datos", "__EVENTARGUMENT=Edit$0");
        // Movement 1's report lists each unit it touched: UC-0002 but not UC-0004.
        Assert.Contains("<td>1</td><td>Préstamo</td>", await n.Abrir(n.Ventana()));
        Assert.Contains("UC-0002", n.Pagina);
        Assert.DoesNotContain("UC-0004", n.Pagina);
        await n.Abrir("ConsultarMovimientoUC.aspx");
        await n.Enviar("", "txtNumeroUC=UC-0001", "rb_tipomov=2", "Button2=Imprimir");
        Assert.Contains("<td>2</td><td>Devolución</td>", await n.Abrir(n.Ventana()));
        Assert.DoesNotContain("Préstamo</td>", n.Pagina);
    }
}
