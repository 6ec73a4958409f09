/*
 * Finds property and attribute files for the dialogs by combining directories from a GarlaDorFiles
 * object with lists returned by the host. The private files accessor asks the host for the current
 * model path on each use. It rebuilds the cached GarlaDorFiles only when that path changes, so
 * public members work against the current model. File lists come from scanning directories,
 * merging the host's attribute files through EnvironmentFilesHelpers, dropping duplicates and
 * sorting. Single-file lookups try the directories before falling back to the host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using GarlaDor.DialogInternal;
using GarlaDor.ModelInternal;
using static GarlaDor.Dialog.UIControls.Sorting;

namespace GarlaDor.Dialog.UIControls
{
  public class EnvironmentFiles
  {
    private static string modelPath = string.Empty;
    private static GarlaDorFiles _files = new GarlaDorFiles(modelPath);
    /// <summary>
    /// Static initializers run in textual order, and this call reaches the files accessor, which
    /// reads the two fields above; it must stay after them.
    /// </summary>
    private static List<string> m_PropertyFileDirectories = EnvironmentFiles.GetStandardPropertyFileDirectories();

    private static GarlaDorFiles files
    {
      get
      {
        try
        {
          string modelPath = string.Empty;
          // A nonzero result means the host supplied a path; a zero result keeps the previous
          // cached instance.
          int currentDirectory = DelegateProxy.Delegate.ExportGetModelPath(ref modelPath);
          if (currentDirectory != 0)
          {
            if (modelPath != EnvironmentFiles.modelPath)
            {
              EnvironmentFiles.modelPath = modelPath;
              EnvironmentFiles._files = new GarlaDorFiles(EnvironmentFiles.modelPath);
            }
          }
        }
        catch (Exception ex)
        {
          // On failure the exception is only printed and the last cached GarlaDorFiles is still
          // returned.
          Console.WriteLine("Exception:\n{0}\n{1}", ex.Message, ex.StackTrace);
        }
        return EnvironmentFiles._files;
      }
    }

    public static List<string> PropertyFileDirectories
    {
      get
      {
        // ToList returns a new list, so callers can change the result without altering the stored
        // directories.
        return EnvironmentFiles.files.PropertyFileDirectories.ToList<string>();
      }
      set
      {
        // The value is stored on the current GarlaDorFiles instance, which the files accessor
        // replaces when the model path changes.
        EnvironmentFiles.files.PropertyFileDirectories = value;
      }
    }

    public static List<string> GetStandardPropertyFileDirectories()
    {
      return EnvironmentFiles.files.PropertyFileDirectories.ToList<string>();
    }

    public static bool IsValidDirectory(string directory)
    {
      // Null and empty strings are rejected before Directory.Exists is consulted.
      if (directory == null || directory == "")
        return false;
      return Directory.Exists(directory);
    }

    public static List<string> GetMultiDirectoryFileList(string fileExtension)
    {
      return EnvironmentFiles.GetMultiDirectoryFileList(EnvironmentFiles.files.PropertyFileDirectories, fileExtension);
    }

    public static List<string> GetAttributeFiles(string suffix)
    {
      string[] attributeFiles = GarlaDor.ModelInternal.Operation.dotExportGetAttributeFiles(suffix);
      // A null result from the host becomes an empty list so callers can enumerate it directly.
      if (attributeFiles == null)
        return new List<string>();
      return attributeFiles.ToList<string>();
    }

    public static List<string> GetMultiDirectoryFileList(List<string> searchDirectories, string fileExtension)
    {
      if (fileExtension == null)
        throw new ArgumentNullException("fileExtension");
      List<string> fileList = new List<string>();
      // Normalizes the extension, so "prt" becomes ".prt" and the search pattern becomes "*.prt".
      if (!fileExtension.StartsWith("."))
        fileExtension = "." + fileExtension;
      if (searchDirectories != null)
      {
        foreach (string directory in searchDirectories)
        {
          try
          {
            if (Directory.Exists(directory))
            {
              foreach (FileInfo file in new DirectoryInfo(directory).GetFiles("*" + fileExtension))
              {
                // Takes everything from the first dot: "beam.std.prt" gives ".std.prt", which ends
                // with ".prt", so the stored name is "beam.std".
                string name = file.Name.Substring(file.Name.IndexOf('.'));
                if (file.Exists && name.EndsWith(fileExtension))
                {
                  string fileName = file.Name.Substring(0, file.Name.Length - fileExtension.Length);
                  // A name found in several directories is kept once, at its first position.
                  if (!fileList.Contains(fileName))
                    fileList.Add(fileName);
                }
              }
            }
          }
          catch (Exception)
          {
          }
        }
      }
      List<string> uDAFiles = EnvironmentFiles.GetAttributeFiles(fileExtension);
      // Attribute files known to the host are merged in with the same duplicate check before the
      // final sort.
      EnvironmentFilesHelpers.PopulateAttributeFileList(fileExtension, fileList, uDAFiles);
      fileList.Sort((lhs, rhs) => TeklaSort.CompareLikeTekla(lhs, rhs));
      return fileList;
    }

    public static FileInfo GetAttributeFile(string fileName)
    {
      FileInfo attributeFile = EnvironmentFiles.GetAttributeFile(EnvironmentFiles.files.PropertyFileDirectories, fileName);
      if (attributeFile != null)
        return attributeFile;
      // Reached only when no property directory holds the file; the host is asked to search any
      // sharing location.
      string filePath = GarlaDor.GarlaDorInternal.Operation.dotExportGetAttributeFile(fileName, GarlaDor.GarlaDorInternal.Operation.SharingAttributeFileLocationType.ANY);
      if (string.IsNullOrEmpty(filePath) || !System.IO.File.Exists(filePath))
        return null;
      return new FileInfo(filePath);
    }

    [Obsolete("Deprecated. Please use GetAttributeFile(string fileName) instead.", false)]
    public static FileInfo GetAttributeFile(List<string> searchDirectories, string fileName)
    {
      try
      {
        foreach (string directory in searchDirectories)
        {
          // The directory and name are joined without a separator, so each directory must already
          // end with one. A null list throws inside the try and yields null.
          if (System.IO.File.Exists(directory + fileName))
            return new FileInfo(directory + fileName);
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine("Exception:\n{0}\n{1}", ex.Message, ex.StackTrace);
      }
      return null;
    }
  }
}
