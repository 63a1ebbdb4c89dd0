/*
 * ItemP is an empty model class with no members or state.
 */
namespace AppInventario.Models
{
    public class ItemP
    {
    }
}
