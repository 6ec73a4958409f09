/*
 * Collects small shared model types: a visitor interface over three geometry node kinds, internal
 * error message strings, an enum of external draw operations, commit message prefix constants and
 * a serializable history record. Nothing here holds state or calls code.
 */
using System;
using System.Runtime.Serialization.Formatters;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using GarlaDor.Geometry3d;
using GarlaDor.Datatype;

namespace GarlaDor.Model
{
    // Assembly interfaces
    public interface IGeometryNodeVisitor
    {
        /// <summary>
        /// The three overloads are chosen at compile time by the static type of the argument, so an
        /// implementer must supply a handler for each of the three node kinds.
        /// </summary>
        void Visit(PolygonNode node);
        void Visit(CylindricalSurfaceNode node);
        /// <summary>
        /// SpiralNode is written with its full namespace because it is declared in
        /// GarlaDor.ModelInternal rather than in this namespace.
        /// </summary>
        void Visit(GarlaDor.ModelInternal.SpiralNode node);
    }

    // Classes from assembly
    [Serializable]
    internal static class Messages
    {
        /// <summary>
        /// These are const fields, so the compiler copies each string into every place in the
        /// assembly that uses it. Changing a value takes effect only in code that is recompiled.
        /// </summary>
        internal const String InvalidIdentifier = "Identifier not valid";
        internal const String RequiredInfoMissing = "Required information missing";
        internal const String ArrayOverflow = "Array too long for this type";
        internal const String NullInput = "Input cannot be null";
        internal const String BoltIndexOutOfRange = "Index for bolt distance is out of range";
        internal const String ObjectNotSelected = "Object cannot be selected";
        internal const String RemotingError = ".NET remoting channel error";
        internal const String RebarMeshDistances = "Distances must be double values";
        internal const String RebarGroupPolygonPoints = "Rebar Group Polygons have different number of points";
        internal const String OperationNotSupportedForCurvedReinforcement = "This operation is not supported for Curved Reinforcements";
        internal const String PartPointsAreSame = "Input Points must be different";
        internal const String TooManyParts = "Too many parts";
        internal const String UnsupportedObjectTypesOrInvalidIdentifiers = "Unsupported object types or invalid identifiers";
        internal const String UnsupportedBentPlateCreationInput = "Unsupported bent plate creation input";
        internal const String UnsupportedNumberOfCornerPointsInFace = "The selected face has a number of corner points other than four. The selected side faces must have 4 vertices.";
        /// <summary>
        /// This text ends with a colon and a space, so it reads as a prefix for a list of the
        /// rejected IDs rather than as a complete message.
        /// </summary>
        internal const String InvalidObjectIdParameter = "The following object IDs are not accepted and were not added to pour: ";
        internal const String InvalidPourIdParameter = "The value passed for the inputPour is invalid";
        internal const String PartGeometryImportFailed = "Part geometry import failed";
        internal const String PartGeometryExportFailed = "Part geometry export failed";
        internal const String InvalidNumberOfPoints = "Invalid number of points";
        internal const String ExtensionIntersectsWithPlate = "Extension plate clashes with plates";
        internal const String FacesTooNearEachOther = "Faces to be connected overlap";
        internal const String FacePerpendicularToIntersectionLine = "Face perpendicular to intersection line";
        internal const String FacesAtAnObtuseAngle = "Faces to be connected are too steep of an angle";
        internal const String UndefinedCurveDirection = "Cannot make inward/outward curve check";
        internal const String PlateIntersectsWithIntersectionLine = "Plate polygon extends beyond intersection line";
        internal const String UnsupportedChamfer = "Plates containing unsupported chamfer information";
        internal const String InvalidRadius = "Cannot connect parts with a cylindrical section having the provided radius";
        internal const String InvalidFacePoints = "Cannot create geometry from requested face points";
        internal const String GeneralConnectiveGeometryFailure = "Failed to create or modify connective geometry";
        /// <summary>
        /// The spiral beam messages name separate geometry checks: axis points too close, the start
        /// point lined up with the axis, zero rise past a full turn, a zero rotation angle, and a
        /// general invalid case.
        /// </summary>
        internal const String SpiralBeamDefinitionPointsTooClose = "Rotation axis definition points are too close one to another";
        internal const String SpiralBeamDefinitionPointsCannotBeAligned = "Spiral beam start point and rotation axis definition points cannot be aligned";
        internal const String SpiralBeamZeroTotalRiseWithMore360Degrees = "Spiral beam with total rise 0 cannot have more than 360 degrees rotation angle";
        internal const String SpiralBeamRotationAngleIs0Degrees = "Spiral beam rotation angle is 0.0 degrees";
        internal const String SpiralBeamInvalidGeometry = "Spiral beam has invalid geometry";
    }
}

