/*
 * Builds the component-family model objects and collects what each one sends to the host.
 * Component takes its inputs from a ComponentInput, which wraps each added point, pair of points,
 * polygon or object in a ComponentInputObject tagged with an input type, in the order added.
 * Connection, Detail, Seam and CustomPart instead keep their primary object, points or position in
 * fields, and their ToStruct overrides write these into the shared dotBaseComponent_t after the
 * base fields. Insert, Select and Modify pass each class's own ModelObjectEnum value to the
 * inherited CreateComponent, SelectComponent and ModifyComponent helpers. Inputs must be set
 * before Insert.
 */
using System;
using System.Collections;

namespace GarlaDor.Model
{
    /// <summary>
    /// A component created from input objects and points.
    /// </summary>
    [Serializable]
    public sealed class Component : BaseComponent
    {
        /// <summary>
        /// Holds the inputs copied in by SetComponentInput. Insert passes this list, but Modify
        /// does not pass it.
        /// </summary>
        private readonly ArrayList inputs = new ArrayList();

        /// <summary>Sets the inputs the component is created from.</summary>
        public bool SetComponentInput(ComponentInput Input)
        {
            // The list is cleared first, so each call replaces the inputs rather than adding to
            // them. AddRange copies the list but not the input objects: later additions to the
            // ComponentInput do not reach this component, while the ComponentInputObject instances
            // themselves are shared. A null Input throws NullReferenceException at Input.Inputs.
            inputs.Clear();
            inputs.AddRange(Input.Inputs);
            return true;
        }

        public override bool Insert() { return CreateComponent(inputs, ModelObjectEnum.COMPONENT); }
        public override bool Select() { return SelectComponent(); }
        public override bool Modify() { return ModifyComponent(ModelObjectEnum.COMPONENT); }
    }

    /// <summary>
    /// Inputs of a component, given in the order the component reads them.
    /// </summary>
    [Serializable]
    public sealed class ComponentInput
    {
        /// <summary>
        /// Each Add call appends exactly one ComponentInputObject, so a polygon or a list of
        /// objects counts as one input, not one per point or object. For example,
        /// AddOneInputPosition followed by AddInputPolygon with four points leaves Count at 2.
        /// </summary>
        internal readonly ArrayList Inputs = new ArrayList();

        /// <summary>
        /// Every Add method returns true whatever it is given.
        /// </summary>
        public bool AddOneInputPosition(GarlaDor.Geometry3d.Point P)
        {
            ComponentInputObject input = new ComponentInputObject(InputItem.InputTypeEnum.INPUT_1_POINT);
            input.AddInputPoint(P);
            Inputs.Add(input);
            return true;
        }

        public bool AddTwoInputPositions(GarlaDor.Geometry3d.Point P1, GarlaDor.Geometry3d.Point P2)
        {
            ComponentInputObject input = new ComponentInputObject(InputItem.InputTypeEnum.INPUT_2_POINTS);
            input.AddInputPoint(P1);
            input.AddInputPoint(P2);
            Inputs.Add(input);
            return true;
        }

        /// <summary>
        /// The polygon's whole point list goes into the single INPUT_POLYGON input.
        /// </summary>
        public bool AddInputPolygon(Polygon P)
        {
            ComponentInputObject input = new ComponentInputObject(InputItem.InputTypeEnum.INPUT_POLYGON);
            input.AddInputPoints(P.Points);
            Inputs.Add(input);
            return true;
        }

        public bool AddInputObject(ModelObject M)
        {
            ComponentInputObject input = new ComponentInputObject(InputItem.InputTypeEnum.INPUT_1_OBJECT);
            input.AddInputObject(M);
            Inputs.Add(input);
            return true;
        }

        /// <summary>
        /// The whole list becomes one INPUT_N_OBJECTS input.
        /// </summary>
        public bool AddInputObjects(ArrayList Objects)
        {
            ComponentInputObject input = new ComponentInputObject(InputItem.InputTypeEnum.INPUT_N_OBJECTS);
            input.AddInputObjects(Objects);
            Inputs.Add(input);
            return true;
        }
    }

    /// <summary>
    /// A connection between a primary part and secondary parts.
    /// </summary>
    [Serializable]
    public sealed class Connection : BaseComponent
    {
        /// <summary>
        /// The property accepts null. ToStruct then leaves PrimaryObjectId as base.ToStruct set it.
        /// </summary>
        public ModelObject PrimaryObject { get; set; }
        private readonly ArrayList secondaryObjects = new ArrayList();

        /// <summary>
        /// Each setter returns whether its argument was non-null.
        /// </summary>
        public bool SetPrimaryObject(ModelObject M) { PrimaryObject = M; return M != null; }
        /// <summary>
        /// Any earlier secondary objects are replaced by this one.
        /// </summary>
        public bool SetSecondaryObject(ModelObject M) { secondaryObjects.Clear(); secondaryObjects.Add(M); return M != null; }
        public bool SetSecondaryObjects(ArrayList M) { secondaryObjects.Clear(); secondaryObjects.AddRange(M); return true; }

        /// <summary>
        /// The input list is empty. The primary and secondary objects are not in it; ToStruct below
        /// is where they go into the struct.
        /// </summary>
        public override bool Insert() { return CreateComponent(new ArrayList(), ModelObjectEnum.CONNECTION); }
        public override bool Select() { return SelectComponent(); }
        public override bool Modify() { return ModifyComponent(ModelObjectEnum.CONNECTION); }

