using System.Collections.Generic;

namespace AppInventario.Models
{
    // One row of BC's OData query QInventarioUb: a product's stock in one bin.
    public class Producto
    {
        public string Item_No { get; set; }
        public string Description { get; set; }
        public string Total { get; set; }
        public string Bin_Code { get; set; }
    }

    public class ProductoJson
    {
        public List<Producto> value { get; set; }
    }
}
