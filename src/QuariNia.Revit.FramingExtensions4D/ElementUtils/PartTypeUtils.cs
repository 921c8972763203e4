using Autodesk.Revit.DB;

namespace QuariNia.ElementUtils
{
    public static class PartTypeUtils
    {
        /// <summary>
        /// The part type set on the type's family; Undefined when the family has none.
        /// </summary>
        public static PartType GetPartType(FamilySymbol familySymbol)
        {
            var parameter = familySymbol.Family?.get_Parameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE);
            return parameter == null ? PartType.Undefined : (PartType)parameter.AsInteger();
        }
    }
}
