/*
 * Classifies Revit PartType values, accepting only the five fitting kinds that join runs and
 * rejecting every other value.
 */
using Autodesk.Revit.DB;

namespace QuariNia.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations
{
    public static class SmartDetailSupportedCategories
    {
        /// <summary>
        /// Fittings that join runs: elbows, tees, crosses, transitions and unions.
        /// </summary>
        public static bool IsValidFittingPartType(PartType partType)
        {
            switch (partType)
            {
                case PartType.Elbow:
                case PartType.Tee:
                case PartType.Cross:
                case PartType.Transition:
                case PartType.Union:
                    return true;
                // Any other value is rejected, including Undefined, which
                // PartTypeUtils.GetPartType returns for a family with no part type.
                default:
                    return false;
            }
        }
    }
}
