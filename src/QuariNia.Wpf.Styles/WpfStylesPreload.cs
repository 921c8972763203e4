/*
 * Declares an empty public class with no members or logic.
 */
namespace QuariNia.Wpf.Styles
{
    public class WpfStylesPreload
    {
    }
}
