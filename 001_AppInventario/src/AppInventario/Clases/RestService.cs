/*
 * RestService has no members, so it holds no state or behavior.
 */
namespace AppInventario.Clases
{
    public class RestService
    {
    }
}
