using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using System.IO;
using System.Diagnostics;
using GarlaDor;
using GarlaDor.Model;
using GarlaDor.Datatype;
using GarlaDor.GarlaDorInternal;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Holds no instance state, only constants and a static read-only list, so each call builds its
    /// own lists and one instance can parse several files. The COM attributes expose a dual class
    /// interface under a fixed GUID.
    /// </summary>
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.GuidAttribute("B32AD26E-C00D-4f8a-BEAF-AE4C4CA7D16D")]
    internal class Parser
    {
        #region Private constant fields

        /// <summary>
        /// Column positions in a rebar catalog row. Positions 9, 12 and 15 have no constant and are
        /// never read. ReadRebarsFromFile accepts a row only when it has 26 columns (0 to 25), and
        /// RebarItemPropertyNames gives a property name for each position in the same order, with
        /// empty strings at the gaps.
        /// </summary>
        private const Int32 CODE                                = 0;
        private const Int32 REBAR_GRADE_INDEX                   = 1;
        private const Int32 SIZE_INDEX                          = 2;
        private const Int32 USAGE_INDEX                         = 3;
        private const Int32 NOMINAL_DIAMETER                    = 4;
        private const Int32 ACTUAL_DIAMETER                     = 5;
        private const Int32 BEND_RADIUS_INDEX                   = 6;
        private const Int32 WEIGHT_PER_LENGTH                   = 7;
        private const Int32 CROSS_SECTION_AREA                  = 8;
        private const Int32 HOOK_RADIUS_90_DEGREES              = 10;
        private const Int32 HOOK_LENGTH_90_DEGREES              = 11;
        private const Int32 HOOK_RADIUS_135_DEGREES             = 13;
        private const Int32 HOOK_LENGTH_135_DEGREES             = 14;
        private const Int32 HOOK_RADIUS_180_DEGREES             = 16;
        private const Int32 HOOK_LENGTH_180_DEGREES             = 17;
        /// <summary>
        /// Columns 18 to 22 are the ones an 18-column row lacks; ReadRebarsFromFile fills them with
        /// defaults.
        /// </summary>
        private const Int32 LAP_LENGTH_INDEX                    = 18;
        private const Int32 CRANK_STRAIGHT_LENGTH_INDEX         = 19;
        private const Int32 CRANKED_LENGTH_TYPE_INDEX           = 20;
        private const Int32 CRANKED_LENGTH_INDEX                = 21;
        private const Int32 CRANK_EXTRA_OFFSET_INDEX            = 22;
        /// <summary>
        /// Columns 23 to 25 are defaulted for rows that stop at 23 columns; GetRebarItemFromLine
        /// doesn't read them.
        /// </summary>
        private const Int32 EXTRA_POINT_SHORTENING_INDEX        = 23;
        private const Int32 CURVE_TOLERANCE_INDEX               = 24;
        private const Int32 MAX_RADIUS_REQUIRING_BENDING_INDEX  = 25;

        /// <summary>
        /// Column positions in a mesh catalog row. They reuse the same numbers as the rebar
        /// constants but index a different layout, and a mesh row must have at least 16 columns (0
        /// to 15).
        /// </summary>
        private const Int32 MESH_GRADE_INDEX                       = 0;
        private const Int32 NAME_INDEX                             = 1;
        private const Int32 DIAMETER_LONGITUDINAL_INDEX            = 2;
        private const Int32 DISTANCE_LONGITUDINAL_INDEX            = 3;
        private const Int32 LENGTH_INDEX                           = 4;
        private const Int32 MIN_OVERLAPPING_LONGITUDINAL_INDEX     = 5;
        private const Int32 MAX_OVERLAPPING_LONGITUDINAL_INDEX     = 6;
        private const Int32 LEFT_OVERHANG_LONGITUDINAL_INDEX       = 7;
        private const Int32 RIGHT_OVERHANG_LONGITUDINAL_INDEX      = 8;
        private const Int32 DIAMETER_CROSS_INDEX                   = 9;
        private const Int32 DISTANCE_CROSS_INDEX                   = 10;
        private const Int32 WIDTH_INDEX                            = 11;
        private const Int32 MIN_OVERLAPPING_CROSS_INDEX            = 12;
        private const Int32 MAX_OVERLAPPING_CROSS_INDEX            = 13;
        private const Int32 LEFT_OVERHANG_CROSS_INDEX              = 14;
        private const Int32 RIGHT_OVERHANG_CROSS_INDEX             = 15;

        /// <summary>
        /// A line whose trimmed text starts with this is dropped whole by ReadLine; each line is
        /// judged on its own.
        /// </summary>
        private const string COMMENT = "/*";
        
        /// <summary>
        /// Tags around the three rebar header lines. The start tag is matched case-insensitively at
        /// the start of the line, and the end tag is taken to close the line and is cut off by its
        /// length.
        /// </summary>
        private const string HEADER_NAME_START = "<header_label>";
        private const string HEADER_NAME_END = "</header_label>";
        private const string HEADER_TYPE_START = "<header_value_type>";
        private const string HEADER_TYPE_END = "</header_value_type>";
        private const string HEADER_UNITS_START = "<header_unit>";
        private const string HEADER_UNITS_END = "</header_unit>";

        // this is related to the bar items properties. The initial set is what is filled in the original C++ code
        // and following items are what are currently filled in the C# code but unused in C++ code.
        // Please keep this contents in sync with other related locations.
        private static readonly List<string> RebarItemPropertyNames = new List<string>() {
            "Code",
            "Grade",
            "Size",
            "Usage",
            "NominalDiameter",
            "ActualDiameter",
            "BendRadius",
            "WeightPerLenght",
            "CrossSectionArea",
            string.Empty,       // unused...
            "HookRadius90Degrees",
            "HookLength90Degrees",
            string.Empty,       // unused...
            "HookRadius135Degrees",
            "HookLength135Degrees",
            string.Empty,       // unused...
            "HookRadius180Degrees",
            "HookLength180Degrees",
            "LapLength",
            "CrankStraightLength",
            "CrankedLengthType",
            "CrankedLength",
            "CrankExtraOffset",
            "ExtraPointShortening",
            "CurveTolerance",
            "MaxRadiusRequiringBending" };
#endregion

        #region Public methods
        /// <summary>
        /// Fills RebarList from the rebar catalog at FilePath. A missing file throws
        /// FileNotFoundException before anything is opened, and errors from opening the stream also
        /// reach the caller. Errors during reading or row parsing are only traced. RebarList is
        /// reset even when the file yields no usable lines.
        /// </summary>
        public void Parse(string FilePath, ref RebarItemEnumerator_t RebarList)
        {
            List<string> Lines = new List<string>();
            if (!File.Exists(FilePath))
                throw new FileNotFoundException();
            // From here the stream belongs to ReadLine, whose StreamReader closes it when reading
            // ends.
            FileStream CatalogFile = new FileStream(FilePath, FileMode.Open, FileAccess.Read);

            ReadLine(CatalogFile, ref Lines);
            ReadRebarsFromFile(Lines, ref RebarList);
        }

        /// <summary>
        /// Same flow as the rebar overload, ending in ReadMeshesFromFile; MeshList is reset
        /// whatever the file holds.
        /// </summary>
        public void Parse(string FilePath, ref MeshItemEnumerator_t MeshList)
        {
            List<string> Lines = new List<string>();
            if (!File.Exists(FilePath))
                throw new FileNotFoundException();
            FileStream CatalogFile = new FileStream(FilePath, FileMode.Open, FileAccess.Read);

            ReadLine(CatalogFile, ref Lines);
            ReadMeshesFromFile(Lines, ref MeshList);
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Returns the full path of FileName in the first folder that holds it, or null when none
        /// does. The search order is the model folder (only when ExportGetModelPath returns 1),
        /// then the XS_PROJECT folder, then XS_FIRM, then the folder list of XS_PROFDB handed to
        /// GarlaDorFiles.LocateFile. The first hit wins, so a copy in the model folder takes
        /// precedence over project and firm copies.
        /// </summary>
        static internal string GetCatalogPath(string FileName)
        {
            string value = string.Empty;

            // value is passed by ref to each lookup in turn, and each step tests that the combined
            // path exists before returning it.
            if (DelegateProxy.Delegate.ExportGetModelPath(ref value) == 1 && File.Exists(Path.Combine(value, FileName)))
                    return Path.Combine(value, FileName);

            if (GarlaDorSettings.GetAdvancedOption("XS_PROJECT", ref value) && File.Exists(Path.Combine(value, FileName)))
                return Path.Combine(value, FileName);

            if (GarlaDorSettings.GetAdvancedOption("XS_FIRM", ref value) && File.Exists(Path.Combine(value, FileName)))
                return Path.Combine(value, FileName);

            List<string> paths;
            // XS_PROFDB may name several folders; LocateFile picks the path from that list and
            // writes it to value.
            if (GarlaDorSettings.GetAdvancedOptionPaths("XS_PROFDB", out paths, null) &&
                GarlaDorFiles.LocateFile(paths, FileName, out value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Recognises the three rebar header line kinds. On a match, line is rewritten in place to
        /// the trimmed text between the tags and the kind is returned; otherwise line is left
        /// untouched and null comes back. Example: &lt;header_unit&gt; mm mm &lt;/header_unit&gt;
        /// becomes mm mm with UNITS. The end tag is removed by length rather than found by search,
        /// so the caller relies on every tagged line ending with its closing tag.
        /// </summary>
        private static HeaderLineType? CheckIfHeaderLineAndTrimTags(ref string line)
        {
            if (line.StartsWith(HEADER_NAME_START, true, System.Globalization.CultureInfo.InvariantCulture))
            {
                // Trimming after removing the start tag lets spaces sit between the tag and the
                // values; the same holds at the end.
                line = line.Substring(HEADER_NAME_START.Length).TrimStart(); // trim from beginning...
                line = line.Substring(0, line.Length - HEADER_NAME_END.Length).TrimEnd();  // trim from end...
                return HeaderLineType.NAME;
            }
            if (line.StartsWith(HEADER_TYPE_START, true, System.Globalization.CultureInfo.InvariantCulture))
            {
                line = line.Substring(HEADER_TYPE_START.Length).TrimStart(); // trim from beginning...
                line = line.Substring(0, line.Length - HEADER_TYPE_END.Length).TrimEnd();  // trim from end...
                return HeaderLineType.TYPE;
            }
            if (line.StartsWith(HEADER_UNITS_START, true, System.Globalization.CultureInfo.InvariantCulture))
            {
                line = line.Substring(HEADER_UNITS_START.Length).TrimStart(); // trim from beginning...
                line = line.Substring(0, line.Length - HEADER_UNITS_END.Length).TrimEnd();  // trim from end...
                return HeaderLineType.UNITS;
            }
            return null;
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Appends each line of Stream to Lines after trimming whitespace, leaving out empty lines
        /// and lines that start with the comment marker. Any exception while reading is traced and
        /// swallowed, so Lines keeps whatever was read before the failure. Disposing the reader
        /// also disposes Stream.
        /// </summary>
        private void ReadLine(FileStream Stream, ref List<string> Lines)
        { 
            try
            {
                string text = string.Empty;
                // Text is decoded with Encoding.Default unless a byte order mark at the start of
                // the file selects another encoding.
                using (StreamReader sr = new StreamReader(Stream, Encoding.Default))
                {
                    while ((text = sr.ReadLine()) != null)
                    {
                        text = text.Trim();
                        if (!text.StartsWith(COMMENT) && text != string.Empty)
                            Lines.Add(text);
                    }
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.ToString());
            }
        }

        /// <summary>
        /// Splits Line into tokens. Outside double quotes, runs of spaces and tabs separate tokens;
        /// text between a pair of quotes becomes one token with its spaces kept and the quotes
        /// removed. An empty pair of quotes yields an empty token. Example: A B "x y" C gives A, B,
        /// x y, C, and A "" B gives A, an empty token, B. Parameters is always a new list.
        /// </summary>
        private void LineToArrayOfStrings(string Line, out List<string> Parameters)
        {
            Boolean skip = false;
            string[] str = new string[] { "" };            
            char[] charSeparator = new char[] { ' ', '\t' };            
            char[] stringSeparator = new char[] { '\"' };            
            int index = -1;
            int i = 0;

            Parameters = new List<string>();

            // The number of quote characters bounds the loop. Each pass that finds a quote
            // consumes Line up to and including it and raises i, so once i equals the count, the
            // text after the last quote is split in one final pass. A line with no quotes takes
            // exactly one pass that splits the whole line.
            int quoteCount = System.Text.RegularExpressions.Regex.Matches(Line, "\"").Count;
            while ((index = Line.IndexOf('\"')) >= 0 || quoteCount == i) // 0 means 0 pair of ".
            {
                // When skip is false, the segment before the next quote lies outside quotes and is
                // split on whitespace; when it is true, the segment is quoted text and is kept
                // whole.
                if (!skip)
                {
                    if (index >= 0)
                    {
                        str = Line.Substring(0, index).Split(charSeparator, StringSplitOptions.RemoveEmptyEntries);
                        skip = true;
                    }
                    else
                        str = Line.Split(charSeparator, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    if (index >= 0)
                    {
                        // Splitting on the quote character only wraps the segment as one element,
                        // since it holds no quote. An index of 0 means an empty pair of quotes,
                        // which gives an empty token.
                        str = index > 0 ? Line.Substring(0, index).Split(stringSeparator, StringSplitOptions.RemoveEmptyEntries) : new string[] { string.Empty };
                        skip = false;
                    }
                }
                Parameters.AddRange(str);
                // Drops the consumed segment and its quote. On the final pass index is -1, so
                // Substring(0) leaves Line as it is, and the raised i ends the loop.
                Line = Line.Substring(index + 1);
                ++i;
            }
        }

        /// <summary>
        /// Resets every list in RebarList, then walks Lines. Header lines are kept by kind, and
        /// every other line becomes one rebar row whose column values are added as strings to the
        /// matching parallel lists. RebarItems counts the rows added, so index k in every list
        /// belongs to the same row. A row that throws is traced and left out entirely, because the
        /// range check comes before any Add.
        /// </summary>
        private void ReadRebarsFromFile(List<string> Lines, ref RebarItemEnumerator_t RebarList)
        {
            RebarList.RebarItems = 0;
            RebarList.BendRadius = new ArrayList();
            RebarList.Grade = new ArrayList();
            RebarList.Size = new ArrayList();
            RebarList.Usage = new ArrayList();
            RebarList.Code = new ArrayList();
            RebarList.NominalDiameter = new ArrayList();
            RebarList.ActualDiameter = new ArrayList();
            RebarList.WeightPerLenght = new ArrayList();
            RebarList.CrossSectionArea = new ArrayList();

            RebarList.HookRadius90Degrees = new ArrayList();
            RebarList.HookLength90Degrees = new ArrayList();
            RebarList.HookRadius135Degrees = new ArrayList();
            RebarList.HookLength135Degrees = new ArrayList();
            RebarList.HookRadius180Degrees = new ArrayList();
            RebarList.HookLength180Degrees = new ArrayList();

            RebarList.LapLength = new ArrayList();
            RebarList.CrankStraightLength = new ArrayList();
            RebarList.CrankedLengthType = new ArrayList();
            RebarList.CrankedLength = new ArrayList();
            RebarList.CrankExtraOffset = new ArrayList();

            RebarList.ExtraPointShortening = new ArrayList();
            RebarList.CurveTolerance = new ArrayList();
            RebarList.MaxRadiusRequiringBending = new ArrayList();

            RebarList.HeaderItems = new List<RebarHeaderItem>();

            if (Lines != null)
            {
                // Keyed by kind, so a later header line of a kind replaces an earlier one.
                Dictionary<HeaderLineType, string> foundHeaderLines = new Dictionary<HeaderLineType, string>();
                foreach (string item in Lines)
                {
                    try
                    {
                        string line = item;
                        // check if it is header info line or not...
                        HeaderLineType? headerInfoLineType = CheckIfHeaderLineAndTrimTags(ref line);
                        // The trimmed text from the header line is stored; for data rows the
                        // untouched item is tokenized instead.
                        if (headerInfoLineType != null)
                        {
                            // it is header info line..., save it...
                            foundHeaderLines[headerInfoLineType.Value] = line;
                        }
                        else
                        {
                            // OK, this is a rebar row...
                            List<String> parameters;
                            LineToArrayOfStrings(item, out parameters);

                            #region Backwards compatibility lines
                            // Older catalogs end after column 17 (18 values) or after column 22
                            // (23 values). An 18-value row gets five defaults for the lap and
                            // crank columns, reaching 23, then also matches the next check and
                            // gets three more, so both formats end at 26 values. Short rows of any
                            // other length fail the range check.
                            if (parameters.Count == LAP_LENGTH_INDEX)
                            {
                                parameters.AddRange(new List<string>() { "0.0", "0.0", "" , "0.0", "0.0"}); 
                                //Backwards compatibility-values based on reinfbar dialog defaults
                                //For lap-length.
                            }
                            if (parameters.Count == EXTRA_POINT_SHORTENING_INDEX)
                            {
                                parameters.AddRange(new List<string>() { "0.0", "0.0", "0.0" });
                                //Backwards compatibility-values based on reinfbar dialog defaults
                                //For curve parameters.
                            }
                            #endregion

                            // Indices 0 to 25 must exist; columns beyond them are ignored, and
                            // columns 9, 12 and 15 are never read.
                            if (parameters.Count <= MAX_RADIUS_REQUIRING_BENDING_INDEX)
                                throw new ArgumentOutOfRangeException("parameters");
                            RebarList.Grade.Add(parameters[REBAR_GRADE_INDEX]);
                            RebarList.Size.Add(parameters[SIZE_INDEX]);
                            RebarList.Usage.Add(parameters[USAGE_INDEX]);
                            RebarList.BendRadius.Add(parameters[BEND_RADIUS_INDEX]);
                            RebarList.Code.Add(parameters[CODE]);
                            RebarList.NominalDiameter.Add(parameters[NOMINAL_DIAMETER]);
                            RebarList.ActualDiameter.Add(parameters[ACTUAL_DIAMETER]);
                            RebarList.WeightPerLenght.Add(parameters[WEIGHT_PER_LENGTH]);
                            RebarList.CrossSectionArea.Add(parameters[CROSS_SECTION_AREA]);
                            RebarList.HookRadius90Degrees.Add(parameters[HOOK_RADIUS_90_DEGREES]);
                            RebarList.HookLength90Degrees.Add(parameters[HOOK_LENGTH_90_DEGREES]);
                            RebarList.HookRadius135Degrees.Add(parameters[HOOK_RADIUS_135_DEGREES]);
                            RebarList.HookLength135Degrees.Add(parameters[HOOK_LENGTH_135_DEGREES]);
                            RebarList.HookRadius180Degrees.Add(parameters[HOOK_RADIUS_180_DEGREES]);
                            RebarList.HookLength180Degrees.Add(parameters[HOOK_LENGTH_180_DEGREES]);

                            RebarList.LapLength.Add(parameters[LAP_LENGTH_INDEX]);
                            RebarList.CrankStraightLength.Add(parameters[CRANK_STRAIGHT_LENGTH_INDEX]);
                            RebarList.CrankedLengthType.Add(parameters[CRANKED_LENGTH_TYPE_INDEX]);
                            RebarList.CrankedLength.Add(parameters[CRANKED_LENGTH_INDEX]);
                            RebarList.CrankExtraOffset.Add(parameters[CRANK_EXTRA_OFFSET_INDEX]);

                            RebarList.ExtraPointShortening.Add(parameters[EXTRA_POINT_SHORTENING_INDEX]);
                            RebarList.CurveTolerance.Add(parameters[CURVE_TOLERANCE_INDEX]);
                            RebarList.MaxRadiusRequiringBending.Add(parameters[MAX_RADIUS_REQUIRING_BENDING_INDEX]);

                            // Raised only after every Add has succeeded, so the count stays equal
                            // to each list's length.
                            RebarList.RebarItems++;
                        }
                    }
                    catch (Exception exception)
                    {
                        Trace.WriteLine(exception.ToString());
                    }
                }
                // Header items are built only when all three kinds were found; the dictionary can
                // hold at most three keys. Each header line is tokenized like a data row, so
                // quoted labels keep their spaces.
                if (foundHeaderLines.Count == 3) // we should always have three header lines...
                {
                    List<String> headerNames;
                    LineToArrayOfStrings(foundHeaderLines[HeaderLineType.NAME], out headerNames);
                    List<String> headerTypes;
                    LineToArrayOfStrings(foundHeaderLines[HeaderLineType.TYPE], out headerTypes);
                    List<String> headerUnits;
                    LineToArrayOfStrings(foundHeaderLines[HeaderLineType.UNITS], out headerUnits);

                    // Columns are paired by position and only up to the shortest of the three
                    // header lines; for example, 26 names, 26 types and 24 units give 24 header
                    // items.
                    int count = Math.Min(headerNames.Count, Math.Min(headerTypes.Count, headerUnits.Count));
                    for (int i = 0; i < count; ++i)
                    {
                        // PropertyName links the column to the RebarList property holding its
                        // values. It is empty at positions 9, 12 and 15 and for any column past
                        // 25.
                        string propertyName = i < RebarItemPropertyNames.Count ? RebarItemPropertyNames[i] : string.Empty;
                        RebarList.HeaderItems.Add(
                            new RebarHeaderItem()
                            {
                                PropertyName = propertyName,
                                Name = headerNames[i],
                                Type = headerTypes[i],
                                Units = headerUnits[i],
                            });
                    }
                }
            }
        }

        /// <summary>
        /// Kinds of header line in a rebar catalog, used as keys while collecting them.
        /// </summary>
        private enum HeaderLineType
        {
            NAME = 0,
            TYPE = 1,
            UNITS = 2,
        }

        /// <summary>
        /// Resets MeshList, then turns each line into one mesh row whose 16 column values are added
        /// as strings to parallel lists, raising MeshItems once per row. Unlike the rebar reader,
        /// there is no header handling and no padding: a line with fewer than 16 tokens throws, is
        /// traced and adds nothing.
        /// </summary>
        private void ReadMeshesFromFile(List<string> Lines, ref MeshItemEnumerator_t MeshList)
        {
            InitializeMeshList(ref MeshList);

            if (Lines != null)
            {
                foreach (string item in Lines)
                {
                    try
                    {
                        if (!item.StartsWith(COMMENT) && item != string.Empty) // Actual information
                        {
                            List<String> parameters;

                            LineToArrayOfStrings(item, out parameters);
                            // Strips quote and tab characters left at either end of each token.
                            for (int i = 0; i < parameters.Count; i++)
                                parameters[i] = parameters[i].Trim(new char[] { '\"', '\t' });

                            if (parameters.Count <= RIGHT_OVERHANG_CROSS_INDEX)
                                throw new ArgumentOutOfRangeException("parameters");
                            // The lists are filled in a different order from the column numbers,
                            // but each reads its value through its own index constant, so the file
                            // layout is the one the constants give.
                            MeshList.Grade.Add(parameters[MESH_GRADE_INDEX]);
                            MeshList.Name.Add(parameters[NAME_INDEX]);
                            MeshList.DiameterLongitudinal.Add(parameters[DIAMETER_LONGITUDINAL_INDEX]);
                            MeshList.DiameterCross.Add(parameters[DIAMETER_CROSS_INDEX]);
                            MeshList.Length.Add(parameters[LENGTH_INDEX]);
                            MeshList.MinimumOverlappingLongitudinal.Add(parameters[MIN_OVERLAPPING_LONGITUDINAL_INDEX]);
                            MeshList.MaximumOverlappingLongitudinal.Add(parameters[MAX_OVERLAPPING_LONGITUDINAL_INDEX]);
                            MeshList.LeftOverhangLongitudinal.Add(parameters[LEFT_OVERHANG_LONGITUDINAL_INDEX]);
                            MeshList.RightOverhangLongitudinal.Add(parameters[RIGHT_OVERHANG_LONGITUDINAL_INDEX]);
                            MeshList.DistanceLongitudinal.Add(parameters[DISTANCE_LONGITUDINAL_INDEX]);
                            MeshList.DistanceCross.Add(parameters[DISTANCE_CROSS_INDEX]);
                            MeshList.Width.Add(parameters[WIDTH_INDEX]);
                            MeshList.MinimumOverlappingCross.Add(parameters[MIN_OVERLAPPING_CROSS_INDEX]);
                            MeshList.MaximumOverlappingCross.Add(parameters[MAX_OVERLAPPING_CROSS_INDEX]);
                            MeshList.LeftOverhangCross.Add(parameters[LEFT_OVERHANG_CROSS_INDEX]);
                            MeshList.RightOverhangCross.Add(parameters[RIGHT_OVERHANG_CROSS_INDEX]);

                            MeshList.MeshItems++;
                        }
                    }
                    catch (Exception exception)
                    {
                        Trace.WriteLine(exception.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Replaces all 16 mesh lists with empty ones and zeroes the count, so a reused MeshList
        /// loses the rows from an earlier parse.
        /// </summary>
        private void InitializeMeshList(ref MeshItemEnumerator_t MeshList)
        {
            MeshList.MeshItems = 0;
            MeshList.Grade = new ArrayList();
            MeshList.Name = new ArrayList();
            MeshList.DiameterLongitudinal = new ArrayList();
            MeshList.DistanceLongitudinal = new ArrayList();
            MeshList.Length = new ArrayList();
            MeshList.LeftOverhangLongitudinal = new ArrayList();
            MeshList.RightOverhangLongitudinal = new ArrayList();
            MeshList.MinimumOverlappingLongitudinal = new ArrayList();
            MeshList.MaximumOverlappingLongitudinal = new ArrayList();
            MeshList.DiameterCross = new ArrayList();
            MeshList.DistanceCross = new ArrayList();
            MeshList.Width = new ArrayList();
            MeshList.LeftOverhangCross = new ArrayList();
            MeshList.RightOverhangCross = new ArrayList();
            MeshList.MinimumOverlappingCross = new ArrayList();
            MeshList.MaximumOverlappingCross = new ArrayList();
        }
        #endregion

        /// <summary>
        /// Parses one rebar catalog row into a RebarItem, converting the numeric columns to double,
        /// unlike the string lists built by ReadRebarsFromFile. Returns null when the line has no
        /// tokens. Columns 23 to 25 are not read, so a full 26-column row and a 23-column row with
        /// the same first 23 values give the same item.
        /// </summary>
        internal RebarItem GetRebarItemFromLine(string Line)
        {
            RebarItem rebarItem = new RebarItem();
            List<string> parameters;

            LineToArrayOfStrings(Line, out parameters);
            if (parameters.Count() == 0)
                return null;            

            // Short rows are padded with empty strings up to 23 values, enough for index 22; for
            // example, a 5-value row gets 18 empty entries. An empty entry fails TryParse and
            // becomes 0.0, and the text fields become empty strings.
            if(parameters.Count <= EXTRA_POINT_SHORTENING_INDEX)
            {
                int miss = EXTRA_POINT_SHORTENING_INDEX - parameters.Count;
                parameters.AddRange(Enumerable.Repeat(String.Empty, miss));
            }

            // value is reused by every TryParse. NumberStyles.Float with the invariant culture
            // accepts a sign, a dot as decimal point and an exponent, but not thousands
            // separators, and any text that fails to parse gives 0.0.
            double value = 0.0;

            rebarItem.Code = parameters[0];
            rebarItem.Grade = parameters[1];
            rebarItem.Size = parameters[2];
            rebarItem.Usage = parameters[3];
            rebarItem.BendRadius = double.TryParse(parameters[BEND_RADIUS_INDEX], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            rebarItem.NominalDiameter = double.TryParse(parameters[NOMINAL_DIAMETER], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            rebarItem.ActualDiameter = double.TryParse(parameters[ACTUAL_DIAMETER], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            rebarItem.WeightPerLenght = double.TryParse(parameters[WEIGHT_PER_LENGTH], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            rebarItem.CrossSectionArea = double.TryParse(parameters[CROSS_SECTION_AREA], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0; ;
            rebarItem.HookRadius90Degrees = double.TryParse(parameters[HOOK_RADIUS_90_DEGREES], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            rebarItem.HookLength90Degrees = double.TryParse(parameters[HOOK_LENGTH_90_DEGREES], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            rebarItem.HookRadius135Degrees = double.TryParse(parameters[HOOK_RADIUS_135_DEGREES], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            rebarItem.HookLength135Degrees = double.TryParse(parameters[HOOK_LENGTH_135_DEGREES], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            rebarItem.HookRadius180Degrees = double.TryParse(parameters[HOOK_RADIUS_180_DEGREES], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            rebarItem.HookLength180Degrees = double.TryParse(parameters[HOOK_LENGTH_180_DEGREES], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            rebarItem.LapLength = double.TryParse(parameters[LAP_LENGTH_INDEX], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            rebarItem.CrankStraightLength = double.TryParse(parameters[CRANK_STRAIGHT_LENGTH_INDEX], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            // Kept as text, like the first four columns.
            rebarItem.CrankedLengthType = parameters[CRANKED_LENGTH_TYPE_INDEX];
            rebarItem.CrankedLength = double.TryParse(parameters[CRANKED_LENGTH_INDEX], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            rebarItem.CrankExtraOffset = double.TryParse(parameters[CRANK_EXTRA_OFFSET_INDEX], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
            return rebarItem;
        }
    }

    /// <summary>
    /// Describes one rebar catalog column taken from the header lines: its label, value type and
    /// unit as written in the file. PropertyName is the RebarItemPropertyNames entry for the
    /// column's position.
    /// </summary>
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.GuidAttribute("AA88ED54-D742-4E06-A158-3598BF84A0AF")]
    public class RebarHeaderItem
    {
        /// <summary>
        /// All four properties start as empty strings, so a new header item carries no null text.
        /// </summary>
        public RebarHeaderItem()
        {
            this.PropertyName = String.Empty;
            this.Name = String.Empty;
            this.Type = String.Empty;
            this.Units = String.Empty;
        }

        /// <summary>
        /// Empty when the column's position has no matching property.
        /// </summary>
        public string PropertyName
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string Type
        {
            get;
            set;
        }
        public string Units
        {
            get;
            set;
        }
    }
}
