// Stand-in for Revit's API (the host program, not rebuilt): only the members this code calls.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        public View ActiveView { get; set; }
    }
}
