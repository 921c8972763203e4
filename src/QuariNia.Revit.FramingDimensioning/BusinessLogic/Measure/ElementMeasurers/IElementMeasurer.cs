/*
 * Contract for a measurer that turns one item into its dimensions.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace QuariNia.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public interface IElementMeasurer<T>
    {
        IEnumerable<Dimension> Measure(T item);
    }
}
