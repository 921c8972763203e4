// Stand-in for Revit's API (the host program, not rebuilt): only the members this code calls.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public class Document
    {
        private readonly DB.Document _document;

        internal Document(DB.Document document)
        {
            _document = document;
        }

        public Dimension NewDimension(View view, Line line, ReferenceArray references, DimensionType dimensionType)
        {
            XYZ first = references[0].Point;
            XYZ last = references[references.Size - 1].Point;
            return _document.Add(new Dimension { View = view, DimensionType = dimensionType, Value = first.DistanceTo(last) });
        }
    }
}
