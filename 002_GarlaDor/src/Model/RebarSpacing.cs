/*
 * Holds one rebar spacing rule and converts it to and from flat interop structs. Type picks the
 * kind of rule. The static Create overloads build the number-of-bars, target, exact-flexible and
 * exact-list variants, and they return null when the input fails their checks. The start and end
 * offsets live in two private Offset structs, whose members are exposed through separate
 * properties. ToStructs flattens a spacing by appending its zones and exact elements to shared
 * lists and recording a start index and count for each. FromStructs reads those slices back by
 * index, so the lists it gets must hold the entries at the positions ToStructs recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    // RebarSpacing.cs
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("FA71D835-4077-484A-B357-74A422CA4701")]
    public sealed class RebarSpacing
    {
        #region RebarSpacing.SpacingType enum

        /// <summary>
        /// The values cross into dotRebarSpacing_t as plain ints in ToStructs and FromStructs, so
        /// renumbering changes what is stored; UNDEFINED (0) makes FromStructs return null.
        /// </summary>
        public enum SpacingType : int
        {
            UNDEFINED = 0,
            EXACT_SPACINGS = 1,
            NUMBER_BARS = 2,
            TARGET = 3,
            EXACT_FLEXIBLE_FIRST = 4,
            EXACT_FLEXIBLE_LAST = 5,
            EXACT_FLEXIBLE_FIRST_AND_LAST = 6,
            EXACT_FLEXIBLE_MIDDLE = 7
        }

        #endregion

        #region RebarSpacing.OffsetEnum enum

        /// <summary>
        /// Stored as an int by Offset.ToStruct; the RebarSpacing default constructor starts both
        /// ends at MINIMUM, while the Offset constructor uses EXACT.
        /// </summary>
        public enum OffsetEnum : int
        {
            EXACT = 0,
            MINIMUM = 1
        }

        #endregion

        #region RebarSpacing.ExcludeTypeEnum enum

        /// <summary>
        /// Determines whether to exclude a zone only to one or both of the ends. Can be one of values of 
        /// EXCLUDE_TYPE_NONE, EXCLUDE_TYPE_FIRST, EXCLUDE_TYPE_LAST, EXCLUDE_TYPE_BOTH.
        /// </summary>
        public enum ExcludeTypeEnum : int
        {
            /// <summary>
            /// Numbering starts at 1; both RebarSpacing constructors set EXCLUDE_TYPE_NONE
            /// explicitly instead of relying on the zero default.
            /// </summary>
            EXCLUDE_TYPE_NONE = 1,
            EXCLUDE_TYPE_FIRST = 2,
            EXCLUDE_TYPE_LAST = 3,
            EXCLUDE_TYPE_BOTH = 4
        }

        #endregion

        #region RebarSpacing.Offset struct

        /// <summary>
        /// Describes one end offset. RebarSpacing keeps it in a field, not a property, so its
        /// offset properties can change single members of the struct in place.
        /// </summary>
        [Serializable]
        [Guid("12BD0A08-5383-4FD6-94E5-F4A5A55133F1")]
        public struct Offset
        {
            public bool Automatic;
            public OffsetEnum Type;
            public double Distance;

            /// <summary>
            /// Type is always set to EXACT here; set the Type field afterwards to get MINIMUM.
            /// </summary>
            public Offset(bool automatic, double distance)
            {
                Automatic = automatic;
                Type = OffsetEnum.EXACT;
                Distance = distance;
            }

            internal void ToStruct(ref GarlaDor.ModelInternal.dotRebarSpacingOffset_t dotOffset)
            {
                // True is written as 1 and false as 0.
                dotOffset.Automatic = Automatic ? 1 : 0;
                dotOffset.Type = (int)Type;
                dotOffset.Distance = Distance;
            }

            internal void FromStruct(ref GarlaDor.ModelInternal.dotRebarSpacingOffset_t dotOffset)
            {
                // Any positive int reads back as true; zero or a negative value reads as false.
                Automatic = dotOffset.Automatic > 0;
                Type = (OffsetEnum)dotOffset.Type;
                Distance = dotOffset.Distance;
            }
        }

        #endregion

        #region RebarSpacing.ExactSpacing helpers

        /// <summary>
        /// Groups the element type of an exact spacing list with the check that Create runs on such
        /// a list.
        /// </summary>
        [Serializable]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        [Guid("F218CFB9-9D7C-44CD-B495-CD7A23C668D8")]
        public class ExactSpacing
        {
            /// <summary>
            /// Result of CheckElements; Create with an element list accepts only VALID and returns
            /// null for the rest.
            /// </summary>
            public enum Validation : int
            {
                VALID = 0,
                EMPTY = 1,
                ZERO_ELEMENTS = 2,
                NEGATIVE_ELEMENTS = 3,
            }

            /// <summary>
            /// Pairs an integer Number with a Distance; CheckElements treats an element as usable
            /// only when both are positive and Distance is at least 0.0001.
            /// </summary>
            [Serializable]
            [Guid("9F062952-5529-468B-A453-467B85AAA688")]
            public struct Element
            {
                private int number;
                private double distance;

                public Element(int number, double distance)
                {
                    this.number = number;
                    this.distance = distance;
                }

                public int Number
                {
                    get { return number; }
                    set { number = value; }
                }

                public double Distance
                {
                    get { return distance; }
                    set { distance = value; }
                }

                /// <summary>
                /// Takes the interop struct by value and copies both fields into a new Element.
                /// </summary>
                internal static Element FromStruct(GarlaDor.ModelInternal.dotSpacingElement_t dotElement)
                {
                    Element element = new Element();

                    element.Number = dotElement.Number;
                    element.Distance = dotElement.Distance;

                    return element;
                }

                /// <summary>
                /// Builds a fresh interop struct, so nothing from a previous conversion carries
                /// over.
                /// </summary>
                internal GarlaDor.ModelInternal.dotSpacingElement_t ToStruct()
                {
                    GarlaDor.ModelInternal.dotSpacingElement_t dotElement = new GarlaDor.ModelInternal.dotSpacingElement_t();

                    dotElement.Number = Number;
                    dotElement.Distance = Distance;

                    return dotElement;
                }
            }

            /// <summary>
            /// Enumerates elements twice (Any, then foreach), so the sequence must be
            /// re-enumerable, and null throws from Any. Each offending element overwrites the
            /// result, so the last offender decides it. For example, [(-1, 100), (0, 100)] gives
            /// NEGATIVE_ELEMENTS on the first element and ends as ZERO_ELEMENTS on the second. A
            /// distance of 0.00005 counts as zero.
            /// </summary>
            internal static Validation CheckElements(IEnumerable<Element> elements)
            {
                var validation = Validation.VALID;
                if (elements.Any())
                {
                    foreach (var e in elements)
                    {
                        if (e.Number < 0 || e.Distance < 0)
                            validation = Validation.NEGATIVE_ELEMENTS;
                        else if (e.Number == 0 || e.Distance < 0.0001)
                            validation = Validation.ZERO_ELEMENTS;
                    }
                }
                else
                {
                    validation = Validation.EMPTY;
                }

                return validation;
            }
        }

        #endregion

        /// <summary>
        /// Plain struct fields rather than properties, so that StartOffset, StartOffsetType and the
        /// others can assign one member without copying the whole struct out and back.
        /// </summary>
        private Offset startOffset;
        private Offset endOffset;

        #region Constructors

        /// <summary>
        /// Starts with empty Zones and ExactElements lists, non-automatic MINIMUM offsets of 0.0,
        /// type UNDEFINED and both inherit flags off; FromStructs builds on this and overwrites
        /// nearly everything.
        /// </summary>
        public RebarSpacing()
        {
            ExactElements = new List<ExactSpacing.Element>();
            Zones = new List<RebarSpacingZone>();
            startOffset = new Offset
            {
                Automatic = false,
                Type = OffsetEnum.MINIMUM,
                Distance = 0.0
            };
            endOffset = new Offset
            {
                Automatic = false,
                Type = OffsetEnum.MINIMUM,
                Distance = 0.0
            };

            InheritFromPrimary = false;
            InheritOffsetsFromPrimary = false;

            Type = SpacingType.UNDEFINED;
            ExcludeType = ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
        }

        /// <summary>
        /// Used by Create and Clone. It does not create Zones, so Zones stays null for every
        /// spacing made by Create; ToStructs and Clone check for that null.
        /// </summary>
        private RebarSpacing(SpacingType type, Offset startOffset, Offset endOffset)
        {
            this.Type = type;
            this.startOffset = startOffset;
            this.endOffset = endOffset;
            ExactElements = new List<ExactSpacing.Element>();
            ExcludeType = ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Create fills only the value matching this type (NumberOfBars, TargetSpace, ExactSpace or
        /// ExactElements), but ToStructs writes all of them regardless of type.
        /// </summary>
        public SpacingType Type { get; set; }

        public int NumberOfBars { get; set; }

        public double TargetSpace { get; set; }

        public double ExactSpace { get; set; }

        public List<ExactSpacing.Element> ExactElements { get; set; }

        public List<RebarSpacingZone> Zones { get; set; }

        /// <summary>
        /// Reads and writes only the Distance of startOffset; Type and Automatic have their own
        /// properties.
        /// </summary>
        public double StartOffset
        {
            get { return startOffset.Distance; }
            set { startOffset.Distance = value; }
        }

        public double EndOffset
        {
            get { return endOffset.Distance; }
            set { endOffset.Distance = value; }
        }

        public OffsetEnum StartOffsetType
        {
            get { return startOffset.Type; }
            set { startOffset.Type = value; }
        }

        public OffsetEnum EndOffsetType
        {
            get { return endOffset.Type; }
            set { endOffset.Type = value; }
        }

        /// <summary>
        /// If difference between actual position and start/end of bending (marking) is smaller than rebar 
        /// diameter, then actual position will be moved to start/end. If automatic offset movement is rejected then
        /// a warning message is given when creating rebar, and program naturally will try to create the spacing
        /// by this setting. True if this functionality is used.
        /// </summary>
        public bool StartOffsetIsAutomatic {
            get { return startOffset.Automatic; }
            set { startOffset.Automatic = value; }
        }

        /// <summary>
        /// If difference between actual position and start/end of bending (marking) is smaller than rebar 
        /// diameter, then actual position will be moved to start/end. If automatic offset movement is rejected then
        /// a warning message is given when creating rebar, and program naturally will try to create the spacing
        /// by this setting. True if this functionality is used.
        /// </summary>
        public bool EndOffsetIsAutomatic {
            get { return endOffset.Automatic; }
            set { endOffset.Automatic = value; }
        }

        /// <summary>
        /// Used in creation and changing of the spacing. Flag can have one of values of 
        /// EXCLUDE_TYPE_NONE, EXCLUDE_TYPE_FIRST, EXCLUDE_TYPE_LAST, EXCLUDE_TYPE_BOTH.
        /// </summary>
        public ExcludeTypeEnum ExcludeType { get; set; }

        /// <summary>
        /// True if in a reinforcing bar set, the spacing is inherited from this bar. In this case, you could set
        /// spacing explicitly for each rebar in the set without defining any rule, and the program will generate
        /// spaces to fit that.
        /// </summary>
        public bool InheritFromPrimary { get; set; }

        /// <summary>
        /// False if start and end offsets don't necessarily have to be the same.
        /// </summary>
        public bool InheritOffsetsFromPrimary { get; set; }

        #endregion

        #region Creation

        /// <summary>
        /// Builds a NUMBER_BARS spacing; number is stored without any check.
        /// </summary>
        public static RebarSpacing Create(
            Offset startOffset,
            Offset endOffset,
            int number)
        {
            return new RebarSpacing(SpacingType.NUMBER_BARS, startOffset, endOffset)
            {
                NumberOfBars = number
            };
        }

        /// <summary>
        /// Returns null when distance is zero or negative, or when type is neither TARGET nor one
        /// of the four exact-flexible types. For example, Create(NUMBER_BARS, s, e, 200) and
        /// Create(TARGET, s, e, 0) both return null. TARGET stores distance in TargetSpace, and
        /// flexible types store it in ExactSpace.
        /// </summary>
        public static RebarSpacing Create(
            SpacingType type,
            Offset startOffset,
            Offset endOffset,
            double distance)
        {
            RebarSpacing spacing = null;

            if (distance > 0)
            {
                if (type == SpacingType.TARGET)
                {
                    spacing = new RebarSpacing(type, startOffset, endOffset)
                    {
                        TargetSpace = distance
                    };
                }
                else if (IsExactFlexibleType(type))
                {
                    spacing = new RebarSpacing(type, startOffset, endOffset)
                    {
                        ExactSpace = distance
                    };
                }
            }

            return spacing;
        }

        /// <summary>
        /// validation is always assigned. The elements are enumerated again by AddRange after
        /// CheckElements has walked them twice, so a one-shot sequence will not work here.
        /// </summary>
        public static RebarSpacing Create(
            Offset startOffset, Offset endOffset, IEnumerable<ExactSpacing.Element> elements, out ExactSpacing.Validation validation)
        {
            validation = ExactSpacing.CheckElements(elements);
            if (validation == ExactSpacing.Validation.VALID)
            {
                RebarSpacing spacing = new RebarSpacing(SpacingType.EXACT_SPACINGS, startOffset, endOffset);
                spacing.ExactElements.AddRange(elements);

                return spacing;
            }

            return null;
        }

        /// <summary>
        /// True only for the four exact-flexible values, 4 to 7.
        /// </summary>
        public static bool IsExactFlexibleType(SpacingType type)
        {
            return type == SpacingType.EXACT_FLEXIBLE_FIRST ||
                   type == SpacingType.EXACT_FLEXIBLE_LAST ||
                   type == SpacingType.EXACT_FLEXIBLE_FIRST_AND_LAST ||
                   type == SpacingType.EXACT_FLEXIBLE_MIDDLE;
        }
        #endregion

        /// <summary>
        /// The offsets are structs and are copied by value, and the element list gets new copies of
        /// its value-type entries. The Zones list is new, but it holds the same RebarSpacingZone
        /// objects as the source, so editing a zone affects both spacings. Zones stays null in the
        /// clone when it is null in the source.
        /// </summary>
        public RebarSpacing Clone()
        {
            RebarSpacing rSpacing = new RebarSpacing(Type, startOffset, endOffset);
            rSpacing.InheritFromPrimary = InheritFromPrimary;
            rSpacing.InheritOffsetsFromPrimary = InheritOffsetsFromPrimary;
            rSpacing.ExactElements.AddRange(ExactElements);
            rSpacing.ExcludeType = ExcludeType;
            rSpacing.NumberOfBars = NumberOfBars;
            rSpacing.TargetSpace = TargetSpace;
            rSpacing.ExactSpace = ExactSpace;
            if (Zones != null)
            {
                rSpacing.Zones = new List<RebarSpacingZone>(Zones);
            }
            return rSpacing;
        }

        #region Internal functions

        /// <summary>
        /// Returns null for an UNDEFINED type. Zones are read from dotSpacingZoneList at indices
        /// FirstZone up to FirstZone + NumberZones - 1; for example, FirstZone 3 and NumberZones 2
        /// read entries 3 and 4. An index beyond the list throws from the List indexer.
        /// </summary>
        internal static RebarSpacing FromStructs(ref GarlaDor.ModelInternal.dotRebarSpacing_t dotSpacing,
            List<GarlaDor.ModelInternal.dotSpacingZone_t> dotSpacingZoneList,
            List<GarlaDor.ModelInternal.dotSpacingElement_t> dotSpacingElementList)
        {
            if (dotSpacing.SpacingType == (int)SpacingType.UNDEFINED)
                return null;

            RebarSpacing rSpacing = new RebarSpacing();

            // Calls FromStruct on the fields themselves so the default offsets are overwritten in
            // place.
            rSpacing.startOffset.FromStruct(ref dotSpacing.StartOffset);
            rSpacing.endOffset.FromStruct(ref dotSpacing.EndOffset);
            rSpacing.InheritFromPrimary = dotSpacing.InheritFromPrimary > 0;
            rSpacing.InheritOffsetsFromPrimary = dotSpacing.InheritOffsetsFromPrimary > 0;

            rSpacing.Type = (SpacingType)dotSpacing.SpacingType;
            rSpacing.NumberOfBars = dotSpacing.NumberOfBars;
            rSpacing.TargetSpace = dotSpacing.TargetSpace;
            rSpacing.ExactSpace = dotSpacing.ExactSpace;
            rSpacing.ExcludeType = (ExcludeTypeEnum)dotSpacing.ExcludeType;


            // Replaces the empty list from the default constructor so zones are filled only from
            // the struct slice.
            rSpacing.Zones = new List<RebarSpacingZone>();

            for (int i = dotSpacing.FirstZone; i < dotSpacing.FirstZone + dotSpacing.NumberZones; i++)
            {
                RebarSpacingZone spacingZone = new RebarSpacingZone();

                // Copied to a local first, because an element read through the List indexer cannot
                // be passed by ref.
                GarlaDor.ModelInternal.dotSpacingZone_t dotZone = dotSpacingZoneList[i];
                spacingZone.FromStruct(ref dotZone);

                rSpacing.Zones.Add(spacingZone);
            }

            // Elements use their own slice, FirstElement up to FirstElement + NumberElements - 1,
            // in the separate element list.
            for (int i = dotSpacing.FirstElement; i < dotSpacing.FirstElement + dotSpacing.NumberElements; i++)
            {
                rSpacing.ExactElements.Add(ExactSpacing.Element.FromStruct(dotSpacingElementList[i]));
            }

            return rSpacing;
        }

        /// <summary>
        /// Appends rather than clears, so several spacings can share one pair of lists, each
        /// recording where its own entries begin.
        /// </summary>
        internal void ToStructs(ref GarlaDor.ModelInternal.dotRebarSpacing_t dotSpacing,
            List<GarlaDor.ModelInternal.dotSpacingZone_t> dotSpacingZoneList,
            List<GarlaDor.ModelInternal.dotSpacingElement_t> dotSpacingElementList)
        {
            startOffset.ToStruct(ref dotSpacing.StartOffset);
            endOffset.ToStruct(ref dotSpacing.EndOffset);

            dotSpacing.InheritFromPrimary = InheritFromPrimary ? 1 : 0;
            dotSpacing.InheritOffsetsFromPrimary = InheritOffsetsFromPrimary ? 1 : 0;
            // Must be taken before anything is appended. If the zone list already holds 5 entries
            // and this spacing has 2 zones, FirstZone is 5 and its zones land at 5 and 6.
            dotSpacing.FirstZone = dotSpacingZoneList.Count;
            dotSpacing.FirstElement = dotSpacingElementList.Count;


            dotSpacing.SpacingType = (int)Type;
            dotSpacing.NumberOfBars = NumberOfBars;
            dotSpacing.TargetSpace = TargetSpace;
            dotSpacing.ExactSpace = ExactSpace;
            dotSpacing.ExcludeType = (int)ExcludeType;

            // A null Zones list is written as a count of 0, with FirstZone still set to the
            // current list length.
            if (Zones != null)
            {
                dotSpacing.NumberZones = Zones.Count;
                foreach (RebarSpacingZone spacingZone in Zones)
                {
                    GarlaDor.ModelInternal.dotSpacingZone_t dotSpacingZone = new GarlaDor.ModelInternal.dotSpacingZone_t();
                    spacingZone.ToStruct(ref dotSpacingZone);

                    dotSpacingZoneList.Add(dotSpacingZone);
                }
            }
            else
            {
                dotSpacing.NumberZones = 0;
            }

            if (ExactElements != null)
            {
                dotSpacing.NumberElements = ExactElements.Count;

                foreach (ExactSpacing.Element e in ExactElements)
                {
                    dotSpacingElementList.Add(e.ToStruct());
                }
            }
            else
            {
                dotSpacing.NumberElements = 0;
            }
        }
        #endregion
    }
}
