/*
 * Builds three fixed parameter entries (a configuration choice, a create-new-shared-parameter
 * choice and a read-only integer sort mark number), each keyed by a constant uid string, and lets
 * callers recognise those entries by comparing a uid against the same constants. Captions come
 * from TranslationUtilities, with the English text passed as a fallback.
 */
using QuariNia.BimCore.Enums;
using QuariNia.BimCore.Models.Parameters;
using QuariNia.Revit.Extentions.Utilities;

namespace QuariNia.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses
{
    /// <summary>
    /// Ini, построение, методы для "additional" объектов
    /// </summary>
    public static class AdditionalCalculatedParamInfoUtils
    {

        /// <summary>
        /// These uids are public mutable static fields, and both the builders and the checks read
        /// them at call time, so reassigning one changes both sides together.
        /// </summary>
        public static string ByConfigParamGuid = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";
        public static string CreateSharedParamGuid = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";
        public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";

        public static ParamInfo ConstructByConfigurationParamInfo()
        {

            return new ParamInfo
            (ByConfigParamGuid,
                TranslationUtilities.GetText("globalCaptionParameterByConfiguration", "<Select Predefined Configuration with Parameter>"));
        }


        public static ParamInfo ConstructCreateSharedParamParamInfo()
        {
            return new ParamInfo
            (CreateSharedParamGuid, TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"));
        }

        public static ParamInfo ConstructSortMarkNumberParameterData()
        {
            ParamInfo paramInfo = new ParamInfo
            {
                Uid = CalculatedSortMarkParamGuid,
                Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber", "Sort Mark Number"),
                Source = ParameterSource.Instance,
                ParamStorageType = Autodesk.Revit.DB.StorageType.Integer,
                IsReadOnly = true,
            };
            return paramInfo;
        }
                
        /// <summary>
        /// String == is an ordinal, case-sensitive comparison, so a lowercase copy of the uid gives
        /// false, and so does a null uid.
        /// </summary>
        public static bool IsByConfigParam(this string uid)
        {

            return (uid == ByConfigParamGuid);
        }

        public static bool IsCreateSharedParamGuid(this string uid)
        {


            return (uid == CreateSharedParamGuid);
        }

        public static bool IsCalculatedSortMarkParamGuid(this string uid)
        {
         
            return (uid == CalculatedSortMarkParamGuid);
        }


    }
}
