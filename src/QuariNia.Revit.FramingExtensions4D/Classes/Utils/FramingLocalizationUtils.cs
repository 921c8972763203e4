/*
 * Looks up localized strings by code in this assembly's table through Ac.Mui's Localization.
 */
using Ac.Mui;

namespace QuariNia.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Reads this assembly's string table whoever calls.
    /// </summary>
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// Same lookup as the two-argument form, with a null default.
        /// </summary>
        public static string GetString(string mlCode)
        {
            return Localization.GetString(typeof(FramingLocalizationUtils).Assembly, mlCode, null);
        }

        public static string GetString(string mlCode, string defaultValue)
        {
            return Localization.GetString(typeof(FramingLocalizationUtils).Assembly, mlCode, defaultValue);
        }
    }
}
