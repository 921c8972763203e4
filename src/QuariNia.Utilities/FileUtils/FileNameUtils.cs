namespace QuariNia.Utilities.FileUtils;

public static class FileNameUtils
{
    /// <summary>
    /// A name beside the file, so that the temp file lands on the same drive.
    /// </summary>
    public static string GetFileTempName(string path)
    {
        return path + ".tmp";
    }
}
