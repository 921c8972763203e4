using Autodesk.Revit.DB;

namespace QuariNia.Revit.FramingExtensions4D.Classes.WorkShop.VM
{
    /// <summary>
    /// A list entry for an element: a null element with the invalid id stands for "none".
    /// </summary>
    public class ElementAndIdAndName
    {
        public ElementAndIdAndName(Element elem, ElementId id, string name)
        {
            Elem = elem;
            Id = id;
            Name = name;
        }

        public Element Elem { get; }

        public ElementId Id { get; }

        public string Name { get; }
    }
}
