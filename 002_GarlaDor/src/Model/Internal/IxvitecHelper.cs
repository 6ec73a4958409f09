/*
 * Copies a model folder to a target folder, then opens that copy through ModelHandler, saves it
 * and reopens the model that was open before. CopyDirectory does the recursive copy of files and
 * subfolders, and its flags choose whether errors are rethrown or skipped.
 */
namespace GarlaDor.Model.Internal
{
    using System;
    using System.IO;

    using Microsoft.Win32;

    using GarlaDor.Model;
    using GarlaDor.ModelInternal;

    /// <summary>
    /// Internal helper class for IXVITEC.
    /// </summary>
    public static class IxvitecHelper
    {
        /// <summary>
        /// Internal use only.
        /// </summary>
        /// <param name="sourcePath">Source model folder.</param>
        /// <param name="targetPath">Target model folder.</param>
        public static void CopyAndConvertModel(string sourcePath, string targetPath)
        {
            // The open model's path is read before anything else because opening the target
            // replaces the current model, and this path is needed to reopen it at the end.
            string currentPath = new Model().GetInfo().ModelPath;
            string fileName = Path.GetFileName(currentPath);
            string parentPath = Path.GetDirectoryName(currentPath);
            // Copies with errors raised and read-only flags kept, so a partial copy is reported
            // to the caller.
            CopyDirectory(sourcePath, targetPath, true);
            
            ModelHandler handler = new ModelHandler();
#pragma warning disable CS0618
            // Open is marked obsolete, and the warning is suppressed only around this one call.
            handler.Open(targetPath); 
#pragma warning restore CS0618
            // Saves the copy while it is the open model. This step must come after
            // Open(targetPath) and before the original is reopened.
            handler.Save(string.Empty, string.Empty, "UserSave");
            // Restores the model that was open on entry. If Open or Save throws, this line is
            // never reached.
            handler.Open(currentPath);
        }

        /// <summary>
        /// Mirrors the folder at path into targetPath, files first and then each subfolder by
        /// recursion. When throwExceptions is false, a failure on one file skips only that file. A
        /// failure while listing a folder ends the copy of that folder, and no error is raised.
        /// </summary>
        public static void CopyDirectory(string path, string targetPath, bool throwExceptions = false, bool clearReadOnlyFlag = false, string excludeRegex = null)
        {
            try
            {
                // If the source folder does not exist, nothing is copied and no error is raised,
                // even when throwExceptions is set.
                if (Directory.Exists(path))
                {
                    Directory.CreateDirectory(targetPath);

                    DirectoryInfo source = new DirectoryInfo(path);
                    DirectoryInfo target = new DirectoryInfo(targetPath);

                    // Copy each file into its new directory.
                    foreach (FileInfo fi in source.GetFiles())
                    {
                        try
                        {
                            // Maps the file into the target folder under the same name.
                            string sourceFile = Path.Combine(target.FullName, fi.Name);
                            // An existing file of the same name in the target is overwritten.
                            File.Copy(fi.FullName, sourceFile, true);
                            var fileInfo = new FileInfo(sourceFile);
                            // The read-only flag is checked on the copied file, not the source, so
                            // the source keeps its attributes.
                            if (clearReadOnlyFlag && fileInfo.IsReadOnly)
                            {
                                fileInfo.IsReadOnly = false;
                                // Refresh reloads the cached attributes after the change.
                                fileInfo.Refresh();
                            }
                        }
                        catch (Exception)
                        {
                            if (throwExceptions)
                            {
                                throw;
                            }
                        }
                    }

                    // Subfolders are copied after this level's files and with the same options, so
                    // the whole tree is copied depth-first.
                    foreach (DirectoryInfo dir in source.GetDirectories())
                    {
                        string dirInfo = Path.Combine(target.FullName, dir.Name);
                        CopyDirectory(dir.FullName, dirInfo, throwExceptions, clearReadOnlyFlag, excludeRegex);
                    }
                }
            }
            catch (Exception)
            {
                // When throwExceptions is false, errors from creating or listing folders are
                // swallowed here.
                if (throwExceptions)
                {
                    throw;
                }
            }
        }
    }
}
