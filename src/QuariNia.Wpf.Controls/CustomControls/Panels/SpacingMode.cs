/*
 * The places a panel can add spacing around its items.
 */
namespace QuariNia.Wpf.Controls.CustomControls.Panels;

public enum SpacingMode
{
    None,
    Uniform,
    BetweenItemsOnly,
    StartAndEndOnly
}
