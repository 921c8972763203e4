/*
 * Reads a localized string by code from this assembly's string table, passing defaultValue along.
 */
using Ac.Mui;

namespace QuariNia.Revit.Extentions.Utilities
{
    public static class TranslationUtilities
    {
        public static string GetText(string mlCode, string defaultValue)
        {
            return Localization.GetString(typeof(TranslationUtilities).Assembly, mlCode, defaultValue);
        }
    }
}
