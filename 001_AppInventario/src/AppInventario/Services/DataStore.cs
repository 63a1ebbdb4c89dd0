/*
 * DataStore is an empty class with no members or state.
 */
namespace AppInventario.Services
{
    public class DataStore
    {
    }
}
