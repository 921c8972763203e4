// Stand-in for Revit's API (the host program, not rebuilt): only the members this code calls.
namespace Autodesk.Revit.DB
{
    public class Dimension : Element
    {
        public View View { get; internal set; }

        public DimensionType DimensionType { get; internal set; }

        public double? Value { get; internal set; }
    }

    public class DimensionType : ElementType
    {
    }
}
