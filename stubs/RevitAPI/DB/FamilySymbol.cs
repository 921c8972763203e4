// Stand-in for Revit's API (the host program, not rebuilt): only the members this code calls.
namespace Autodesk.Revit.DB
{
    public class FamilySymbol : ElementType
    {
        public Family Family { get; set; }
    }
}
