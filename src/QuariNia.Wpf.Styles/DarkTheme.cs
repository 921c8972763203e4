/*
 * Declares an empty class implementing the empty IThemeResources interface.
 */
namespace QuariNia.Wpf.Styles
{
    public class DarkTheme : IThemeResources
    {
    }
}
