// Stand-in for Business Central's web services on 127.0.0.1: the OData query QInventarioUb, the
// OData table WebServicesProcess and the SOAP page Lista_de_Clientes. Its state is one JSON file
// (--datos, default datos.json beside it), read on each request; a POST writes back to it.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace BCServer
{
    public static class ServidorBC
    {
        static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace ns = "urn:microsoft-dynamics-schemas/page/lista_de_clientes";

        public static void Main(string[] args) => Crear(args).Run();

        public static WebApplication Crear(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var datos = builder.Configuration["datos"] ?? Path.Combine(AppContext.BaseDirectory, "datos.json");
            var app = builder.Build();
            // Every request is served with no check of credentials, while Business Central's web
            // services require the caller to authenticate.
            app.Run(async contexto =>
            {
                var ruta = contexto.Request.Path.Value;
                var tablas = JsonNode.Parse(File.ReadAllText(datos));
                if (ruta.EndsWith("/QInventarioUb"))
                {
                    // The $filter's "eq" clauses, joined by "and"; '' in a literal is one quote.
                    var clausulas = Regex.Matches(contexto.Request.Query["$filter"].ToString(), @"(\w+) eq '((?:[^']|'')*)'");
                    var filas = tablas["QInventarioUb"].AsArray().Where(fila =>
                        clausulas.All(c => fila[c.Groups[1].Value]?.ToString() == c.Groups[2].Value.Replace("''", "'")));
                    await Responder(contexto, 200, new JsonObject { ["value"] = new JsonArray(filas.Select(f => f.DeepClone()).ToArray()) });
                }
                else if (ruta.EndsWith("/WebServicesProcess") && contexto.Request.Method == "POST")
                {
                    var registro = JsonNode.Parse(await new StreamReader(contexto.Request.Body).ReadToEndAsync());
                    var registros = tablas["WebServicesProcess"].AsArray();
                    var error = registro["Cantidad"]?.GetValueKind() != JsonValueKind.Number
                        ? $"Cannot convert the literal '{registro["Cantidad"]}' to the expected type 'Edm.Decimal'."
                        : registros.Any(r => r["IdProceso"].ToString() == registro["IdProceso"]?.ToString())
                            ? $"The record already exists. IdProceso='{registro["IdProceso"]}'"
                            : null;
                    if (error != null)
                    {
                        await Responder(contexto, 400, new JsonObject { ["error"] = new JsonObject { ["code"] = "BadRequest", ["message"] = error } });
                        return;
                    }
                    registros.Add(registro.DeepClone());
                    File.WriteAllText(datos, tablas.ToJsonString(new JsonSerializerOptions { WriteIndented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
                    await Responder(contexto, 201, registro);
                }
                else if (ruta.EndsWith("/WebServicesProcess"))
                    await Responder(contexto, 200, new JsonObject { ["value"] = tablas["WebServicesProcess"].DeepClone() });
                else if (ruta.EndsWith("/Page/Lista_de_Clientes"))
                {
                    var peticion = (await XDocument.LoadAsync(contexto.Request.Body, LoadOptions.None, default)).Descendants(soap + "Body").Single().Elements().First();
                    var resultado = Pagina(peticion, tablas["Clientes"].AsArray().OrderBy(c => c["No"].ToString(), StringComparer.Ordinal).ToArray());
                    contexto.Response.ContentType = "text/xml; charset=utf-8";
                    await contexto.Response.WriteAsync(new XElement(soap + "Envelope", new XElement(soap + "Body", resultado)).ToString(SaveOptions.DisableFormatting));
                }
                else
                    contexto.Response.StatusCode = 404;
            });
            return app;
        }

        static System.Threading.Tasks.Task Responder(HttpContext contexto, int estado, JsonNode cuerpo)
        {
            contexto.Response.StatusCode = estado;
            contexto.Response.ContentType = "application/json";
            return contexto.Response.WriteAsync(cuerpo.ToJsonString());
        }

        // The answer of the page's operation that the request names, as BC's page web services give it.
        static XElement Pagina(XElement peticion, JsonNode[] clientes)
        {
            string Valor(string nombre) => (string)peticion.Element(ns + nombre) ?? "";
            JsonNode PorClave(string clave) => clientes.FirstOrDefault(c =>
                c["No"].ToString() == Encoding.UTF8.GetString(Convert.FromBase64String(clave.Split(';')[0])));
            var operacion = peticion.Name.LocalName;
            XElement Resultado(object contenido) => new XElement(ns + (operacion + "_Result"), contenido);
            switch (operacion)
            {
                case "Read":
                    return Resultado(Cliente(clientes.FirstOrDefault(c => c["No"].ToString() == Valor("No"))));
                case "ReadByRecId":
                    return Resultado(Cliente(clientes.FirstOrDefault(c => "Customer: " + c["No"] == Valor("recId"))));
                case "GetRecIdFromKey":
                    return Resultado(new XElement(ns + "GetRecIdFromKey_Result", "Customer: " + PorClave(Valor("Key"))?["No"]));
                case "IsUpdated":
                    var cliente = PorClave(Valor("Key"));
                    return Resultado(new XElement(ns + "IsUpdated_Result", cliente == null || Clave(cliente) != Valor("Key")));
                // Criteria here knows only * and matches case-sensitively against the whole value;
                // Business Central's filter syntax also takes ranges with .., alternatives with |
                // and @ for case-insensitive matching.
                case "ReadMultiple":
                    // Each filter's criteria, with * as a wildcard; the page starts after the bookmark's record.
                    var filtrados = clientes.Where(c => peticion.Elements(ns + "filter").All(f => Regex.IsMatch(
                        c[(string)f.Element(ns + "Field")]?.ToString() ?? "",
                        "^" + Regex.Escape((string)f.Element(ns + "Criteria")).Replace(@"\*", ".*") + "$")));
                    var marca = Valor("bookmarkKey");
                    if (marca != "")
                        filtrados = filtrados.SkipWhile(c => c != PorClave(marca)).Skip(1);
                    var tamano = int.Parse(Valor("setSize") is "" ? "0" : Valor("setSize"));
                    return Resultado(new XElement(ns + "ReadMultiple_Result",
                        (tamano > 0 ? filtrados.Take(tamano) : filtrados).Select(Cliente)));
                default:
                    throw new InvalidOperationException("Unknown operation " + operacion);
            }
        }

        // A customer's Key holds its No and the version of its content.
        static string Clave(JsonNode cliente) =>
            Convert.ToBase64String(Encoding.UTF8.GetBytes(cliente["No"].ToString())) + ";"
            + Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(cliente.ToJsonString()))) + ";";

        static XElement Cliente(JsonNode cliente) => cliente == null ? null : new XElement(ns + "Lista_de_Clientes",
            new XElement(ns + "Key", Clave(cliente)),
            cliente.AsObject().Select(campo => new XElement(ns + campo.Key, campo.Value?.ToString())));
    }
}
