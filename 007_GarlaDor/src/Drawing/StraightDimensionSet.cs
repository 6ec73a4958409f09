/*
 * Drawing object for a straight dimension set, with its nested attributes class. Select, modify,
 * delete and InternalInsert all go through QueryOperation, which copies the object into a
 * dotGrStraightDimensionSet_t, stages the points and DimensionSetBuffer in ListExporter, calls the
 * host handler and, on success, reads back the fields and the points. The public Insert throws, so
 * inserts have to use InternalInsert. The attributes class fills itself from a named attribute
 * file through its own host handler and compares instances with Comparer.CompareObjects.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.DrawingInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// A set of straight dimensions along one dimension line.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class StraightDimensionSet : DimensionSetBase
    {
        /// <summary>
        /// Starts as an empty list, so DimensionPoints is never null for sets built without points.
        /// A successful query replaces it with the list read back from the host.
        /// </summary>
        private PointList _DimensionPoints = new PointList();

        /// <summary>
        /// With SkipLoadingAttributes false, the constructor loads the "standard" attribute file
        /// from the host.
        /// </summary>
        internal StraightDimensionSet() { Initialize(false); }

        internal StraightDimensionSet(bool SkipLoadingAttributes) { Initialize(SkipLoadingAttributes); }

        /// <summary>
        /// Only the three identifiers are set here, and the attribute file is not loaded.
        /// </summary>
        internal StraightDimensionSet(Identifier Id, Identifier ViewIdentifier, Identifier DrawingIdentifier)
        {
            Initialize(true);
            Identifier = Id;
            this.ViewIdentifier = ViewIdentifier;
            this.DrawingIdentifier = DrawingIdentifier;
        }

        /// <summary>
        /// Same as the longer constructor, with both tag line offsets at zero.
        /// </summary>
        internal StraightDimensionSet(ViewBase View, PointList DimensionPoints, Vector UpDirection, double Distance, StraightDimensionSetAttributes Attributes)
            : this(View, DimensionPoints, UpDirection, Distance, 0.0, 0.0, Attributes)
        {
        }

        internal StraightDimensionSet(ViewBase View, PointList DimensionPoints, Vector UpDirection, double Distance, double LeftTagLineOffset, double RightTagLineOffset, StraightDimensionSetAttributes Attributes)
        {
            // Passing true skips loading the standard file, because the caller's attributes
            // replace the ones Initialize creates.
            Initialize(true);
            SetView(View);
            _DimensionPoints = DimensionPoints;
            this.UpDirection = UpDirection;
            this.Distance = Distance;
            this.LeftTagLineOffset = LeftTagLineOffset;
            this.RightTagLineOffset = RightTagLineOffset;
            this.Attributes = Attributes;
        }

        private void Initialize(bool SkipLoadingAttributes)
        {
            Type = ObjectTypes.STRAIGHT_DIMENSION_SET;
            // Attributes made here have no model object.
            Attributes = new StraightDimensionSetAttributes(null, SkipLoadingAttributes);
        }

        /// <summary>Gets the points of the set.</summary>
        public PointList DimensionPoints { get { return _DimensionPoints; } }

        /// <summary>Gets the up direction of the dimension line.</summary>
        public Vector UpDirection { get; internal set; } = new Vector();

        /// <summary>Gets or sets the distance of the dimension line from the points.</summary>
        public double Distance { get; set; }

        /// <summary>Gets or sets the offset of the left tag line.</summary>
        public double LeftTagLineOffset { get; set; }

        /// <summary>Gets or sets the offset of the right tag line.</summary>
        public double RightTagLineOffset { get; set; }

        /// <summary>Gets or sets the attributes.</summary>
        public new StraightDimensionSetAttributes Attributes
        {
            // The value lives in the base field _Attributes. The getter casts it, so the field has
            // to hold a StraightDimensionSetAttributes, as Initialize and this setter put there.
            get { return (StraightDimensionSetAttributes)_Attributes; }
            set { _Attributes = value; }
        }

        /// <summary>Sets are inserted through StraightDimensionSetHandler.</summary>
        public override bool Insert() { throw new InvalidOperationException(); }

        /// <summary>
        /// The only path in this class that sends QUERY_INSERT to the host.
        /// </summary>
        internal bool InternalInsert() { return QueryOperation(QueryTypeEnum.QUERY_INSERT); }

        /// <summary>Selects the set.</summary>
        public override bool Select() { return QueryOperation(QueryTypeEnum.QUERY_SELECT); }

        /// <summary>Modifies the set.</summary>
        public override bool Modify() { return QueryOperation(QueryTypeEnum.QUERY_UPDATE); }

        /// <summary>Deletes the set.</summary>
        public override bool Delete() { return QueryOperation(QueryTypeEnum.QUERY_DELETE); }

        /// <summary>
        /// The points and the sets to join travel through ListExporter, as for the curved sets.
        /// </summary>
        protected override bool QueryOperation(QueryTypeEnum OperationType)
        {
            bool ReturnValue = false;
            dotGrStraightDimensionSet_t t = new dotGrStraightDimensionSet_t();
            t.ToStruct(this);
            // The drawing, view and object IDs are checked for the operation first. When
            // CheckMinimalExportValues returns false, nothing is exported, the handler is not
            // called, and the method returns false.
            if (Exceptions.CheckMinimalExportValues(OperationType, t.DimensionSetBase.DrawingObject.DatabaseObject.DrawingIdentifier.ID,
                t.DimensionSetBase.DrawingObject.DatabaseObject.ViewIdentifier.ID, t.DimensionSetBase.DrawingObject.DatabaseObject.Identifier.ID, true))
            {
                // The points and then the buffer of sets to join are staged in ListExporter before
                // the handler call.
                ListExporter.ExportPointList(_DimensionPoints);
                ListExporter.ExportIntList(DimensionSetBuffer);
                t.DimensionSetBase.DrawingObject.DatabaseObject.QueryType = OperationType;
                if (DelegateProxy.Delegate.ExportStraightDimensionSetHandler(ref t) != 0)
                {
                    t.FromStruct(this);
                    // After success the point list is imported back and replaces the list the
                    // object held.
                    _DimensionPoints = ListExporter.ImportPointListAsPointList();
                    ReturnValue = true;
                }
            }
            // False either when the minimal values check fails or when the handler returns 0.
            return ReturnValue;
        }

        /// <summary>Compares the sets.</summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            StraightDimensionSet other = ObjectToCompare as StraightDimensionSet;
            // Points, Distance and Attributes are compared, with Distance through
            // Comparer.AreEqual. UpDirection and the tag line offsets are not compared, so sets
            // that differ only in those count as equal.
            return other != null && DimensionPoints.IsEqual(other.DimensionPoints)
                && GarlaDor.DrawingInternal.Tools.Comparer.AreEqual(Distance, other.Distance)
                && Attributes.IsEqual(other.Attributes);
        }

        /// <summary>
        /// The attributes of a straight dimension set.
        /// </summary>
        [Serializable]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public sealed class StraightDimensionSetAttributes : DimensionSetBaseAttributes
        {
            internal ContainerElement MiddleLowerTag = new ContainerElement();
            internal ContainerElement DimensionValuePrefix = new ContainerElement();
            internal ContainerElement DimensionValuePostfix = new ContainerElement();
            internal ContainerElement LeftUpperTag = new ContainerElement();
            internal ContainerElement LeftMiddleTag = new ContainerElement();
            internal ContainerElement LeftLowerTag = new ContainerElement();
            internal ContainerElement RightUpperTag = new ContainerElement();
            internal ContainerElement RightMiddleTag = new ContainerElement();
            internal ContainerElement RightLowerTag = new ContainerElement();

            /// <summary>The part whose dimensioning attributes are used; null for none.</summary>
            internal ModelObject ModelObject { get; }

            /// <summary>Loads the standard attributes.</summary>
            public StraightDimensionSetAttributes(ModelObject modelObject) : this(modelObject, "standard") { }

            /// <summary>
            /// The base class receives "standard" in either case, but the file is loaded only when
            /// SkipLoadingAttributes is false. ModelObject is set before that load.
            /// </summary>
            internal StraightDimensionSetAttributes(ModelObject modelObject, bool SkipLoadingAttributes)
                : base("standard", true)
            {
                ModelObject = modelObject;
                if (!SkipLoadingAttributes)
                {
                    LoadAttributes("standard");
                }
            }

            /// <summary>Loads the attributes from the given file.</summary>
            public StraightDimensionSetAttributes(ModelObject modelObject, string AttributesFile)
                : base(AttributesFile, true)
            {
                ModelObject = modelObject;
                // ModelObject is set before LoadAttributes runs, and the file named here is loaded
                // every time.
                LoadAttributes(AttributesFile);
            }

            /// <summary>Loads the attributes from the given file into this instance.</summary>
            public override bool LoadAttributes(string AttributeFile)
            {
                dotGrStraightDimensionSetAttributes_t t = new dotGrStraightDimensionSetAttributes_t();
                // AttributeFilename is set before ToStruct, so the struct sent to the host names
                // the file to load.
                AttributeFilename = AttributeFile;
                t.ToStruct(this);
                // If the handler returns 0, the values stay as they were but AttributeFilename
                // keeps the new name, and the method returns false.
                if (DelegateProxy.Delegate.ExportStraightDimensionSetAttributesHandler(ref t) != 0)
                {
                    t.FromStruct(this);
                    return true;
                }
                return false;
            }

            /// <summary>Compares all the attributes for equivalence.</summary>
            public override bool IsEqual(object ObjectToCompare)
            {
                // Only another StraightDimensionSetAttributes can be equal; the values are
                // compared by Comparer.CompareObjects, using this instance's type.
                return ObjectToCompare is StraightDimensionSetAttributes other
                    && GarlaDor.DrawingInternal.Tools.Comparer.CompareObjects(GetType(), this, other);
            }
        }
    }
}
