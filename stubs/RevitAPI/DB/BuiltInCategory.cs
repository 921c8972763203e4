// Stand-in for Revit's API (the host program, not rebuilt): only the members this code calls.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID,
        OST_DuctFitting,
        OST_PipeFitting,
        OST_FabricationDuctwork
    }
}
