/*
 * The two tool modes; SmartDetails is value zero, so it is the default.
 */
namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Model
{
    public enum SmartDetailsToolType
    {
        SmartDetails,
        Fittings
    }
}
