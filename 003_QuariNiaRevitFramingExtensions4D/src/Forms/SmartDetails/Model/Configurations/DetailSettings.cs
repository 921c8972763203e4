using Autodesk.Revit.DB;

namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations
{
    public static class DetailSettings
    {
        /// <summary>
        /// The document the smart details work in.
        /// </summary>
        public static Document doc;
    }
}
