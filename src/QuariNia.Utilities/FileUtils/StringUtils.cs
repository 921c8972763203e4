using System.Linq;

namespace QuariNia.Utilities.FileUtils;

public static class StringUtils
{
    private const string InvalidFileNameChars = "<>:\"|?*";

    /// <summary>
    /// Trims the name and replaces each character a Windows file name may not hold with '_';
    /// folder separators stay, so the name may hold subfolders.
    /// </summary>
    public static string PrepareFileName(string fileName)
    {
        return new string(fileName.Trim().Select(c => c < ' ' || InvalidFileNameChars.IndexOf(c) >= 0 ? '_' : c).ToArray());
    }
}
