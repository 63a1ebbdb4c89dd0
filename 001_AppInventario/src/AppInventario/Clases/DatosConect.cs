/*
 * Each property reads its environment variable on every access, so a change made while the app
 * runs applies to the next read; an unset variable gives the built-in fallback.
 */
using System;

namespace AppInventario.Clases
{
    // BC's OData address and user, from BC_SERVIDOR, BC_USUARIO and BC_PASSWORD.
    public static class DatosConect
    {
        public static string Servidor =>
            Environment.GetEnvironmentVariable("BC_SERVIDOR") ?? "http://bcserver.example:7048/BCInstance/ODataV4/Company('Company')/";

        public static string UsuarioServidor => Environment.GetEnvironmentVariable("BC_USUARIO") ?? "";

        public static string PassUsuarioServidor => Environment.GetEnvironmentVariable("BC_PASSWORD") ?? "";
    }
}
