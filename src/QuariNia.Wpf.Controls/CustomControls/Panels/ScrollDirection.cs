/*
 * The two axes a panel can scroll along.
 */
namespace QuariNia.Wpf.Controls.CustomControls.Panels;

public enum ScrollDirection
{
    Vertical,
    Horizontal
}
