/*
 * Holds the settings that every bolt group shape shares and copies them to and from the host's
 * dotBoltGroup_t record. Subclasses fix Shape and add InsertSplitBolt. ToStruct fills the record
 * before a call to the host. FromStruct copies a returned record back and looks up the bolted
 * parts again by their stored identifiers through a new Model. The extra parts are kept in a list
 * capped at MAX_NR_OF_BOLT_DIST, so they fit the fixed-size array that ToStruct writes.
 */
using System;
using System.Collections;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Base of the bolt groups (array, circle, XY list): the parts bolted together, the bolt and
    /// hole properties and the positions of the bolts.
    /// </summary>
    [Serializable]
    public abstract class BoltGroup : ModelObject
    {
        /// <summary>Most bolt distances (or points) one group can hold.</summary>
        internal const int MAX_NR_OF_BOLT_DIST = 99;

        /// <summary>Number of hole attribute slots sent to the host.</summary>
        private const int HOLE_ATTRIBUTE_COUNT = 5;

        /// <summary>Shape of the group.</summary>
        public enum BoltShapeEnum { SHAPE_ARRAY, SHAPE_CIRCLE, SHAPE_XYLIST }
        /// <summary>Where the bolts are fastened.</summary>
        public enum BoltTypeEnum { BOLT_TYPE_SITE, BOLT_TYPE_WORKSHOP }
        /// <summary>Whether the thread may be inside the bolted parts.</summary>
        public enum BoltThreadInMaterialEnum { THREAD_IN_MATERIAL_NO, THREAD_IN_MATERIAL_YES }
        /// <summary>Kind of the holes.</summary>
        public enum BoltHoleTypeEnum { HOLE_TYPE_OVERSIZED, HOLE_TYPE_SLOTTED }

        /// <summary>Shape of the group, fixed by the subclass.</summary>
        public BoltShapeEnum Shape { get; protected set; }
        /// <summary>Part the bolts are fastened to (the main part).</summary>
        public Part PartToBoltTo { get; set; }
        /// <summary>Part that is bolted (the secondary part).</summary>
        public Part PartToBeBolted { get; set; }
        /// <summary>First point of the group's reference line.</summary>
        public Point FirstPosition { get; set; }
        /// <summary>Second point of the group's reference line.</summary>
        public Point SecondPosition { get; set; }
        /// <summary>Position of the group relative to its reference line.</summary>
        public Position Position { get; set; }
        public Offset StartPointOffset { get; set; }
        public Offset EndPointOffset { get; set; }
        public double BoltSize { get; set; }
        public string BoltStandard { get; set; }
        public BoltTypeEnum BoltType { get; set; }
        public BoltThreadInMaterialEnum ThreadInMaterial { get; set; }
        public double Length { get; set; }
        public double CutLength { get; set; }
        public double ExtraLength { get; set; }
        public double Tolerance { get; set; }
        /// <summary>
        /// PlainHoleType is a plain int rather than an enum and goes to the host unchanged.
        /// </summary>
        public int PlainHoleType { get; set; }
        public double BlindHoleDepth { get; set; }
        /// <summary>
        /// HoleType, SlottedHoleX and SlottedHoleY are one set of values for all holes. ToStruct
        /// copies them into every hole attribute slot, and FromStruct reads only slot 0.
        /// </summary>
        public BoltHoleTypeEnum HoleType { get; set; }
        public double SlottedHoleX { get; set; }
        public double SlottedHoleY { get; set; }
        public bool Washer1 { get; set; }
        public bool Washer2 { get; set; }
        public bool Washer3 { get; set; }
        public bool Nut1 { get; set; }
        public bool Nut2 { get; set; }
        public bool Bolt { get; set; }
        /// <summary>
        /// Like the washer, nut and bolt flags, each hole flag is sent as 0 or 1, and any non-zero
        /// value reads back as true.
        /// </summary>
        public bool Hole1 { get; set; }
        public bool Hole2 { get; set; }
        public bool Hole3 { get; set; }
        public bool Hole4 { get; set; }
        public bool Hole5 { get; set; }
        public bool ConnectAssemblies { get; set; }

        /// <summary>Positions (points) of the bolts, as read by Select.</summary>
        public ArrayList BoltPositions { get; private set; }

        /// <summary>
        /// Holds Part objects in insertion order. GetOtherPartsToBolt returns this same list rather
        /// than a copy, and FromStruct replaces it with a new list, so a list fetched before a
        /// read-back no longer belongs to the group.
        /// </summary>
        private ArrayList otherPartsToBolt = new ArrayList();

        /// <summary>
        /// Position, the offsets and the two points start non-null because ToStruct and FromStruct
        /// call into them without null checks. Bolt, Washer3 and Nut1 start true, and the other
        /// flags start false.
        /// </summary>
        protected BoltGroup()
        {
            Position = new Position();
            StartPointOffset = new Offset();
            EndPointOffset = new Offset();
            FirstPosition = new Point();
            SecondPosition = new Point();
            BoltStandard = string.Empty;
            BoltPositions = new ArrayList();
            Bolt = true;
            Washer3 = true;
            Nut1 = true;
        }

        /// <summary>Adds a further part to bolt, besides the two main ones.</summary>
        public bool AddOtherPartToBolt(Part part)
        {
            // A null part returns false. So does a part added when 99 are already stored: the
            // 100th is refused, which keeps the count within the 99-slot array that ToStruct
            // sends.
            if (part == null || otherPartsToBolt.Count >= MAX_NR_OF_BOLT_DIST)
            {
                return false;
            }
            otherPartsToBolt.Add(part);
            return true;
        }

        /// <summary>The further parts bolted, besides the two main ones.</summary>
        public ArrayList GetOtherPartsToBolt()
        {
            return otherPartsToBolt;
        }

        /// <summary>Inserts the group as bolts split into separate objects.</summary>
        internal abstract bool InsertSplitBolt();

        /// <summary>
        /// True when the group can be sent to the model: both parts known and a bolt standard
        /// given.
        /// </summary>
        internal bool BoltGroupParametersCheck()
        {
            // The identifier is checked for validity only on PartToBoltTo. PartToBeBolted is
            // checked only for null, and an empty or null BoltStandard fails.
            return PartToBoltTo != null && PartToBeBolted != null && PartToBoltTo.Identifier.IsValid()
                && !string.IsNullOrEmpty(BoltStandard);
        }

        internal virtual void ToStruct(ref dotBoltGroup_t b)
        {
            // The shared model-object fields go in first; the bolt-specific fields follow.
            base.ToStruct(ref b.ModelObject);
            b.BoltSize = BoltSize;
            b.aBoltStandard = BoltStandard;
            b.BoltType = (int)BoltType;
            b.ThreadInMaterial = (int)ThreadInMaterial;
            b.Length = Length;
            b.CutLength = CutLength;
            b.ExtraLength = ExtraLength;
            // Shape is sent here but not read back in FromStruct, so it keeps the value the
            // subclass set.
            b.Shape = (int)Shape;
            b.Tolerance = Tolerance;
            b.PlainHoleType = PlainHoleType;
            b.BlindHoleDepth = BlindHoleDepth;
            Position.ToStruct(ref b.Position);
            // The attribute array is created fresh on each call, with five slots that all get the
            // same hole type and slot sizes.
            b.aBoltHolesAttributes = new dotBoltHoleAttributes_t[HOLE_ATTRIBUTE_COUNT];
            for (int i = 0; i < HOLE_ATTRIBUTE_COUNT; i++)
            {
                b.aBoltHolesAttributes[i].HoleType = (int)HoleType;
                b.aBoltHolesAttributes[i].LongHoleX = SlottedHoleX;
                b.aBoltHolesAttributes[i].LongHoleY = SlottedHoleY;
            }
            StartPointOffset.ToStruct(ref b.StartPointOffset);
            EndPointOffset.ToStruct(ref b.EndPointOffset);
            b.Washer1 = Convert.ToInt32(Washer1);
            b.Washer2 = Convert.ToInt32(Washer2);
            b.Washer3 = Convert.ToInt32(Washer3);
            b.Nut1 = Convert.ToInt32(Nut1);
            b.Nut2 = Convert.ToInt32(Nut2);
            b.Bolt = Convert.ToInt32(Bolt);
            b.Hole1 = Convert.ToInt32(Hole1);
            b.Hole2 = Convert.ToInt32(Hole2);
            b.Hole3 = Convert.ToInt32(Hole3);
            b.Hole4 = Convert.ToInt32(Hole4);
            b.Hole5 = Convert.ToInt32(Hole5);
            // When a part is null, its identifier field keeps the struct's default value.
            if (PartToBoltTo != null)
            {
                b.PartToBoltToId = new GarlaDor.Internal.dotIdentifier_t(PartToBoltTo.Identifier);
            }
            if (PartToBeBolted != null)
            {
                b.PartToBeBoltedId = new GarlaDor.Internal.dotIdentifier_t(PartToBeBolted.Identifier);
            }
            // The array is always 99 long, and nOtherPartsToBolt tells the host how many slots are
            // used. With three extra parts, slots 0 to 2 hold their IDs and the remaining slots
            // stay 0.
            b.aOtherPartsToBolt = new uint[MAX_NR_OF_BOLT_DIST];
            b.nOtherPartsToBolt = otherPartsToBolt.Count;
            for (int i = 0; i < otherPartsToBolt.Count; i++)
            {
                b.aOtherPartsToBolt[i] = (uint)((Part)otherPartsToBolt[i]).Identifier.ID;
            }
            b.FirstPosition.ToStruct(FirstPosition);
            b.SecondPosition.ToStruct(SecondPosition);
            b.ConnectAssemblies = Convert.ToInt32(ConnectAssemblies);
        }

        /// <summary>
        /// boltPositions is taken by ref but only read here; it becomes BoltPositions.
        /// </summary>
        internal void FromStruct(ref dotBoltGroup_t b, ref ArrayList boltPositions)
        {
            base.FromStruct(ref b.ModelObject);
            BoltSize = b.BoltSize;
            BoltStandard = b.aBoltStandard;
            BoltType = (BoltTypeEnum)b.BoltType;
            ThreadInMaterial = (BoltThreadInMaterialEnum)b.ThreadInMaterial;
            Length = b.Length;
            CutLength = b.CutLength;
            ExtraLength = b.ExtraLength;
            Tolerance = b.Tolerance;
            PlainHoleType = b.PlainHoleType;
            BlindHoleDepth = b.BlindHoleDepth;
            Position.FromStruct(ref b.Position);
            // A record without hole attributes leaves HoleType and the slot sizes as they were.
            if (b.aBoltHolesAttributes != null && b.aBoltHolesAttributes.Length > 0)
            {
                HoleType = (BoltHoleTypeEnum)b.aBoltHolesAttributes[0].HoleType;
                SlottedHoleX = b.aBoltHolesAttributes[0].LongHoleX;
                SlottedHoleY = b.aBoltHolesAttributes[0].LongHoleY;
            }
            StartPointOffset.FromStruct(ref b.StartPointOffset);
            EndPointOffset.FromStruct(ref b.EndPointOffset);
            Washer1 = b.Washer1 != 0;
            Washer2 = b.Washer2 != 0;
            Washer3 = b.Washer3 != 0;
            Nut1 = b.Nut1 != 0;
            Nut2 = b.Nut2 != 0;
            Bolt = b.Bolt != 0;
            Hole1 = b.Hole1 != 0;
            Hole2 = b.Hole2 != 0;
            Hole3 = b.Hole3 != 0;
            Hole4 = b.Hole4 != 0;
            Hole5 = b.Hole5 != 0;
            // Parts are looked up again by the returned identifiers. An identifier that selects
            // nothing, or selects an object that is not a Part, gives null through the as cast.
            Model model = new Model();
            PartToBoltTo = model.SelectModelObject(b.PartToBoltToId.FromStruct()) as Part;
            PartToBeBolted = model.SelectModelObject(b.PartToBeBoltedId.FromStruct()) as Part;
            // The list is rebuilt rather than cleared, and its null entries are kept, so its count
            // always equals nOtherPartsToBolt.
            otherPartsToBolt = new ArrayList();
            for (int i = 0; i < b.nOtherPartsToBolt; i++)
            {
                // The IDs were sent as uint and are cast back to int to build each Identifier.
                otherPartsToBolt.Add(model.SelectModelObject(new Identifier((int)b.aOtherPartsToBolt[i])) as Part);
            }
            b.FirstPosition.FromStruct(FirstPosition);
            b.SecondPosition.FromStruct(SecondPosition);
            ConnectAssemblies = b.ConnectAssemblies != 0;
            // A null list becomes an empty one, so BoltPositions is not null after a read-back.
            BoltPositions = boltPositions ?? new ArrayList();
        }
    }
}
