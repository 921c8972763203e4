/*
 * Names the two theme choices, light and dark, in that order.
 */
namespace QuariNia.Wpf.Styles
{
    public enum ThemeType
    {
        Light,
        Dark
    }
}
