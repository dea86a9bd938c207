using System.Net;
using System.Text.RegularExpressions;

// Recorre el sitio como un navegador: guarda las cookies y envía de vuelta los campos ocultos del formulario.
class Navegador
{
    readonly HttpClient cliente = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri("http://127.0.0.1:8080/") };
    public string Pagina = "";
    Uri url;

    public static async Task<Navegador> Ingresar(string usuario, string clave)
    {
        Navegador n = new Navegador();
        await n.Abrir("Login.aspx");
        await n.Enviar("", "txtUsuario=" + usuario, "txtClave=" + clave, "btnIngresar=Ingresar");
        return n;
    }

    public async Task<string> Abrir(string direccion) => await Leer(await cliente.GetAsync(direccion.Replace(" ", "%20")));

    // Postback al control objetivo (id, o "" para un botón) con campos "id=valor"
    public async Task<string> Enviar(string objetivo, params string[] campos)
    {
        Dictionary<string, string> datos = Regex.Matches(Pagina, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        datos["__EVENTTARGET"] = objetivo == "" ? "" : Nombre(objetivo);
        foreach (string campo in campos)
            datos[Nombre(campo.Split('=')[0])] = campo.Substring(campo.IndexOf('=') + 1);
        return await Leer(await cliente.PostAsync(url, new FormUrlEncodedContent(datos)));
    }

    // El script que la página deja para abrir otra ventana
    public string Ventana() => Regex.Match(Pagina, @"window\.open\('([^']*)'\)").Groups[1].Value;

    string Nombre(string id) => Pagina.Contains("ctl00$Contenido$") && !id.StartsWith("__") ? "ctl00$Contenido$" + id : id;

    async Task<string> Leer(HttpResponseMessage respuesta)
    {
        url = respuesta.RequestMessage.RequestUri;
        return Pagina = WebUtility.HtmlDecode(await respuesta.Content.ReadAsStringAsync());
    }
}
