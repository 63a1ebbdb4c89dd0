// Reads a customer by No and lists the customers whose name fits a filter, from BC's SOAP page
// Lista_de_Clientes at the address given:
// dotnet run --project examples/ClientesBC -- <address> [No] [name filter]
using ClientesBC;
using System;

var cliente = new Lista_de_Clientes_PortClient(Lista_de_Clientes_PortClient.EndpointConfiguration.Lista_de_Clientes_Port, args[0]);

var leido = cliente.Read(args.Length > 1 ? args[1] : "10000");
Console.WriteLine(leido == null ? "No existe el cliente" : $"Cliente: {leido.No} {leido.Name}");

var filtro = new Lista_de_Clientes_Filter { Field = Lista_de_Clientes_Fields.Name, Criteria = args.Length > 2 ? args[2] : "F*" };
foreach (var encontrado in cliente.ReadMultiple(new[] { filtro }, null, 10))
    Console.WriteLine($"{encontrado.No} {encontrado.Name}");

await cliente.CloseAsync();
