/*
 * Drives the inventory app on a simulated device with text commands (type, tap, select, scan),
 * then checks the rendered screen text against a ServidorPrueba holding stock and process data.
 * The flow being checked starts with a product code, typed or scanned. Manual then lists its
 * locations with stock, selecting a row shows that location and its quantity, and Grabar posts a
 * record to WebServicesProcess. These tests run one at a time under the assembly-wide setting,
 * because the app is held in the static Application.Current.
 */
using AndroidDevice;
using System;
using System.Linq;
using Xunit;

namespace AppInventario.Tests
{
    public class InventarioTests
    {
        /// <summary>
        /// Runs the commands in order and returns the screen after the last one, so each assertion
        /// sees the state left by the whole sequence.
        /// </summary>
        static string Ejecutar(Dispositivo dispositivo, params string[] ordenes)
        {
            foreach (var orden in ordenes)
                dispositivo.Ejecutar(orden);
            return dispositivo.Pantalla();
        }

        /// <summary>
        /// Each test gets a new, already started device.
        /// </summary>
        static Dispositivo Iniciar()
        {
            var dispositivo = new Dispositivo();
            dispositivo.Iniciar();
            return dispositivo;
        }

        [Fact]
        public void ManualListaLasUbicacionesConStockEnGeneral()
        {
            using var servidor = new ServidorPrueba();
            var dispositivo = Iniciar();

            // Rows read product | quantity | location; 1000 has stock in A-01 and B-03, and 12.5
            // shows that quantities keep their decimals.
            var pantalla = Ejecutar(dispositivo, "type txtProducto 1000", "tap Manual");
            Assert.Contains("label Label_Descripcion: Tornillo hexagonal M8\nlist listView: 2 rows\n"
                + "row 1: 1000 | 25 | A-01\nrow 2: 1000 | 12.5 | B-03\n", pantalla);

            // An empty code lists nothing, and a code containing an apostrophe is still found.
            Assert.Contains("list listView: 0 rows", Ejecutar(dispositivo, "type txtProducto ", "tap Manual"));
            Assert.Contains("row 1: TUB'30 | 3 | D-04\n", Ejecutar(dispositivo, "type txtProducto TUB'30", "tap Manual"));
        }

        [Fact]
        public void SinServidorGrabarMuestraElErrorYLaListaQuedaVacia()
        {
            // No using here: the server is stopped after a row is selected, so Grabar cannot post
            // and the following Manual finds no rows.
            var servidor = new ServidorPrueba();
            var dispositivo = Iniciar();
            Ejecutar(dispositivo, "type txtProducto 1000", "tap Manual", "select 1");
            servidor.Dispose();

            Assert.EndsWith("alert Error: El registro no se ha cargado [OK]\n", Ejecutar(dispositivo, "tap Grabar"));
            Assert.Contains("list listView: 0 rows", Ejecutar(dispositivo, "tap Manual"));
        }

        [Fact]
        public void EscanearLlenaElCodigoYLaLista()
        {
            using var servidor = new ServidorPrueba();
            var dispositivo = Iniciar();

            // Escanear opens the scanner page; a scan returns to Main with the code filled in and
            // the list already loaded.
            Assert.StartsWith("== ZXingScannerPage ==", Ejecutar(dispositivo, "tap Escanear"));
            var pantalla = Ejecutar(dispositivo, "scan 2000");
            Assert.StartsWith("== Main ==\nentry txtProducto: 2000\n", pantalla);
            Assert.Contains("list listView: 1 rows\nrow 1: 2000 | 40 | C-01\n", pantalla);

            // An empty read keeps the previous code.
            Assert.Equal(pantalla, Ejecutar(dispositivo, "tap Escanear", "scan"));

            // The camera reads on before the page is closed; only the first read counts.
            Ejecutar(dispositivo, "tap Escanear");
            // The reads go straight to the open scanner page, skipping the device's scan command,
            // so that two arrive before the page is closed.
            var escaner = (ZXing.Net.Mobile.Forms.ZXingScannerPage)dispositivo.PaginaActual;
            escaner.Leer("2000");
            escaner.Leer("1000");
            Assert.Equal(pantalla, dispositivo.Pantalla());
        }

