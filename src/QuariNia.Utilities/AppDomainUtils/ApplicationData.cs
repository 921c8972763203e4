/*
 * Builds file and folder paths under the user's roaming application-data folder, and a few under
 * local application data or a caller's folder. It creates any missing folder levels and decides
 * what happens to a file that already exists at the resolved path. Product and sub-product folder
 * names come from ConfigAppDomain slots and fall back to project resources, so results depend on
 * what was stored in the app domain before the call. The XML serialize, deserialize, copy, rename
 * and delete helpers resolve their targets through GetFileName or GetFullPath before calling
 * Serializer or System.IO. The last methods edit the host's library path table by display name.
 */
using Autodesk.Revit.UI;
using QuariNia.Utilities.FileUtils;
using QuariNia.Utilities.SerializationUtils;

namespace QuariNia.Utilities.AppDomainUtils;

public class ApplicationData
{
    /// <summary>
    /// In the resolvers with a full switch, None returns the existing path untouched and Delete
    /// removes the file. DeleteOrAddIndex tries to remove it and picks a numbered name only if
    /// removal throws, and AddIndex always picks a numbered name.
    /// </summary>
    public enum FileExistsAction
    {
        None,
        Delete,
        DeleteOrAddIndex,
        AddIndex,
    }

    /// <summary>
    /// True maps to Delete and false to None, so this overload never produces a numbered file name.
    /// </summary>
    public static string GetFileName(string FileName, bool DeleteIfExist)
    {
        return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
    }
    public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
    {
        return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
    }

    /// <summary>
    /// Builds AppData\product\sub-product without touching the disk; each name comes from its
    /// app-domain slot when set, else from the resource. The StaticFolder slot that GetFileName may
    /// switch to is not consulted here, so both methods can resolve to different folders.
    /// </summary>
    public static string GetApplicationDataAndToolFolder()
    {
        var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

        var rootFolder = Properties.Resources.ApplicationData_ProductG81;
        var subProductData = Properties.Resources.ApplicationData_SubProductG81;


        var productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG81", rootFolder);
        var subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG81", subProductData);
        // Read last so a value in the _HACK slot wins over both the configured and the default
        // sub-product; when it is unset, the value from the line above passes through.
        subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG81_HACK", subProductFolder);

        string _folder = System.IO.Path.Combine(productFolder, subProductFolder);
        return System.IO.Path.Combine(appData, _folder);
    }

    /// <summary>
    /// Creates the subfolder when missing unless createIfNotExist is false, in which case only the
    /// path is built.
    /// </summary>
    public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
    {
        string local = GetApplicationDataAndToolFolder();
        local = System.IO.Path.Combine(local, folderName);

        if (createIfNotExist)
        {
            if (!InputOutputUtilities.DirectoryExists(local))
            {
                InputOutputUtilities.CreateDirectory(local);
            }
        }

        return local;
    }

