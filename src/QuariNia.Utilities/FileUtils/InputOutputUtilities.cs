/*
 * Wrappers over System.IO for directory checks and creation, file deletion, and copying that keeps
 * timestamps.
 */
using System.IO;

namespace QuariNia.Utilities.FileUtils;

public static class InputOutputUtilities
{
    public static bool DirectoryExists(string path)
    {
        return Directory.Exists(path);
    }

    public static void CreateDirectory(string path)
    {
        Directory.CreateDirectory(path);
    }

    public static void DeleteFile(string path)
    {
        // A missing file is skipped instead of deleted, so calling this twice is harmless.
        if (File.Exists(path))
        {
            File.Delete(path);
        }
    }

    /// <summary>
    /// Overwrites the destination; the copy keeps the source's creation and last-write times.
    /// </summary>
    public static void CopyFile(string sourcePath, string destinationPath)
    {
        File.Copy(sourcePath, destinationPath, true);
        // The times are applied after File.Copy, so the source's values are the ones the
        // destination ends with.
        File.SetCreationTime(destinationPath, File.GetCreationTime(sourcePath));
        File.SetLastWriteTime(destinationPath, File.GetLastWriteTime(sourcePath));
    }
}
