/*
 * One static list of bin rows shared across the process; the list object is fixed and only its
 * contents change.
 */
using AppInventario.Models;
using System.Collections.Generic;

namespace AppInventario.Clases
{
    public static class DatosConect2
    {
        public static List<ElementoListP> People { get; } = new List<ElementoListP>();
    }
}