    /// <summary>
    /// toolName replaces the sub-product, so neither the sub-product nor the _HACK slot is read.
    /// Here the folder is created only on request, the reverse of the default in
    /// GetFolderInApplicationDataAndToolFolder.
    /// </summary>
    public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
    {

        var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

        var rootFolder = Properties.Resources.ApplicationData_ProductG81;
        var productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG81", rootFolder);

        string subProductFolder = toolName;

        string _folder = System.IO.Path.Combine(productFolder, subProductFolder);
        var local = System.IO.Path.Combine(appData, _folder);

        if (createIfNotExist == true)
        {
            if (InputOutputUtilities.DirectoryExists(local) == false)
            {
                InputOutputUtilities.CreateDirectory(local);
            }
        }

        return local;
    }
    /// <summary>
    /// Ignores every slot and resource: the result is AppData joined with exactly the two given
    /// names.
    /// </summary>
    public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
    {
        var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        return System.IO.Path.Combine(appData, t4rName, toolWithVersionName);
    }
    public static string GetApplicationData()
    {
        var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

        var rootFolder = Properties.Resources.ApplicationData_ProductG81;
        var productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG81", rootFolder);

        return System.IO.Path.Combine(appData, productFolder);
    }
    /// <summary>
    /// Main resolver: it normalises FileName with StringUtils.PrepareFileName, places it under
    /// product\sub-product, creates every missing folder level below roaming AppData, and then
    /// applies fileExistsAction to the resulting file.
    /// </summary>
    public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
    {
        FileName = StringUtils.PrepareFileName(FileName);
        var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

        var rootFolder = Properties.Resources.ApplicationData_ProductG81;
        var subProductData = Properties.Resources.ApplicationData_SubProductG81;

        var productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG81", rootFolder);
        var subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG81", subProductData);

        // For the products this check recognises, the sub-product comes from the StaticFolder
        // slot. When that slot is unset it falls back to the resource default, not to the
        // sub-product slot read just above.
        if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
        {
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG81StaticFolder", subProductData);
        }

        subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG81_HACK", subProductFolder);

        string _folder = System.IO.Path.Combine(productFolder, subProductFolder);
        var filePath = System.IO.Path.Combine(_folder, FileName);

        // Splitting the combined path again moves any subfolder inside FileName into the directory
        // part. For example, product P, sub-product S and FileName Cfg\a.xml give file a.xml and
        // folder P\S\Cfg, so Cfg is created as well.
        var file = System.IO.Path.GetFileName(filePath);
        _folder = System.IO.Path.GetDirectoryName(filePath);

        var full = System.IO.Path.Combine(appData, _folder);

        string newFile;
        if (!System.IO.Directory.Exists(full))
        {
            // Levels are created one at a time from AppData downward by splitting on backslashes,
            // and existing levels are skipped, so a partly present chain is completed.
            var dirs = _folder.Split(('\\'));
            string created = appData;
            foreach (var item in dirs)
            {
                created = System.IO.Path.Combine(created, item);
                if (!System.IO.Directory.Exists(created))
                {
                    System.IO.Directory.CreateDirectory(created);
                }

            }
        }

        newFile = full + @"\" + file;
        if (System.IO.File.Exists(newFile))
        {
            switch (fileExistsAction)
            {
                // The same path is returned after removal, so the caller writes a fresh file under
                // that name.
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(newFile);
                    break;
                // Deletion is tried first, and a numbered name is searched for only if it throws,
                // for example on a locked file; a successful delete keeps the original name.
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        System.IO.File.Delete(newFile);
                    }
                    catch (System.Exception ex)
                    {
                        // The number is appended to the bare name with no separator, and the first
                        // unused one wins: a.xml with a1.xml present yields a2.xml. The name drops
                        // FileName's folder part because full already contains that folder.
                        int index = 1;
                        do
                        {
                            var fileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + index.ToString() + System.IO.Path.GetExtension(FileName);
                            newFile = System.IO.Path.Combine(full, fileName);
                            index++;
                        } while (System.IO.File.Exists(newFile));
                    }
                    break;
                // Nothing is deleted; numbering starts at 1 even though only the bare name is
                // known to exist.
                case FileExistsAction.AddIndex:
                    {
                        int index = 1;
                        do
                        {
                            var fileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + index.ToString() + System.IO.Path.GetExtension(FileName);
                            newFile = System.IO.Path.Combine(full, fileName);
                            index++;
                        } while (System.IO.File.Exists(newFile));
                    }
                    break;
                // None and any unlisted value return the existing file's path unchanged.
                default:
                    break;
            }
        }

