using Autodesk.Revit.DB.Structure;
using QuariNia.Revit.FramingExtensions4D.Classes.DataClasses;
using QuariNia.Revit.FramingExtensions4D.Classes.Mark;

namespace QuariNia.Revit.FramingExtensions4D.Classes.Utils
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// Localized name of the member role, key "enumStudType" + member name; steel plates and
        /// noggings have their own names (tracks, bridging), key suffix "Steel".
        /// </summary>
        public static string GetEnumName(StudType studType, Config.ConfigurationType configurationType, StructuralMaterialType materialType, string tabTag)
        {
            var key = "enumStudType" + studType;
            if (materialType == StructuralMaterialType.Steel &&
                (studType == StudType.TopStud || studType == StudType.BottomStud || studType == StudType.NoggingStud))
            {
                key += "Steel";
            }

            return FramingLocalizationUtils.GetString(key);
        }
    }
}
