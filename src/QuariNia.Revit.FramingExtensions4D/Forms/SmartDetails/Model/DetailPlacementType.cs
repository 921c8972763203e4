/*
 * Kinds of detail placement: none set, at a point, or along a line.
 */
namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Model
{
    public enum DetailPlacementType
    {
        Undefined,
        PointBased,
        LineBased
    }
}
