/*
 * Thin wrappers over System.IO.File that read and set a file's creation and last-write times, in
 * local time.
 */
using System;
using System.IO;

namespace QuariNia.Utilities.FileUtils;

public static class FileInfoUtils
{
    public static DateTime GetLastWriteTime(string path)
    {
        return File.GetLastWriteTime(path);
    }

    public static DateTime GetCreationTime(string path)
    {
        return File.GetCreationTime(path);
    }

    public static void SetCreationTime(string path, DateTime time)
    {
        File.SetCreationTime(path, time);
    }

    public static void SetLastWriteTime(string path, DateTime time)
    {
        File.SetLastWriteTime(path, time);
    }
}