        internal override void ToStruct(ref GarlaDor.ModelInternal.dotBaseComponent_t c)
        {
            base.ToStruct(ref c);
            if (PrimaryObject != null) c.PrimaryObjectId = PrimaryObject.Identifier.ID;
            // The count is clamped to the slots in aSecondaryObjectIds, so extra secondaries are
            // left out. With 12 secondaries and 10 slots, for example, ids 0 to 9 are written and
            // the count is 10.
            c.nSecondaryObjectIds = Math.Min(secondaryObjects.Count, c.aSecondaryObjectIds.Length);
            for (int i = 0; i < c.nSecondaryObjectIds; i++)
            {
                // Each entry must be a ModelObject; otherwise the cast throws
                // InvalidCastException.
                c.aSecondaryObjectIds[i] = ((ModelObject)secondaryObjects[i]).Identifier.ID;
            }
        }
    }

    /// <summary>
    /// A detail on one part at one point.
    /// </summary>
    [Serializable]
    public sealed class Detail : BaseComponent
    {
        public ModelObject PrimaryObject { get; set; }
        public GarlaDor.Geometry3d.Point ReferencePoint { get; set; }

        public bool SetPrimaryObject(ModelObject M) { PrimaryObject = M; return M != null; }
        public bool SetReferencePoint(GarlaDor.Geometry3d.Point P) { ReferencePoint = P; return P != null; }

        public override bool Insert() { return CreateComponent(new ArrayList(), ModelObjectEnum.DETAIL); }
        public override bool Select() { return SelectComponent(); }
        public override bool Modify() { return ModifyComponent(ModelObjectEnum.DETAIL); }

        internal override void ToStruct(ref GarlaDor.ModelInternal.dotBaseComponent_t c)
        {
            base.ToStruct(ref c);
            if (PrimaryObject != null) c.PrimaryObjectId = PrimaryObject.Identifier.ID;
            // Without a reference point, nPositions and the coordinate arrays keep what
            // base.ToStruct wrote. With one, it goes into slot 0 as the only position.
            if (ReferencePoint != null)
            {
                c.nPositions = 1;
                c.aX[0] = ReferencePoint.X;
                c.aY[0] = ReferencePoint.Y;
                c.aZ[0] = ReferencePoint.Z;
            }
        }
    }

    /// <summary>
    /// A seam along a line on a part.
    /// </summary>
    [Serializable]
    public sealed class Seam : BaseComponent
    {
        public ModelObject PrimaryObject { get; set; }
        private readonly ArrayList positions = new ArrayList();

        public bool SetPrimaryObject(ModelObject M) { PrimaryObject = M; return M != null; }
        /// <summary>
        /// This always stores exactly two positions, start then end, replacing any earlier ones.
        /// </summary>
        public bool SetInputPositions(GarlaDor.Geometry3d.Point StartPoint, GarlaDor.Geometry3d.Point EndPoint)
        {
            positions.Clear();
            positions.Add(StartPoint);
            positions.Add(EndPoint);
            return true;
        }

        public override bool Insert() { return CreateComponent(new ArrayList(), ModelObjectEnum.SEAM); }
        public override bool Select() { return SelectComponent(); }
        public override bool Modify() { return ModifyComponent(ModelObjectEnum.SEAM); }

        internal override void ToStruct(ref GarlaDor.ModelInternal.dotBaseComponent_t c)
        {
            base.ToStruct(ref c);
            if (PrimaryObject != null) c.PrimaryObjectId = PrimaryObject.Identifier.ID;
            // The count is 0 until SetInputPositions has been called, and 2 after that.
            c.nPositions = positions.Count;
            for (int i = 0; i < positions.Count; i++)
            {
                GarlaDor.Geometry3d.Point p = (GarlaDor.Geometry3d.Point)positions[i];
                c.aX[i] = p.X;
                c.aY[i] = p.Y;
                c.aZ[i] = p.Z;
            }
        }
    }

    /// <summary>
    /// A part made by a component between two points.
    /// </summary>
    [Serializable]
    public sealed class CustomPart : BaseComponent
    {
        public Position Position { get; set; }
        private GarlaDor.Geometry3d.Point startPoint;
        private GarlaDor.Geometry3d.Point endPoint;

        public CustomPart()
        {
            // Position is created here so that ToStruct and FromStruct can use it without a null
            // check. Assigning null to it makes both of them throw.
            Position = new Position();
        }

        /// <summary>
        /// The points are only stored here; Insert uses them when it builds the input.
        /// </summary>
        public bool SetInputPositions(GarlaDor.Geometry3d.Point StartPoint, GarlaDor.Geometry3d.Point EndPoint)
        {
            startPoint = StartPoint;
            endPoint = EndPoint;
            return true;
        }

        public override bool Insert()
        {
            // Every Insert builds a fresh two-point input from the stored start and end points.
            ComponentInput input = new ComponentInput();
            input.AddTwoInputPositions(startPoint, endPoint);
            return CreateComponent(input.Inputs, ModelObjectEnum.CUSTOM_PART);
        }

        public override bool Select() { return SelectComponent(); }
        /// <summary>
        /// Modify does not pass the start and end points again.
        /// </summary>
        public override bool Modify() { return ModifyComponent(ModelObjectEnum.CUSTOM_PART); }

        internal override void ToStruct(ref GarlaDor.ModelInternal.dotBaseComponent_t c)
        {
            base.ToStruct(ref c);
            // The position goes into its own CustomPartPosition member, after the base fields.
            Position.ToStruct(ref c.CustomPartPosition);
        }

        internal override void FromStruct(ref GarlaDor.ModelInternal.dotBaseComponent_t c)
        {
            base.FromStruct(ref c);
            // The position is read back into the existing Position object.
            Position.FromStruct(ref c.CustomPartPosition);
        }
    }
}
