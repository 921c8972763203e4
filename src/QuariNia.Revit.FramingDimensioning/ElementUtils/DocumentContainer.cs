/*
 * Holds a UIDocument given at construction; it cannot be replaced afterwards.
 */
using Autodesk.Revit.UI;

namespace QuariNia.ElementUtils
{
    public class DocumentContainer
    {
        public DocumentContainer(UIDocument uiDoc)
        {
            UiDoc = uiDoc;
        }

        public UIDocument UiDoc { get; }
    }
}
