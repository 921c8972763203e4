/*
 * The side of a text box on which its icon is placed.
 */
namespace QuariNia.Wpf.Controls.CustomControls.TextBoxes;
public enum IconPlacement
{
    Left,
    Right
}
