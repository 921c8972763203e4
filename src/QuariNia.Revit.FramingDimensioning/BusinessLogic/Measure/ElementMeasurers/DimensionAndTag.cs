/*
 * Holds a Revit Dimension and an IndependentTag together as one value whose properties can be
 * reassigned.
 */
using Autodesk.Revit.DB;

namespace QuariNia.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;

public class DimensionAndTag
{
    public Dimension Dimension { get; set; }

    public IndependentTag Tag { get; set; }

    /// <summary>
    /// Stores both references as given, with no null checks.
    /// </summary>
    public DimensionAndTag(Dimension dimension, IndependentTag tag)
    {
        Dimension = dimension;
        Tag = tag;
    }
}
