/*
 * Holds mesh catalog entries read from a text catalog file and lets callers look one up by name
 * and grade or export one through the delegate. MeshItemEnumerator keeps one static list shared by
 * all its instances. That list is filled from mesh_database.inp the first time an enumerator is
 * built, or a lookup runs, while it is empty. MeshItem.Select finds an entry in that list and
 * copies its sixteen values into the calling object, while Export sends only name, grade and a
 * file name to DelegateProxy. Enumeration goes through MoveNext, then Current, which reads the
 * shared list lazily.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;
using System.Globalization;
using System.Collections;
using System.IO;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// One mesh entry, keyed by Name and Grade. Each direction, longitudinal and cross, has a
    /// diameter and a distance kept as text, plus a length or width, overlapping bounds and
    /// overhangs kept as numbers. Every field starts as an empty string or 0.0.
    /// </summary>
    [Serializable()]
    [Guid("EDCBAAED-94FA-4d73-8603-C3ECE0E0D592")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MeshItem
    {
        private string _Grade = string.Empty;
        private string _Name = string.Empty;
        /// <summary>
        /// Diameter and distance stay strings exactly as read from the catalog file; only the
        /// dimensional values are parsed to double.
        /// </summary>
        private string _DiameterLongitudinal = string.Empty;
        private string _DistanceLongitudinal = string.Empty;
        private double _Length = 0.0;
        private double _MinimumOverlappingLongitudinal = 0.0;
        private double _MaximumOverlappingLongitudinal = 0.0;
        private double _LeftOverhangLongitudinal = 0.0;
        private double _RightOverhangLongitudinal = 0.0;
        private string _DiameterCross = string.Empty;
        private string _DistanceCross = string.Empty;
        private double _Width = 0.0;
        private double _MinimumOverlappingCross = 0.0;
        private double _MaximumOverlappingCross = 0.0;
        private double _LeftOverhangCross = 0.0;
        private double _RightOverhangCross = 0.0;

        public MeshItem()
        {
        }

        public string Grade
        {
            get { return _Grade; }
            set { _Grade = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string DiameterLongitudinal
        {
            get { return _DiameterLongitudinal; }
            set { _DiameterLongitudinal = value; }
        }
        public string DistanceLongitudinal
        {
            get { return _DistanceLongitudinal; }
            set { _DistanceLongitudinal = value; }
        }
        public double Length
        {
            get { return _Length; }
            set { _Length = value; }
        }
        public double MinimumOverlappingLongitudinal
        {
            get { return _MinimumOverlappingLongitudinal; }
            set { _MinimumOverlappingLongitudinal = value; }
        }
        public double MaximumOverlappingLongitudinal
        {
            get { return _MaximumOverlappingLongitudinal; }
            set { _MaximumOverlappingLongitudinal = value; }
        }
        public double LeftOverhangLongitudinal
        {
            get { return _LeftOverhangLongitudinal; }
            set { _LeftOverhangLongitudinal = value; }
        }
        public double RightOverhangLongitudinal
        {
            get { return _RightOverhangLongitudinal; }
            set { _RightOverhangLongitudinal = value; }
        }
        public string DiameterCross
        {
            get { return _DiameterCross; }
            set { _DiameterCross = value; }
        }
        public string DistanceCross
        {
            get { return _DistanceCross; }
            set { _DistanceCross = value; }
        }
        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
        public double MinimumOverlappingCross
        {
            get { return _MinimumOverlappingCross; }
            set { _MinimumOverlappingCross = value; }
        }
        public double MaximumOverlappingCross
        {
            get { return _MaximumOverlappingCross; }
            set { _MaximumOverlappingCross = value; }
        }
        public double LeftOverhangCross
        {
            get { return _LeftOverhangCross; }
            set { _LeftOverhangCross = value; }
        }
        public double RightOverhangCross
        {
            get { return _RightOverhangCross; }
            set { _RightOverhangCross = value; }
        }
        /// <summary>
        /// Looks up the first catalog entry whose name and grade both equal the arguments (ordinal,
        /// case-sensitive string equality) and copies its values into this object. On no match it
        /// returns false and leaves every current value unchanged. The same happens when the
        /// catalog file is absent, because the shared list is then empty.
        /// </summary>
        public bool Select(string MeshName, string MeshGrade)
        {
            bool RetVal = false;
            MeshItem Mesh = MeshItemEnumerator.SelectMeshItem(MeshName, MeshGrade);
            if (Mesh != null)
            {
                // Copying rather than keeping the reference means later edits to this object do
                // not change the shared cached entry.
                this.FromStruct(Mesh);
                RetVal = true;
            }
            return RetVal;
        }
        /// <summary>
        /// Asks the delegate to write this mesh to a .mexp file and returns true when the delegate
        /// returns a positive number. When both Grade and Name are empty, nothing is exported and
        /// false is returned. The filename is passed by ref so the caller gets back the name
        /// actually used, including a generated default and the added extension.
        /// </summary>
        public bool Export(ref string filename)
        {
            bool retVal = false;

            if (!String.IsNullOrEmpty(this.Grade) || !String.IsNullOrEmpty(this.Name))
            {

                dotcatMeshItemExport_t Mesh = new dotcatMeshItemExport_t();
                // An empty filename becomes Name_Grade with each invalid file-name character
                // replaced by '_'. For example, Name 'Q188' and Grade 'B500' give 'Q188_B500', and
                // the extension check below turns this into 'Q188_B500.mexp'.
                if (filename == String.Empty)
                {
                    filename = Name + "_" + Grade;
                    if (filename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    {
                        foreach (var digit in Path.GetInvalidFileNameChars())
                        {
                            filename = filename.Replace(digit, '_');
                        }
                    }
                }

                // The extension check is case-sensitive, so 'mesh.MEXP' becomes 'mesh.MEXP.mexp'.
                if (!filename.EndsWith(".mexp"))
                {
                    filename = filename + ".mexp";
                }

                Mesh.aGrade = Grade;
                Mesh.aName = Name;
                Mesh.aFileName = filename;
                // Only grade, name and file name are placed in the struct; none of the diameter,
                // distance or dimension values held here are sent.
                if (DelegateProxy.Delegate.ExportMeshToFile(ref Mesh) > 0)
                {
                    retVal = true;
                }

            }

            return retVal;
        }
        /// <summary>
        /// Field-by-field copy of all sixteen values from another MeshItem; Select uses it to fill
        /// this instance from the cached catalog entry.
        /// </summary>
        internal void FromStruct(MeshItem P)
        {
            this.Grade = P.Grade;
            this.Name = P.Name;
            this.DiameterLongitudinal = P.DiameterLongitudinal;
            this.DistanceLongitudinal = P.DistanceLongitudinal;
            this.Length = P.Length;
            this.MinimumOverlappingLongitudinal = P.MinimumOverlappingLongitudinal;
            this.MaximumOverlappingLongitudinal = P.MaximumOverlappingLongitudinal;
            this.LeftOverhangLongitudinal = P.LeftOverhangLongitudinal;
            this.RightOverhangLongitudinal = P.RightOverhangLongitudinal;
            this.DiameterCross = P.DiameterCross;
            this.DistanceCross = P.DistanceCross;
            this.Width = P.Width;
            this.MinimumOverlappingCross = P.MinimumOverlappingCross;
            this.MaximumOverlappingCross = P.MaximumOverlappingCross;
            this.LeftOverhangCross = P.LeftOverhangCross;
            this.RightOverhangCross = P.RightOverhangCross;
            return;
        }
    }

    /// <summary>
    /// Walks the shared catalog list in file order. Because the list is static, every enumerator
    /// and the static SelectMeshItem see the same entries. Once the file has yielded at least one
    /// entry it is not read again; while the list is empty, each new enumerator or lookup tries the
    /// read again.
    /// </summary>
    [Serializable]
    [Guid("27028E50-7543-4b76-BF5E-CA53FDB53419")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MeshItemEnumerator : System.Collections.IEnumerator
    {
        private MeshItem CurrentSelected = null;
        /// <summary>
        /// -1 places the enumerator before the first entry, so Current is null until MoveNext has
        /// been called once.
        /// </summary>
        private int CurrentItemIndex = -1;
        private static readonly List<MeshItem> MeshItems = new List<MeshItem>();
        internal MeshItemEnumerator()
        {
            if (MeshItems.Count < 1)
            {
                LoadMeshesFromFile();
            }
        }
        object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
        /// <summary>
        /// Returns the cached MeshItem itself rather than a copy, so changes made through it are
        /// seen by later lookups; MeshItem.Select copies instead. It is null before the first
        /// MoveNext and after MoveNext has returned false.
        /// </summary>
        public MeshItem Current
        {
            get
            {
                if (CurrentItemIndex >= 0 &&
                    CurrentItemIndex < MeshItems.Count &&
                    CurrentSelected == null)
                {
                    CurrentSelected = SelectMeshItem(CurrentItemIndex);
                }
                return CurrentSelected;
            }
        }
        /// <summary>
        /// Clears the cached Current so the next read uses the new index. With 3 entries, calls
        /// move the index to 0, 1, 2 and 3, and only the fourth call returns false.
        /// </summary>
        public bool MoveNext()
        {
            this.CurrentItemIndex++;
            this.CurrentSelected = null;
            return CurrentItemIndex < MeshItems.Count;
        }
        public void Reset()
        {
            this.CurrentSelected = null;
            CurrentItemIndex = -1;
        }
        public int GetSize()
        {
            return MeshItems.Count;
        }        

        private MeshItem SelectMeshItem(int CurrentItemIndex)
        {
            return MeshItems[CurrentItemIndex];
        }
        /// <summary>
        /// Reads mesh_database.inp through Parser into a column-wise struct, then builds one
        /// MeshItem per row and appends it to the static list. A missing file returns without
        /// adding anything.
        /// </summary>
        private static void LoadMeshesFromFile()
        {
            var testPath = Parser.GetCatalogPath("mesh_database.inp");
            var fileNotFound = !File.Exists(testPath);
            if (fileNotFound)
                return;

            MeshItemEnumerator_t MeshEnumStruct = new MeshItemEnumerator_t();
            MeshEnumStruct.IndexToStart = 0;

            Parser textFileParser = new Parser();
            textFileParser.Parse(testPath, ref MeshEnumStruct);

            for (int i = 0; i < MeshEnumStruct.MeshItems; i++)
            {
                MeshItem Item = new MeshItem();
                Item.Grade = MeshEnumStruct.Grade[i].ToString();
                Item.Name = MeshEnumStruct.Name[i].ToString();
                Item.DiameterLongitudinal = MeshEnumStruct.DiameterLongitudinal[i].ToString();
                Item.DistanceLongitudinal = MeshEnumStruct.DistanceLongitudinal[i].ToString();
                
                // Numeric columns are parsed with the invariant culture, so a value such as '6.0'
                // reads as 6.0 whatever the machine locale. Text that is not a number makes
                // double.Parse throw, which ends the load and keeps the rows already added in the
                // list.
                Item.Length = double.Parse(MeshEnumStruct.Length[i].ToString(), CultureInfo.InvariantCulture);
                Item.LeftOverhangLongitudinal = double.Parse(MeshEnumStruct.LeftOverhangLongitudinal[i].ToString(), CultureInfo.InvariantCulture);
                Item.RightOverhangLongitudinal = double.Parse(MeshEnumStruct.RightOverhangLongitudinal[i].ToString(), CultureInfo.InvariantCulture);
                Item.MinimumOverlappingLongitudinal = double.Parse(MeshEnumStruct.MinimumOverlappingLongitudinal[i].ToString(), CultureInfo.InvariantCulture);
                Item.MaximumOverlappingLongitudinal = double.Parse(MeshEnumStruct.MaximumOverlappingLongitudinal[i].ToString(), CultureInfo.InvariantCulture);

                Item.DiameterCross = MeshEnumStruct.DiameterCross[i].ToString();
                Item.DistanceCross = MeshEnumStruct.DistanceCross[i].ToString();
                Item.Width = double.Parse(MeshEnumStruct.Width[i].ToString(), CultureInfo.InvariantCulture);
                Item.LeftOverhangCross = double.Parse(MeshEnumStruct.LeftOverhangCross[i].ToString(), CultureInfo.InvariantCulture);
                Item.RightOverhangCross = double.Parse(MeshEnumStruct.RightOverhangCross[i].ToString(), CultureInfo.InvariantCulture);
                Item.MinimumOverlappingCross = double.Parse(MeshEnumStruct.MinimumOverlappingCross[i].ToString(), CultureInfo.InvariantCulture);
                Item.MaximumOverlappingCross = double.Parse(MeshEnumStruct.MaximumOverlappingCross[i].ToString(), CultureInfo.InvariantCulture);
                MeshItems.Add(Item);
                MeshEnumStruct.IndexToStart++;


            }
        }

        /// <summary>
        /// Static lookup used by MeshItem.Select. It loads the catalog if the list is empty, then
        /// returns the first entry whose Name and Grade both equal the arguments, or null when none
        /// does. A repeated name and grade pair later in the file is never returned.
        /// </summary>
        public static MeshItem SelectMeshItem(string Name, string Grade)
        {
            if (MeshItems.Count < 1)
            {
                LoadMeshesFromFile();
            }
            MeshItem Item = MeshItems.Find(delegate (MeshItem Item1) { return Item1.Name == Name && Item1.Grade == Grade; });

            return Item;
        }
    }
}