namespace GarlaDor.Model.UI
{
    /// <summary>
    /// Enumerator for temporary transparencies
    /// </summary>
    public enum TemporaryTransparency
    {
        /// <summary>
        /// Hides object
        /// </summary>
        HIDDEN = 0,
        /// <summary>
        /// Object is totally transparent
        /// </summary>
        TRANSPARENT = 1,
        /// <summary>
        /// Object is semitransparent (75% transparent)
        /// </summary>
        SEMITRANSPARENT = 3,
        /// <summary>
        /// Object is semivisible (25% transparent)
        /// </summary>
        SEMIVISIBLE = 5,
        /// <summary>
        /// Object is visible and no transparency is applied
        /// </summary>
        VISIBLE = 10
    }
}
namespace GarlaDor.Model.Welding
{
    /// <summary>
    /// The position of weld seam.
    /// </summary>
    public enum WeldSeamPositionEnum
    {
        /// <summary>
        /// The weld seam position is above.
        /// </summary>
        SEAM_ABOVE = 1,
        /// <summary>
        /// The weld seam position is below.
        /// </summary>
        SEAM_BELOW = 2,
    }
}

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// DmCommand begins with the exact text of TsCommand. Any prefix test against TsCommand
    /// therefore also matches DmCommand:
    /// "TsCommand:Common.DirectModification".StartsWith("TsCommand:") is true. Test for the longer
    /// constant first when the two cases must be told apart.
    /// </summary>
    public static class CommitMessage
    {
        public const string TsCommand = "TsCommand:";
        public const string DmCommand = "TsCommand:Common.DirectModification";
    }

    /// <summary>
    /// None of the members has an explicit value, so they number from zero: DRAW_OBJECT is 0 and
    /// UI_SELECT is 4. Inserting or reordering members changes the numbers of those that follow.
    /// </summary>
    internal enum ExternalDrawOperationEnum
    { 
        DRAW_OBJECT, 
        REMOVE_OBJECT, 
        REMOVE_SCHEMA_OBJECTS, 
        GET_GUID_BY_MODELOBJECT,
        UI_SELECT
    }
    
    /// <summary>
    /// This is a value type with public fields, so default(HistoryItem) leaves the strings and
    /// ObjectInstance null, Guid as Guid.Empty, Action as the enum's zero value and Time as
    /// DateTime.MinValue. Under formatter-based serialization, every field type must itself be
    /// serializable, and that includes ModelObject.
    /// </summary>
    [Serializable]
    public struct HistoryItem
    {
        /// <summary>
        /// Id is a string kept beside the separate Guid field, so a record can carry either kind of
        /// identifier.
        /// </summary>
        public String Id;
        public Guid Guid;
        public SummaryStatusEnum Action;
        public String Name;
        public String Type;
        public String User;
        public String InternalName;
        public String DrawingMark;
        /// <summary>
        /// Copying the struct copies this field as it stands, so each copy points at the same
        /// ModelObject and no new object is made.
        /// </summary>
        public GarlaDor.Model.ModelObject ObjectInstance;
        public DateTime Time;
    }
}
