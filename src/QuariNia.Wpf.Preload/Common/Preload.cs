/*
 * Declares an empty public class with no members or logic.
 */
namespace QuariNia.Wpf.Common
{
    public class Preload
    {
    }
}
