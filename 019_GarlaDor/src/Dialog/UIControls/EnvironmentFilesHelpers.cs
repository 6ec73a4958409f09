/*
 * Merges host-supplied attribute file paths into a list of base names. It uses the same first-dot
 * suffix test as the directory scan and skips names already present.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GarlaDor.Dialog.UIControls
{
  class EnvironmentFilesHelpers
  {
    internal static void PopulateAttributeFileList(string fileExtension, List<string> fileList, List<string> attributeFiles)
    {
      foreach (string fullname in attributeFiles)
      {
        string fileName = Path.GetFileName(fullname);
        if (fileName.IndexOf('.') != -1 && fileName.Substring(fileName.IndexOf('.')).EndsWith(fileExtension))
        {
          // Only the extension is cut off, so "C:\a\beam.std.prt" with ".prt" yields "beam.std".
          string item = fileName.Substring(0, fileName.Length - fileExtension.Length);
          if (!fileList.Contains(item))
            fileList.Add(item);
        }
      }
    }
  }
}
