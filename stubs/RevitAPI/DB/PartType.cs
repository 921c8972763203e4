// Stand-in for Revit's API (the host program, not rebuilt): only the members this code calls.
namespace Autodesk.Revit.DB
{
    public enum PartType
    {
        Undefined = 0,
        Elbow = 6,
        Tee = 7,
        Transition = 8,
        Cross = 9,
        Union = 14
    }
}
