namespace GarlaDor
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using GarlaDorInternal;

    /// <summary>
    /// Class implementing file observers for GarlaDor file domain 
    /// </summary>
    public class GarlaDorFiles
    {
        /// <summary>
        /// Variable name of the current GarlaDor project directory.
        /// </summary>
        private const string ProjectEnvVariable = "XS_PROJECT";

        /// <summary>
        /// Variable name of the current GarlaDor firm directory.
        /// </summary>
        private const string FirmEnvVariable = "XS_FIRM";

        /// <summary>
        /// Sub directories with a fixed location that are excluded from the search.
        /// </summary>
        private static string[] FixedSubDirectories = { "projectorganizerdata", "additionalipsets", "macros", "drawing details", "extensions", "custominquiry", "propertyrepository", "symbols", Path.Combine("template", "mark"), Path.Combine("template", "settings"), Path.Combine("template", "tooltips"), Path.Combine("profil") };

        /// <summary>
        /// Model path
        /// </summary>
        private readonly string modelPath;

        /// <summary>
        /// Retrieve and expand the environment variables.
        /// </summary>
        private readonly VariablesHelper variablesHelper = new VariablesHelper();

        /// <summary>
        /// Location of the directories that should not be examined.
        /// </summary>
        private List<string> directoriesExcludedFromSearch = new List<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="GarlaDorFiles"/> class.
        /// </summary>
        /// <param name="modelpath">The model path.</param>
        public GarlaDorFiles(string modelpath = "")
        {
            // The directories are fixed here. Later changes to the environment variables are seen
            // only if PropertyFileDirectories is replaced.
            this.modelPath = modelpath;
            // The order is model, XS_PROJECT, XS_FIRM, then XS_SYSTEM. LocateFile returns the
            // first match, so earlier entries win.
            this.PropertyFileDirectories = GetStandardPropertyFileDirectories();
        }

        /// <summary>
        /// Gets or sets a list of all directories to search for property,attribute, 
        /// rule and macro files. 
        /// Default value is model-> Xs_project-> XS_firm
        /// </summary>
        public List<string> PropertyFileDirectories { get; set; }
		/// <summary>
		/// Dump current logfile
		/// </summary>
		public static FileInfo SessionLogFile
		{
			get
			{
                // Returns null when no log file name comes back. A returned FileInfo does not mean
                // the file exists.
                string logFile = Operation.dotExportGetSessionLogFile();
                if(!string.IsNullOrEmpty(logFile))
                    return new FileInfo(logFile);
                return null;
			}
		}
		/// <summary>
		/// Fucntion reutning all the files with given extension from all search directories as a dictionary
		/// </summary>
		/// <param name="fileExtension"></param>
		/// <param name="modelPath"></param>
		public static Dictionary<string, string> GetFileDictionaryByExtension(string fileExtension, string modelPath)
		{
            // fileExtension is given without the dot. The dot is added below and again inside the
            // list method.
            var fileList = new GarlaDorFiles(modelPath).GetMultiDirectoryFileList(fileExtension, true);
            var result = new Dictionary<string, string>(fileList.Count);
            fileExtension = "." + fileExtension;
            foreach (string filePath in fileList)
            {
                FileInfo file = new FileInfo(filePath);
                // Example: extension "prt" and file "column.prt" give the key "column".
                string name = file.Name.Substring(0, file.Name.Length - fileExtension.Length);
                // Full paths differ between directories and are not merged. A name found in
                // several directories therefore keeps the path from the one earliest in the search
                // order.
                if (!result.ContainsKey(name))
                    result[name] = filePath;
            }
            return result;
        }

        /// <summary>
        /// Locate file
        /// </summary>
        /// <param name="searchDirectories"></param>
        /// <param name="fileName"></param>
        /// <param name="absoluteFileName"></param>
        public static bool LocateFile(List<string> searchDirectories, string fileName, out string absoluteFileName)
        {
            absoluteFileName = String.Empty;
            // The name is first tried as given, relative to the current directory or absolute.
            // Only this case returns the path in full form.
            if (File.Exists(fileName))
            {
                absoluteFileName = Path.GetFullPath(fileName);
                return true;
            }
            try
            {
                // Leading backslashes are trimmed because Path.Combine returns a rooted second
                // argument unchanged, which would drop the directory.
                fileName = fileName.TrimStart(new char[] { ' ', '\\' });
                foreach (string directory in searchDirectories)
                {
                    string combinedPath = Path.Combine(directory, fileName);
                    if (File.Exists(combinedPath))
                    {
                        absoluteFileName = combinedPath;
                        return true;
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors such as a null fileName, a null list or invalid path characters end in
                // false after logging.
                Trace.WriteLine("Exception Location File " + fileName + ":\n" + exception.Message + "\n" + exception.StackTrace);
            }
            return false;

        }

        /// <summary>
        /// Returns list of files combined from all directories on list
        /// </summary>
        /// <param name="fileExtension">The file extension.</param>
        /// <param name="fullpath">if set to <c>true</c> [fullpath].</param>
        public List<string> GetMultiDirectoryFileList(string fileExtension, bool fullpath = false)
        {
            return GetMultiDirectoryFileList(PropertyFileDirectories, fileExtension, fullpath);
        }

        /// <summary>
        /// Returns attribute file locatin with given file name
        /// </summary>
        /// <param name="fileName">Attribute file name</param>
        /// <returns>File information for given attribute file, null if file not found.</returns>
        public FileInfo GetAttributeFile(string fileName)
        {
            string foundFileName;
            if (LocateFile(PropertyFileDirectories, fileName, out foundFileName))
            {
                return new FileInfo(foundFileName);
            }
            // Falls back to the application's lookup for any sharing location. The answer is
            // accepted only if the file exists.
            string delegateFound = Operation.dotExportGetAttributeFile(fileName, Operation.SharingAttributeFileLocationType.ANY);
            if(!string.IsNullOrEmpty(delegateFound) && File.Exists(delegateFound))
                return new FileInfo(delegateFound);
            return null;
        }

		/// <summary>
		/// Returns attribute file locatin with given file name
		/// </summary>
		/// <param name="searchDirectories">Search directories</param>
		/// <param name="fileName">Attribute file name</param>
		/// <returns>File information for given attribute file, null if file not found.</returns>
		[Obsolete("Use Generic Locate File")]
		public FileInfo GetAttributeFile(List<string> searchDirectories, string fileName)
		{
			string foundFileName;
			// This overload has no fallback beyond the given directories.
			if (LocateFile(searchDirectories, fileName, out foundFileName))
			{
				return new FileInfo(foundFileName);
			}

			return null;
		}

        private static bool IsValidDirectory(string directory)
        {
            return !string.IsNullOrEmpty(directory) 
                && directory.IndexOfAny(Path.GetInvalidPathChars()) <= 0 
                && Directory.Exists(directory);
        }

        static List<string> GetMultiDirectoryFileList(List<string> searchDirectories, string extension, bool fullpath = false)
        {
            List<string> fileList = new List<string>();
            extension = "." + extension;
            // Missing directories are skipped. An exception in one directory is logged, and the
            // others are still scanned.
            foreach (string directory in searchDirectories.Where(Directory.Exists))
            {
                try
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(directory);

                    // On Windows a three-letter extension pattern also matches longer ones, so
                    // "*.prt" finds "a.prtx". The suffix test below drops those.
                    foreach (FileInfo fileInfo in directoryInfo.GetFiles("*" + extension))
                    {
                        int index = fileInfo.Name.IndexOf('.');
                        if (0 <= index)
                        {
                            // Everything from the first dot is kept, so "a.b.prt" gives ".b.prt",
                            // which still ends with ".prt".
                            string newExt = fileInfo.Name.Substring(index);
                            if (fileInfo.Exists && newExt.EndsWith(extension))
                            {
                                // Without fullpath the extension is cut off, so "a.b.prt" gives
                                // "a.b".
                                string newFile = fullpath ? fileInfo.FullName : fileInfo.Name.Substring(0, fileInfo.Name.Length - extension.Length);
                                // Duplicates are skipped, so when only names are listed the entry
                                // from the earliest directory is kept.
                                if (!fileList.Contains(newFile))
                                {
                                    fileList.Add(newFile);
                                }
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    Trace.WriteLine("GarlaDorFiles.cs: " + exception.Message + "\n" + exception.StackTrace);
                }
            }

            return fileList;
        }

        List<string> GetStandardPropertyFileDirectories()
        {
            List<string> fileDirectories = new List<string>();
            // An exception stops the remaining variables but keeps the directories already
            // collected.
            try
            {
                // adding model directory
                if (!string.IsNullOrEmpty(modelPath))
                {
                    // the default inheritance value should be: attributes->drawings->model
                    var newDirectoryModel = new[] {
                            Path.Combine(modelPath, "attributes"),
                            Path.Combine(modelPath, "drawings"),
                            modelPath
                            }
                    .Select(d => d)
                    .FirstOrDefault(Directory.Exists);
                    // Only the first existing folder among attributes, drawings and the model
                    // folder is added, never more than one.
                    if (newDirectoryModel != null)
                    {
                        // A trailing separator is appended to every entry.
                        fileDirectories.Add(newDirectoryModel + Path.DirectorySeparatorChar);
                    }
                }

                AddPaths(fileDirectories, ProjectEnvVariable);
                AddPaths(fileDirectories, FirmEnvVariable);
                AddPaths(fileDirectories, "XS_SYSTEM");
            }
            catch (Exception exception)
            {
                Trace.WriteLine("Exception:\n" + exception.Message + "\n" + exception.StackTrace);
            }
            return fileDirectories;
        }

        /// <summary>
        /// Create paths list with new directories added on top of existing list.
        /// </summary>
        /// <param name="fileDirectories">Existing list of file directories.</param>
        /// <param name="environmentVariableName">The name of the environment variable that hold the directory to be added</param>
        void AddPaths(List<string> fileDirectories, string environmentVariableName)
        {
            // Exclusions are rebuilt for each variable, and only AddSubFolders within this call
            // reads them.
            directoriesExcludedFromSearch.Clear();

            // Retrieve the environment variable
            char[] separator = { ';' };
            if (!variablesHelper.ContainsVariable(environmentVariableName))
            {
                // The variable is registered with the helper on first use and then read through
                // it.
                variablesHelper.Add(environmentVariableName);
            }
            string envPath = variablesHelper.Get(environmentVariableName);

            // Cannot retrieve the variable then quit move to the next env variable
            if (string.IsNullOrEmpty(envPath))
            {
                return;
            }

            // Process the all paths contains in the environment path.
            foreach (string path in envPath.Split(separator))
            {
                // Entries are collected per path, so a failure can drop this path's entries
                // without touching the others.
                List<string> newDirectory = new List<string>();
                // The value is split on ';' and each part trimmed, so "C:\a; C:\b" yields two
                // directories.
                string directory = path.Trim();
                if (IsValidDirectory(directory))
                {
                    newDirectory.Add(directory + Path.DirectorySeparatorChar);
                    // Project and firm directories contribute every subfolder at any depth. Other
                    // variables add only their attributes folder.
                    if ((environmentVariableName == ProjectEnvVariable) || (environmentVariableName == FirmEnvVariable))
                    {
                        // Process all sub directories in the environment path.
                        // Project and firm directory path could contain sub-directories.
                        foreach (string sub in FixedSubDirectories)
                        {
                            try
                            {
                                // Exclude some directories with fixed location in the ENV path
                                directoriesExcludedFromSearch.Add(Path.Combine(directory, sub).ToLowerInvariant());
                            }
                            catch (Exception exception)
                            {
                                Trace.WriteLine("Exception:\n" + exception.Message + "\n" + exception.StackTrace);
                                newDirectory.Clear();
                            }

                        }
                        // We need to go in the separator path to get all the file in attribute file.
                        AddSubFolders(directory, newDirectory);

                    }
                    else
                    {
                        try
                        {
                            string attributePath = Path.Combine(directory, "attributes");
                            if (IsValidDirectory(attributePath))
                            {
                                newDirectory.Add(attributePath + Path.DirectorySeparatorChar);
                            }
                        }
                        catch (Exception exception)
                        {
                            Trace.WriteLine("Exception:\n" + exception.Message + "\n" + exception.StackTrace);
                            newDirectory.Clear();
                        }

                    }
                    fileDirectories.AddRange(newDirectory);
                }
            }
        }

        /// <summary>
        /// Walks the whole tree under envDirectory. An exception here is not caught locally, so it
        /// ends the caller's try and skips any remaining variables.
        /// </summary>
        void AddSubFolders(string envDirectory, List<string> fileDirectories)
        {
            // The env variable could contain sub folder so
            // search for all attribute folder in the path.
            string[] folders = Directory.GetDirectories(envDirectory, "*", SearchOption.AllDirectories);
            for (int folderIndex = 0; folderIndex < folders.Length; folderIndex++)
            {
                string folder = folders[folderIndex];
                // Both sides are lower-case, so the test ignores case.
                if (!directoriesExcludedFromSearch
                    .Any(p => folder.ToLowerInvariant() == p || folder.ToLowerInvariant().StartsWith(p + Path.DirectorySeparatorChar))
                    )
                {
                    fileDirectories.Add(folder + Path.DirectorySeparatorChar);
                }
            }
        }
    }
}