        [Fact]
        public void SeleccionarMuestraLaUbicacionYSuStock()
        {
            using var servidor = new ServidorPrueba();
            var pantalla = Ejecutar(Iniciar(), "type txtProducto 1000", "tap Manual", "select 2");

            // Selecting row 2 fills in its location and stock and shows the Grabar button.
            Assert.Contains("label Label_UbicacionSel: B-03\nentry txtCantidad: 12.5\nbutton btnGrabar: Grabar\n", pantalla);
        }

        [Fact]
        public void GrabarCargaElRegistroSiguiente()
        {
            using var servidor = new ServidorPrueba();
            var dispositivo = Iniciar();

            // A quantity that is no number shows the error, posts nothing and keeps the panel.
            var pantalla = Ejecutar(dispositivo, "type txtProducto 1000", "tap Manual", "select 1", "type txtCantidad abc", "tap Grabar");
            // The alert is the last line of the screen, after the Escanear button.
            Assert.EndsWith("button btnGrabar: Grabar\nbutton: Escanear\nalert Error: El registro no se ha cargado [OK]\n", pantalla);

            // Keeps the same selection with a valid quantity, so this time Grabar posts.
            pantalla = Ejecutar(dispositivo, "type txtCantidad 11", "tap Grabar");
            // Reads the posted record back from the server's data file; FechaD is checked only for
            // today's date prefix and then removed, so the rest can be compared as exact JSON.
            var registro = servidor.Tablas["WebServicesProcess"].AsArray().Last().AsObject();
            Assert.StartsWith(DateTime.Today.ToString("yyyy-MM-dd"), registro["FechaD"].ToString());
            registro.Remove("FechaD");
            // IdProceso is one more than that of the last record: the data ends with 3, which
            // gives 4. Cantidad holds the typed 11 as a number.
            Assert.Equal("{\"IdProceso\":4,\"NProducto\":\"1000\",\"Variante\":\"\",\"Almacen\":\"GENERAL\",\"Ubicacion\":\"A-01\","
                + "\"Cantidad\":11,\"UnidadMedida\":\"\",\"APPOrigen\":\"APPInventario\",\"Empresa\":\"GIL\",\"Procesado\":false,"
                + "\"Revisado\":false}", registro.ToJsonString());
            Assert.EndsWith("alert Información: Su registro se ha cargado [OK]\n", pantalla);
            // After a successful post, the selection panel with btnGrabar is gone.
            Assert.DoesNotContain("btnGrabar", pantalla);
        }

        [Fact]
        public void GrabarConIdProcesoRepetidoMuestraElError()
        {
            // The last record is 2 while 3 exists, so the IdProceso that Grabar posts is taken.
            using var servidor = new ServidorPrueba(datos => datos.Replace("\"IdProceso\": 2,", "\"IdProceso\": 9,")
                .Replace("\"IdProceso\": 3,", "\"IdProceso\": 2,").Replace("\"IdProceso\": 9,", "\"IdProceso\": 3,"));
            var pantalla = Ejecutar(Iniciar(), "type txtProducto 1000", "tap Manual", "select 1", "type txtCantidad 11", "tap Grabar");

            // After the swap the last record carries 2, so 3 is posted again; the table keeps its
            // 3 records and nothing is added.
            Assert.Equal(3, servidor.Tablas["WebServicesProcess"].AsArray().Count);
            Assert.EndsWith("alert Error: El registro no se ha cargado [OK]\n", pantalla);
            // On this failure the panel closes, unlike the invalid-quantity case, where it stays
            // open.
            Assert.DoesNotContain("btnGrabar", pantalla);
        }
    }
}
