/*
 * Declares an empty public class with no members or logic.
 */
namespace QuariNia.HelpWindow.ToolTipModlessWindow
{
    public class HelpItem
    {
    }
}
