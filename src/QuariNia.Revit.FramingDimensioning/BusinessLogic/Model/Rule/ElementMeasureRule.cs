/*
 * Holds the dimension type chosen for a measurement, fixed when the rule is made.
 */
using Autodesk.Revit.DB;

namespace QuariNia.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class ElementMeasureRule
    {
        public ElementMeasureRule(DimensionType dimensionType)
        {
            DimensionType = dimensionType;
        }

        public DimensionType DimensionType { get; }
    }
}
