/*
 * Tests the generated customer-list client against a ServidorPrueba that each test starts for
 * itself, so no state is shared between tests. The tests cover reading by number, synchronously
 * and asynchronously, and a filtered ReadMultiple paged with a bookmark. They also cover reading
 * back by a record id taken from a key, and IsUpdated after the server's data file is edited.
 */
using ClientesBC;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace AppInventario.Tests
{
    public class ClientesTests
    {
        /// <summary>
        /// Pairs the endpoint configuration with the customer page path under this test server's
        /// loopback URL.
        /// </summary>
        static Lista_de_Clientes_PortClient Cliente(ServidorPrueba servidor) =>
            new Lista_de_Clientes_PortClient(Lista_de_Clientes_PortClient.EndpointConfiguration.Lista_de_Clientes_Port,
                servidor.Url + "/BC/WS/GIL/Page/Lista_de_Clientes");

        [Fact]
        public async Task ReadDevuelveElClientePorNo()
        {
            using var servidor = new ServidorPrueba();
            var cliente = Cliente(servidor);

            Assert.Equal("Construcciones Alba", cliente.Read("20000").Name);
            Assert.Equal("Fontanería Ruiz", (await cliente.ReadAsync("30000")).Lista_de_Clientes.Name);
            // A number that is not in the data gives null rather than an error.
            Assert.Null(cliente.Read("99999"));
        }

        [Fact]
        public void ReadMultipleFiltraYPaginaDesdeElMarcador()
        {
            using var servidor = new ServidorPrueba();
            var cliente = Cliente(servidor);
            // Criteria "F*" matches names starting with F; the expected results show 10000, 30000
            // and 40000 match, in that order.
            var filtro = new[] { new Lista_de_Clientes_Filter { Field = Lista_de_Clientes_Fields.Name, Criteria = "F*" } };

            var primera = cliente.ReadMultiple(filtro, null, 2);
            Assert.Equal(new[] { "10000", "30000" }, primera.Select(c => c.No));
            // Passing the Key of the last row of the first page resumes after 30000, so only 40000
            // is left even though the page size is 2.
            Assert.Equal(new[] { "40000" }, cliente.ReadMultiple(filtro, primera.Last().Key, 2).Select(c => c.No));
        }

        [Fact]
        public void ReadByRecIdLeeElRecIdDeLaClave()
        {
            using var servidor = new ServidorPrueba();
            var cliente = Cliente(servidor);

            // The record id comes from the Key that Read returned, and ReadByRecId then yields the
            // same customer.
            var recId = cliente.GetRecIdFromKey(cliente.Read("40000").Key);
            Assert.Equal("Ferrallas del Sur", cliente.ReadByRecId(recId).Name);
        }

        [Fact]
        public void IsUpdatedCuandoElClienteCambia()
        {
            using var servidor = new ServidorPrueba();
            var cliente = Cliente(servidor);
            var clave = cliente.Read("10000").Key;

            // Right after Read the key is current; renaming the customer in the server's data file
            // makes the same key report as updated.
            Assert.False(cliente.IsUpdated(clave));
            File.WriteAllText(servidor.Datos, File.ReadAllText(servidor.Datos).Replace("Ferretería Martínez", "Ferretería Martínez e Hijos"));
            Assert.True(cliente.IsUpdated(clave));
        }
    }
}
