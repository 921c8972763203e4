/*
 * Declares an empty interface that the three theme classes implement.
 */
namespace QuariNia.Wpf.Styles
{
    public interface IThemeResources
    {
    }
}
