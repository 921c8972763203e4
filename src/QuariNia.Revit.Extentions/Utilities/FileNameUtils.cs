/*
 * Rejects blank names and invalid name characters; with allowPath, checks path characters on the
 * whole string and name characters on its last segment.
 */
using System.IO;

namespace QuariNia.Revit.Extentions.Utilities
{
    public static class FileNameUtils
    {
        public static bool IsFileNameValid(string fileName, bool allowPath)
        {
            if (string.IsNullOrWhiteSpace(fileName)) return false;
            if (!allowPath) return fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
            if (fileName.IndexOfAny(Path.GetInvalidPathChars()) >= 0) return false;
            var name = Path.GetFileName(fileName);
            // A path ending in a separator has an empty last segment and fails.
            return name.Length > 0 && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }
    }
}
