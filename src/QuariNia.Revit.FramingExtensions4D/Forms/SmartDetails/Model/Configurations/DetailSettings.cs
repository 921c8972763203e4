using Autodesk.Revit.DB;

namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations
{
    /// <summary>
    /// Set by the tool when it starts.
    /// </summary>
    public static class DetailSettings
    {
        public static Document doc;
    }
}