        return newFile;
    }
    /// <summary>
    /// Uses local rather than roaming AppData and creates the missing levels of Folder. Only Delete
    /// is acted on; every other action returns the existing path, with no numbered name.
    /// </summary>
    public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
    {
        var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

        var full = System.IO.Path.Combine(appData, Folder);

        string newFile;
        if (!System.IO.Directory.Exists(full))
        {
            var dirs = Folder.Split(('\\'));
            string created = appData;
            for (int i = 0; i <= dirs.Length - 1; i++)
            {
                created = created + "\\" + dirs[i];
                if (!System.IO.Directory.Exists(created))
                {
                    System.IO.Directory.CreateDirectory(created);
                }

            }
        }

        newFile = System.IO.Path.Combine(full, FileName);
        if (System.IO.File.Exists(newFile))
        {
            if (fileExistsAction == FileExistsAction.Delete)
            {
                InputOutputUtilities.DeleteFile(newFile);
            }
        }

        return newFile;
    }

    /// <summary>
    /// If Folder is missing, it is created with the subfolders that FileName names before the file
    /// name itself.
    /// </summary>
    public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
    {
        // Folder is used as given, with no AppData prefix.
        var full = Folder;

        string newFile;
        if (!System.IO.Directory.Exists(full))
        {
            var dirs = FileName.Split(('\\'));
            var created = Folder;

            for (int i = 0; i <= dirs.Length - 1; i++)
            {
                if (!System.IO.Directory.Exists(created))
                {
                    System.IO.Directory.CreateDirectory(created);
                }
                created = created + "\\" + dirs[i];

            }
        }

        newFile = full + @"\" + FileName;
        if (System.IO.File.Exists(newFile))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(newFile);
                    break;
                // Same delete-then-number rule as in GetFileName, applied inside Folder.
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        System.IO.File.Delete(newFile);
                    }
                    catch (System.Exception)
                    {
                        int index = 1;
                        do
                        {
                            var fileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + index.ToString() + System.IO.Path.GetExtension(FileName);
                            newFile = System.IO.Path.Combine(full, fileName);
                            index++;
                        } while (System.IO.File.Exists(newFile));
                    }
                    break;
                case FileExistsAction.AddIndex:
                    {
                        int index = 1;
                        do
                        {
                            var fileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + index.ToString() + System.IO.Path.GetExtension(FileName);
                            newFile = System.IO.Path.Combine(full, fileName);
                            index++;
                        } while (System.IO.File.Exists(newFile));
                    }
                    break;
                default:
                    break;
            }
        }

        return newFile;
    }

    public static string GetToolNameFolderName()
    {
        var rootFolder = Properties.Resources.ApplicationData_ProductG81;
        return ConfigAppDomain.GetValue("ApplicationData_ProductG81", rootFolder);
    }
    /// <summary>
    /// Returns Folder\FolderName after creating each missing level of FolderName below Folder, one
    /// backslash-separated part at a time.
    /// </summary>
    public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
    {
        var full = System.IO.Path.Combine(Folder, FolderName);

        if (!System.IO.Directory.Exists(full))
        {
            var dirs = FolderName.Split(('\\'));
            var created = Folder;

            for (int i = 0; i <= dirs.Length - 1; i++)
            {
                created = created + "\\" + dirs[i];
                if (!System.IO.Directory.Exists(created))
                {
                    System.IO.Directory.CreateDirectory(created);
                }
            }
        }

        return full;
    }

    /// <summary>
    /// Places the file directly in the product folder under roaming AppData and creates that
    /// folder's levels if missing. It then applies fileExistsAction as GetFileName does, but
    /// FileName is not passed through PrepareFileName here.
    /// </summary>
    public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
    {
        var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

        var rootFolder = Properties.Resources.ApplicationData_ProductG81;
        var productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG81", rootFolder);

        var _folder = System.IO.Path.Combine(appData, productFolder);

        string newFile;
        if (!System.IO.Directory.Exists(_folder))
        {
            var dirs = productFolder.Split(('\\'));
            string created = appData;
            for (int i = 0; i <= dirs.Length - 1; i++)
            {
                created = created + "\\" + dirs[i];
                if (!System.IO.Directory.Exists(created))
                {
                    System.IO.Directory.CreateDirectory(created);
                }

            }
        }

        newFile = _folder + @"\" + FileName;
        if (System.IO.File.Exists(newFile))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(newFile);
                    break;
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        System.IO.File.Delete(newFile);
                    }
                    catch (System.Exception ex)
                    {
                        int index = 1;
                        do
                        {
                            var fileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + index.ToString() + System.IO.Path.GetExtension(FileName);
                            newFile = System.IO.Path.Combine(_folder, fileName);
                            index++;
                        } while (System.IO.File.Exists(newFile));
                    }
                    break;
                case FileExistsAction.AddIndex:
                    {
                        int index = 1;
                        do
                        {
                            var fileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + index.ToString() + System.IO.Path.GetExtension(FileName);
                            newFile = System.IO.Path.Combine(_folder, fileName);
                            index++;
                        } while (System.IO.File.Exists(newFile));
                    }
                    break;
                default:
                    break;
            }
        }

        return newFile;
    }
    /// <summary>
    /// Resolving with DeleteIfExist removes any existing file and creates the folder chain before
    /// Serializer writes.
    /// </summary>
    public static void SerializeXml(object oSerializationObject, string sFileName)
    {
        var path = GetFileName(sFileName, true);
        Serializer.SerializeXml(oSerializationObject, path);
    }
    /// <summary>
    /// Takes explicit product and sub-product names instead of app-domain slots, creates the folder
    /// chain itself, and then lets GetFullPath delete any existing file.
    /// </summary>
    public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
    {
        string _folder = System.IO.Path.Combine(productFolder, subProductFolder);
        var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

        var full = System.IO.Path.Combine(appData, _folder);
        if (!System.IO.Directory.Exists(full))
        {
            var dirs = _folder.Split(('\\'));
            string created = appData;
            for (int i = 0; i <= dirs.Length - 1; i++)
            {
                created = created + "\\" + dirs[i];
                if (!System.IO.Directory.Exists(created))
                {
                    System.IO.Directory.CreateDirectory(created);
                }

            }
        }
        var path = GetFullPath(full, sFileName, FileExistsAction.Delete);

        Serializer.SerializeXml(oSerializationObject, path);
    }
    /// <summary>
    /// Resolving with DeleteIfExist already deletes an existing file and creates the folder chain;
    /// the following call then receives that same path.
    /// </summary>
    public static void DeleteFile(string sFileName)
    {
        var path = GetFileName(sFileName, true);
        InputOutputUtilities.DeleteFile(path);
    }
    /// <summary>
    /// Reads from the location SerializeXml(object, string) writes to. Resolving the path creates
    /// missing folders even though this only reads, and a missing file gives null.
    /// </summary>
    public static object DeserializeXml(System.Type oSerializationClass, string sFileName)
    {
        var path = GetFileName(sFileName, false);
        if (System.IO.File.Exists(path))
        {
            return Serializer.DeserializeXml(oSerializationClass, path, false, false);
        }
        return null;
    }
    /// <summary>
    /// Unlike the matching SerializeXml overload, this builds the path without creating folders.
    /// </summary>
    public static object DeserializeXml(System.Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
    {
        string _folder = System.IO.Path.Combine(productFolder, subProductFolder);
        var full = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), _folder);
        var path = GetFullPath(full, sFileName, FileExistsAction.None);

        if (System.IO.File.Exists(path))
        {
            return Serializer.DeserializeXml(oSerializationClass, path, false, false);
        }
        return null;
    }

    public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
    {
        string _folder = System.IO.Path.Combine(productFolder, subProductFolder);
        var full = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), _folder);
        return GetFullPath(full, sFileName, FileExistsAction.None);
    }

    /// <summary>
    /// Joins folder and FileName with a backslash and applies fileExistsAction as GetFileName does.
    /// The folder is neither checked nor created, so callers that write must create it first.
    /// </summary>
    public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
    {
        string newFile = folder + @"\" + FileName;
        if (System.IO.File.Exists(newFile))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(newFile);
                    break;
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        System.IO.File.Delete(newFile);
                    }
                    catch (System.Exception)
                    {
                        int index = 1;
                        do
                        {
                            var fileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + index.ToString() + System.IO.Path.GetExtension(FileName);
                            newFile = System.IO.Path.Combine(folder, fileName);
                            index++;
                        } while (System.IO.File.Exists(newFile));
                    }
                    break;
                case FileExistsAction.AddIndex:
                    {
                        int index = 1;
                        do
                        {
                            var fileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + index.ToString() + System.IO.Path.GetExtension(FileName);
                            newFile = System.IO.Path.Combine(folder, fileName);
                            index++;
                        } while (System.IO.File.Exists(newFile));
                    }
                    break;
                default:
                    break;
            }
        }

        return newFile;
    }
    /// <summary>
    /// Probes by creating, writing and deleting a test file. Product and sub-product come straight
    /// from the resources and ignore app-domain overrides, so the folder probed can differ from the
    /// one GetFileName resolves. Any exception returns false.
    /// </summary>
    public static bool CheckWritePermissionsInApplicationDataFolder()
    {
        var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

        var _folder = System.IO.Path.Combine(Properties.Resources.ApplicationData_ProductG81, Properties.Resources.ApplicationData_SubProductG81);
        var full = System.IO.Path.Combine(appData, _folder);

        string path = full + @"\test_Permissions.txt";
        if (System.IO.Directory.Exists(full))
        {
            try
            {
                using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create))
                {
                    using (System.IO.TextWriter writer = new System.IO.StreamWriter(stream))
                    {
                        writer.WriteLine("some text");

                    }
                }
                System.IO.File.Delete(path);
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        else
        {
            // If the product folder doesn't exist yet, the AppData root itself is probed, because
            // that is where the folder chain would be created.
            path = appData + @"\test_Permissions.txt";
            try
            {
                using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create))
                {
                    using (System.IO.TextWriter writer = new System.IO.StreamWriter(stream))
                    {
                        writer.WriteLine("sometext");

                    }
                }
                System.IO.File.Delete(path);
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// A missing folder skips the probe and returns true.
    /// </summary>
    public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
    {
        var path = folder + @"\test_Permissions.txt";
        if (System.IO.Directory.Exists(folder))
        {
            try
            {
                using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create))
                {
                    using (System.IO.TextWriter writer = new System.IO.StreamWriter(stream))
                    {
                        writer.WriteLine("some text");

                    }
                }
                System.IO.File.Delete(path);
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// With catchExceptions, any exception, including from path building or folder creation,
    /// becomes null, the same result as a missing file.
    /// </summary>
    public static object DeserializeXml(System.Type oSerializationClass, string sFileName, bool catchExceptions)
    {
        // Without catchExceptions the when filter fails, and the exception reaches the caller
        // unchanged.
        try
        {
            var path = GetFileName(sFileName, false);

            if (System.IO.File.Exists(path))
            {
                return Serializer.DeserializeXml(oSerializationClass, path, false, false);
            }
            return null;

        }
        catch (System.Exception ex) when (catchExceptions) { }
        return null;
    }
    /// <summary>
    /// Reads an exact path with no folder resolution or creation; useCanDeserializeToCheck is
    /// passed straight to Serializer.
    /// </summary>
    public static object DeserializeXmlFromPath(System.Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
    {
        if (System.IO.File.Exists(fullPath))
        {
            return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
        }
        return null;
    }
    public static string GetFilePath(string sFileName)
    {
        return GetFileName(sFileName, false);
    }
    /// <summary>
    /// Works as copy then delete. The new name is resolved with Delete so File.Copy, which is not
    /// told to overwrite, has a free target, and the old file is removed only after the copy
    /// succeeds. Failures are swallowed: a failed copy leaves only the old file, and a failed
    /// delete leaves both.
    /// </summary>
    public static void RenameFile(string pathOld, string pathNew)
    {
        try
        {
            string FileNameOld = GetFileName(pathOld, false);
            string FileNameNew = GetFileName(pathNew, true);

            System.IO.File.Copy(FileNameOld, FileNameNew);
            System.IO.File.Delete(FileNameOld);
        }
        catch (System.Exception ex)
        {

        }
    }
    public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
    {
        Serializer.SerializeXml(oSerializationObject, fullPath);
    }
    /// <summary>
    /// Keeps the target's creation and last-write times across a rewrite. The object is serialised
    /// to a temp file, the old times are stamped on it, it is copied onto fullPath, and then it is
    /// removed. Any failure falls back to a plain write without the stamping, and a new file is
    /// written directly.
    /// </summary>
    public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
    {
        if (System.IO.File.Exists(fullPath))
        {
            try
            {
                string tempPath = FileNameUtils.GetFileTempName(fullPath);
                var dateWrite = FileInfoUtils.GetLastWriteTime(fullPath);
                var createWrite = FileInfoUtils.GetCreationTime(fullPath);

                Serializer.SerializeXml(oSerializationObject, tempPath);

                FileInfoUtils.SetCreationTime(tempPath, createWrite);
                FileInfoUtils.SetLastWriteTime(tempPath, dateWrite);

                InputOutputUtilities.CopyFile(tempPath, fullPath);
                InputOutputUtilities.DeleteFile(tempPath);
            }
            catch
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }
        else
            Serializer.SerializeXml(oSerializationObject, fullPath);
    }
    /// <summary>
    /// Builds AppData\product\sub-product from the given names, with no app-domain slots and no
    /// folder creation.
    /// </summary>
    public static string GetFolderPath(string productFolder, string subProductFolder)
    {
        string _folder = System.IO.Path.Combine(productFolder, subProductFolder);
        var appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

        return System.IO.Path.Combine(appData, _folder);
    }
    /// <summary>
    /// Any error from File.Delete is swallowed.
    /// </summary>
    public static void DeleteFileByFullPath(string fullPath)
    {
        try
        {
            System.IO.File.Delete(fullPath);
        }
        catch (System.Exception ex) { }
    }
    /// <summary>
    /// The destination comes from GetFileName with Delete, so an existing file there is removed
    /// first. The method returns the destination on success and an empty string on any copy
    /// failure, which callers have to check for.
    /// </summary>
    public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
    {
        string destinationPath = GetFileName(destinationFileName, true);

        try
        {
            System.IO.File.Copy(sourceFullFileName, destinationPath);
            return destinationPath;
        }
        catch
        {

        }
        return string.Empty;
    }
    /// <summary>
    /// Stores libraryPath in the host's library path table under displayName prefixed with T4B; for
    /// example, Doors becomes the key T4B Doors. Entries under the bare name and under the T4B and
    /// T4R prefixed names are removed first, and then the table is read again.
    /// </summary>
    public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
    {
        RemoveFromLibraryPath(application, displayName);

        var libraryPaths = application.ControlledApplication.GetLibraryPaths();

        // The prefix is added only after the removal call, because that call takes the bare name
        // and forms the prefixed keys itself.
        displayName = "T4B " + displayName;
        foreach (var path in libraryPaths)
        {
            // An entry still present here is kept if its path already matches and replaced
            // otherwise. Returning right after Remove ends the enumeration, so the changed table
            // is not iterated further.
            if (path.Key.Equals(displayName))
            {
                if (!path.Value.Equals(libraryPath))
                {
                    libraryPaths.Remove(path);
                    libraryPaths.Add(displayName, libraryPath);
                    application.ControlledApplication.SetLibraryPaths(libraryPaths);
                }
                return;
            }
        }
        libraryPaths.Add(displayName, libraryPath);
        application.ControlledApplication.SetLibraryPaths(libraryPaths);
    }
    public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
    {
    }
    /// <summary>
    /// Removes up to three keys for one name: the bare name and the T4B and T4R prefixed names. The
    /// table is saved only if a key was removed, and any error is swallowed.
    /// </summary>
    public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
    {
        try
        {
            var libraryPaths = application.ControlledApplication.GetLibraryPaths();
            string prefixedName = "T4B " + displayName;
            bool saveChanges = false;
            if (libraryPaths.ContainsKey(displayName))
            {
                libraryPaths.Remove(displayName);
                saveChanges = true;
            }

            if (libraryPaths.ContainsKey(prefixedName))
            {
                libraryPaths.Remove(prefixedName);
                saveChanges = true;
            }

            prefixedName = "T4R " + displayName;
            if (libraryPaths.ContainsKey(prefixedName))
            {
                libraryPaths.Remove(prefixedName);
                saveChanges = true;
            }
            if (saveChanges)
            {
                application.ControlledApplication.SetLibraryPaths(libraryPaths);
            }
        }
        catch
        {

        }
    }

}
