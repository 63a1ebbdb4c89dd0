/*
 * Runs ServidorBC on port 0 so a free loopback port is chosen, then reads the actual URL back. It
 * serves a per-instance temp copy of datos.json. The constructor blocks until the server has
 * started and sets BC_SERVIDOR for the whole process.
 */
using BCServer;
using Microsoft.AspNetCore.Builder;
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

namespace AppInventario.Tests
{
    // The BC stand-in on a free loopback port with a copy of its data file; the app is pointed at it.
    sealed class ServidorPrueba : IDisposable
    {
        readonly WebApplication app;

        public string Datos { get; } = Path.GetTempFileName();

        public string Url { get; }

        public ServidorPrueba(Func<string, string> cambiarDatos = null)
        {
            var datos = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "datos.json"));
            // cambiarDatos may rewrite the JSON text before the server reads it.
            File.WriteAllText(Datos, cambiarDatos == null ? datos : cambiarDatos(datos));
            app = ServidorBC.Crear(new[] { "--urls", "http://127.0.0.1:0", "--datos", Datos });
            app.StartAsync().Wait();
            Url = app.Urls.First();
            Environment.SetEnvironmentVariable("BC_SERVIDOR", Url + "/BC/ODataV4/Company('GIL')/");
        }

        /// <summary>
        /// Parsed again on each access, so it reflects what the server has written.
        /// </summary>
        public JsonNode Tablas => JsonNode.Parse(File.ReadAllText(Datos));

        public void Dispose()
        {
            // Stops the server before deleting the file it serves.
            app.StopAsync().Wait();
            File.Delete(Datos);
        }
    }
}
