/*
 * Maps the tool mode and the selectable categories onto Revit terms. ToBuiltinCategories yields
 * the category list that GetNonFilteredElementsByCategory collects elements from.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Model
{
    public static class SmartDetailsModelExtensions
    {
        public static bool IsSmartDetails(this SmartDetailsToolType toolType)
        {
            return toolType == SmartDetailsToolType.SmartDetails;
        }

        public static IEnumerable<BuiltInCategory> ToBuiltinCategories(this SelectCategory category)
        {
            switch (category)
            {
                case SelectCategory.DuctFittings:
                    return new[] { BuiltInCategory.OST_DuctFitting };
                case SelectCategory.PipeFittings:
                    return new[] { BuiltInCategory.OST_PipeFitting };
                case SelectCategory.FabricationDuctwork:
                    return new[] { BuiltInCategory.OST_FabricationDuctwork };
                default:
                    // A value outside the enum yields an empty array, so a collector loop over it
                    // adds nothing.
                    return new BuiltInCategory[0];
            }
        }

        /// <summary>
        /// FabricationDuctwork is not counted as a fitting.
        /// </summary>
        public static bool IsFitting(this SelectCategory category)
        {
            return category == SelectCategory.DuctFittings || category == SelectCategory.PipeFittings;
        }
    }
}
