using System.IO;
using QuariNia.Utilities.AppDomainUtils;

namespace QuariNia.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Image files made per language end their name in "_X", X standing for the language: the
    /// desired language's two-letter code takes its place, e.g. "Tree_2D_X.png" gives
    /// "Tree_2D_EN.png" in English. Other names are given back unchanged.
    /// </summary>
    public static class LocalizedFileNameProvider
    {
        public static string GetLocalizedFileName(string fileName)
        {
            var extension = Path.GetExtension(fileName);
            var name = fileName.Substring(0, fileName.Length - extension.Length);
            if (!name.EndsWith("_X"))
            {
                return fileName;
            }

            var language = ConfigAppDomain.GetDesiredLanguage().ToUpperInvariant();
            return name.Substring(0, name.Length - 1) + language + extension;
        }
    }
}
