/*
 * Builds a shared list of drawing attribute items by scanning the model folders for files with
 * five drawing extensions, and walks that list as a COM-visible IEnumerator. Each new enumerator
 * refreshes the model path and rebuilds the static list, which replaces the items seen by all
 * other instances. Each item groups one found file with the sibling files that share its name as a
 * prefix. The static name lookup and the zip import use the same shared state.
 */
using DotNetKit;
using GarlaDor.CatalogInternal;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// An enumerator class that loops through every DrawingItem found in the environment
    /// </summary>
    [System.Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("3B6FB2F5-D599-4A2E-B1E7-85858BADEAC3")]
    public sealed class DrawingItemEnumerator : IEnumerator
    {
        internal DrawingItemEnumerator()
        {
            // The path has to be refreshed first because the scan reads through garlaDorFiles,
            // which is rebuilt only when the model path changes.
            UpdateModelPath();
            FindDrawingItemsFromEnvironment();
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        /// <summary>
        /// Gets the current selected item.
        /// </summary>
        public DrawingItem Current
        {
            get
            {
                // Before the first MoveNext and after the end this returns null. Inside the range
                // the item is fetched once and cached until MoveNext or Reset clears it.
                if (CurrentItemIndex >= 0 && CurrentItemIndex < DrawingItems.Count)
                {
                    if (this.CurrentSelected == null)
                        this.CurrentSelected = this.SelectDrawingItem(CurrentItemIndex);
                }
                return this.CurrentSelected;
            }
        }

        /// <summary>
        /// This list is shared by all instances and by the static name lookup, and it is cleared
        /// and refilled on every scan.
        /// </summary>
        private static List<DrawingItem> drawingItems = new List<DrawingItem>();

        private static string modelPath = string.Empty;

        private static GarlaDorFiles garlaDorFiles = new GarlaDorFiles(string.Empty);

        //The file extensions to search for.
        private static List<string> fileExtensions = new List<string> { "ad", "cud", "wd", "gd", "xdproc" };

        private DrawingItem CurrentSelected = null;

        private int CurrentItemIndex = -1;

        private List<DrawingItem> DrawingItems
        {
            get { return drawingItems; }
        }

        /// <summary>
        /// Moves to the next item in Enumerator.
        /// </summary>
        public bool MoveNext()
        {
            var RetVal = true;

            CurrentItemIndex++;
            CurrentSelected = null;

            if (CurrentItemIndex >= DrawingItems.Count)
            {
                RetVal = false;
            }

            return RetVal;
        }

        /// <summary>
        /// Resets the enumerator.
        /// </summary>
        public void Reset()
        {
            CurrentSelected = null;
            CurrentItemIndex = -1;
        }

        /// <summary>
        /// Gets the number of items in enumerator.
        /// </summary>
        public int GetSize()
        {
            return DrawingItems.Count;
        }

        //Gets the DrawingItem located at the index.
        private DrawingItem SelectDrawingItem(int CurrentItemIndex)
        {
            var retval = DrawingItems[CurrentItemIndex];

            return retval;
        }

        private static void UpdateModelPath()
        {
            var newModelPath = string.Empty;
            // The file helper is rebuilt only when the delegate call returns 1 and the path
            // differs, so repeated calls on an unchanged model keep the existing instance.
            if (DelegateProxy.Delegate.ExportGetModelPath(ref newModelPath) == 1 && modelPath != newModelPath)
            {
                garlaDorFiles = new GarlaDorFiles(newModelPath);
                modelPath = newModelPath;
            }
        }

        private static void FindDrawingItemsFromEnvironment()
        {
            drawingItems.Clear();
            var foundFiles = new List<string>();

            foreach (var ext in fileExtensions)
            {
                var files = garlaDorFiles.GetMultiDirectoryFileList(ext, true);
                foundFiles.AddRange(files);
            }

            foreach (var file in foundFiles)
            {
                // If processing a file throws, the item is never added, so that file is skipped
                // and the scan goes on with the next one.
                try
                {
                    var item = new DrawingItem();
                    // Example: for attributes\standard.ad the name is standard, and the search
                    // pattern below becomes standard.ad*. That pattern collects the file itself
                    // plus any files whose names extend it.
                    item.Name = Path.GetFileNameWithoutExtension(Path.GetFileName(file));
                    if (fileExtensions.Contains(Path.GetExtension(file)?.TrimStart('.')))
                    {
                        item.Type = Tool.GetDrawingItemType(file);
                    }
                    var dir = new DirectoryInfo(Path.GetDirectoryName(file));
                    var filename = Path.GetFileName(file);
                    foreach (var f in dir.GetFiles(filename + "*"))
                    {
                        item.Files.Add(f);
                    }
                    drawingItems.Add(item);
                }
                catch (Exception)
                { }
            }
        }

        //Extracts zip file to the attributes folder of the model.
        internal static bool ImportDrawingItem(string filename)
        {
            var path = Path.Combine(DrawingItemEnumerator.modelPath, "attributes");
            var countFilesBefore = Directory.GetFiles(path).Length;
            bool ret = ZipExtensions.ExtractFileToDirectory(filename, path, true);
            // This is true only when extraction succeeded and the file count of the attributes
            // folder changed. An archive whose files all replace existing ones therefore reports
            // false.
            return ret && countFilesBefore != Directory.GetFiles(path).Length;
        }

		internal static DrawingItem SelectDrawingItem(string Name)
		{
			// A scan runs only when the list is empty. A filled list is searched as it is, even if
			// the folder contents have changed since the last scan.
			if (DrawingItemEnumerator.drawingItems.Count < 1)
			{
                UpdateModelPath();
				FindDrawingItemsFromEnvironment();
			}
            // The name match is exact and case-sensitive. With duplicate names the first item
            // found wins, and null is returned when nothing matches.
            var tmpDrawingItem = DrawingItemEnumerator.drawingItems.Find(item => item.Name == Name);
			return tmpDrawingItem;
		}

	}
}
