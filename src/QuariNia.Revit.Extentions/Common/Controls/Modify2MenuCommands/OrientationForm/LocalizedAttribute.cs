/*
 * Attribute carrying a localization code and a default text, fixed at construction, the same pair
 * TranslationUtilities.GetText takes.
 */
using System;

namespace QuariNia.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm
{
    public class LocalizedAttribute : Attribute
    {
        public string MlCode { get; }
        public string DefaultValue { get; }

        public LocalizedAttribute(string mlCode, string defaultValue)
        {
            MlCode = mlCode;
            DefaultValue = defaultValue;
        }
    }
}
