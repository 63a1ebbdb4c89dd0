/*
 * A plain record for one counted quantity, sent and read as JSON; RegistroInventarioJson wraps a
 * list of them in the OData response's value array.
 */
using System;
using System.Collections.Generic;

namespace AppInventario.Models
{
    // One record of BC's WebServicesProcess table: a counted quantity to post.
    public class RegistroInventario
    {
        public int IdProceso { get; set; }
        public string NProducto { get; set; }
        public string Variante { get; set; }
        public string Almacen { get; set; }
        public string Ubicacion { get; set; }
        /// <summary>
        /// Cantidad is a decimal so that it serializes as a JSON number, which the Edm.Decimal
        /// field on the server requires.
        /// </summary>
        public decimal Cantidad { get; set; }
        public string Unidad { get; set; }
        public string APPOrigen { get; set; }
        public string Empresa { get; set; }
        public bool Procesado { get; set; }
        public bool Revisado { get; set; }
        public DateTime FechaD { get; set; }
    }

    public class RegistroInventarioJson
    {
        public List<RegistroInventario> value { get; set; }
    }
}
