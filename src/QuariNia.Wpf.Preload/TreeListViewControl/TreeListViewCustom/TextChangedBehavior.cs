/*
 * Declares an empty public class with no members or logic.
 */
namespace QuariNia.TreeListViewControl.TreeListViewCustom
{
    public class TextChangedBehavior
    {
    }
}
