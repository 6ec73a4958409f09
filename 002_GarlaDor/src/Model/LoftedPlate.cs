/*
 * Represents a plate lofted between two or more base curves, exchanged with the model as a
 * LOFTED_PLATE part together with a face type. Insert and Modify validate the fields, reset
 * positioning to neutral and check the module. They then wrap each base curve in a Polycurve,
 * serialize it to a list of polycurve-point structs, and pass the lists, the struct and the face
 * type as an int to the DelegateProxy delegate. ValidateOperationStatus maps the returned validity
 * status to a LoftedPlateOperationException subclass, so these writes either return true or throw.
 * Select reverses the path, deserializing each returned list and unwrapping single-segment
 * polycurves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using GarlaDor.Datatype;
using Point = GarlaDor.Geometry3d.Point;
using TeklaInternal = GarlaDor.ModelInternal;
using StructuresCommon = GarlaDor;
using GarlaDor.Model.Operations;

namespace GarlaDor.Model
{
    [Guid("05B986CB-A31D-4C62-8579-CABBE1EDE3F0")]
    [ClassInterface(ClassInterfaceType.AutoDual)] //'AutoDual' Inerface type is required by Inerop in order to access the object from within the VBScripts
    [Serializable]
    public sealed class LoftedPlate : Part
    {
        /// <summary>
        /// Cast to and from int when talking to the delegate, so the member order fixes the values:
        /// Perpendicular is 0 and BoundedByCurvePlanes is 1.
        /// </summary>
        public enum LoftedPlateFaceTypeEnum
        {
            Perpendicular = 0,
            BoundedByCurvePlanes
        }

        /// <summary>
        /// Excluded from serialization, so after deserialization this field holds no list at all,
        /// not even the empty one from the initializer.
        /// </summary>
        [NonSerialized]
        private List<StructuresCommon.Geometry3d.ICurve> baseCurves = new List<StructuresCommon.Geometry3d.ICurve>();

        /// <summary>
        /// Sets class 99, name LOFTED_PLATE, perpendicular faces and neutral positioning.
        /// </summary>
        public LoftedPlate()
            : base()
        {
            Class = "99";
            Name = "LOFTED_PLATE";
            FaceType = LoftedPlateFaceTypeEnum.Perpendicular;
            SetNeutralPositioning();
        }

        /// <summary>
        /// Insert and Modify need at least two curves here; a successful Select replaces the whole
        /// list with a new one.
        /// </summary>
        public List<StructuresCommon.Geometry3d.ICurve> BaseCurves
        {
            get { return baseCurves; }
            set { baseCurves = value; }
        }

        public LoftedPlateFaceTypeEnum FaceType { get; set; }

        #region Public DataBase Instance Methods

        public override bool Insert()
        {
            return CreateInstance();
        }

        public override bool Select()
        {
            if (!Identifier.IsValid())
            {
                throw new ArgumentException("Identifier not valid");
            }
            return SelectInstance();
        }

        public override bool Delete()
        {
            if (!Identifier.IsValid())
            {
                throw new ArgumentException("Identifier not valid");
            }
            return DeleteInstance();
        }

        public override bool Modify()
        {
            if (!Identifier.IsValid())
            {
                throw new ArgumentException("Identifier not valid");
            }

            return ModifyInstance();
        }

        #endregion

        #region Expose to dotnet

        /// <summary>
        /// Adds only the primary type; the base curves and face type travel as separate delegate
        /// arguments, not inside the struct.
        /// </summary>
        internal override void ToStruct(ref GarlaDor.ModelInternal.dotPart_t p)
        {
            p.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.LOFTED_PLATE;
            base.ToStruct(ref p);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A polycurve with exactly one segment is returned as that segment, so a single curve read
        /// back is a plain curve, not a one-item Polycurve. Two or more segments keep the
        /// Polycurve.
        /// </summary>
        private static StructuresCommon.Geometry3d.ICurve FromPolycurve(StructuresCommon.Geometry3d.Polycurve baseCurve)
        {
            if (baseCurve.InternalGeometry.Count == 1)
            {
                return baseCurve.First();
            }

            return baseCurve;
        }

        /// <summary>
        /// Collects all missing fields into one message and throws once; a null list and a list
        /// with fewer than two curves produce different entries.
        /// </summary>
        private void CheckParameterCorrectness()
        {
            string notInitializedParameterNames = string.Empty;

            if (BaseCurves == null)
            {
                notInitializedParameterNames += " - Base curves";
            }
            else
            {
                if (BaseCurves.Count < 2)
                {
                    notInitializedParameterNames += " - Base curves, at least 2 curves required";
                }
            }

            if (Profile == null || Profile.ProfileString == string.Empty)
            {
                notInitializedParameterNames += " - Profile";
            }
            if (Material == null)
            {
                notInitializedParameterNames += " - Material";
            }

            if (!string.IsNullOrEmpty(notInitializedParameterNames))
            {
                throw new ArgumentException("Required information missing" + notInitializedParameterNames);
            }
        }

        /// <summary>
        /// Centres depth and plane with zero offsets and front rotation. Insert and Modify call it
        /// again, so any Position the caller set is overwritten before ToStruct.
        /// </summary>
        private void SetNeutralPositioning()
        {
            Position.Depth = Position.DepthEnum.MIDDLE;
            Position.DepthOffset = 0;
            Position.Plane = Position.PlaneEnum.MIDDLE;
            Position.PlaneOffset = 0;
            Position.Rotation = Position.RotationEnum.FRONT;
            Position.RotationOffset = 0;
        }

        private bool SelectInstance()
        {
            var p = new TeklaInternal.dotPart_t();
            ToStruct(ref p);

            var polycurves = new List<List<TeklaInternal.dotPolycurvePoint_t>>();
            int faceType = 0;
            // A result of zero means the part was not found, and the object is left unchanged.
            // Otherwise the part fields, face type and curves are all replaced.
            if (TeklaInternal.DelegateProxy.Delegate.ExportSelectLoftedPlate(ref p, ref polycurves, ref faceType) == 0)
            {
                return false;
            }

            FromStruct(ref p);
            FaceType = (LoftedPlateFaceTypeEnum)faceType;
            // Each returned point list becomes one curve, in the order the delegate gave them.
            BaseCurves = polycurves.Select(list => TeklaInternal.PolycurveSerialization.DeserializeGeometries(list)).Select(c => (StructuresCommon.Geometry3d.ICurve)FromPolycurve(c)).ToList();

            return true;
        }

        /// <summary>
        /// There is no false return: any status other than Valid throws, so true means the plate
        /// was created.
        /// </summary>
        private bool CreateInstance()
        {
            CheckParameterCorrectness();
            SetNeutralPositioning();
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.LOFTED_PLATE);

            var p = new TeklaInternal.dotPart_t();
            ToStruct(ref p);

            int faceType = (int)FaceType;

            // Every curve, even one that is already a Polycurve, is wrapped in a new Polycurve
            // before serialization, which gives one point list per base curve.
            var polycurves = 
                BaseCurves.Select(c => new StructuresCommon.Geometry3d.Polycurve(c)).Select(c => TeklaInternal.PolycurveSerialization.SerializeGeometries(c)).ToList();

            var status = (TeklaInternal.LoftedPlateValidityStatus)TeklaInternal.DelegateProxy.Delegate.ExportCreateLoftedPlate(ref p, ref polycurves, faceType);
            ValidateOperationStatus(status);

            // Reached only after a Valid status, since ValidateOperationStatus throws on anything
            // else.
            p.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            return true;
        }

        /// <summary>
        /// Runs the same sequence as Insert but calls the modify export; the identifier is not
        /// touched.
        /// </summary>
        private bool ModifyInstance()
        {
            CheckParameterCorrectness();
            SetNeutralPositioning();
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.LOFTED_PLATE);

            var p = new TeklaInternal.dotPart_t();
            ToStruct(ref p);

            int faceType = (int)FaceType;

            var polycurves = 
                BaseCurves.Select(c => new StructuresCommon.Geometry3d.Polycurve(c)).Select(c => TeklaInternal.PolycurveSerialization.SerializeGeometries(c)).ToList();

            var status = (TeklaInternal.LoftedPlateValidityStatus)TeklaInternal.DelegateProxy.Delegate.ExportModifyLoftedPlate(ref p, ref polycurves, faceType);
            ValidateOperationStatus(status);

            return true;
        }

        /// <summary>
        /// Returns quietly on Valid. Three known statuses map to their own exceptions, and any
        /// other value falls to UnknownLoftedPlateErrorException.
        /// </summary>
        private static void ValidateOperationStatus(TeklaInternal.LoftedPlateValidityStatus status)
        {
            if (status == TeklaInternal.LoftedPlateValidityStatus.Valid)
            {
                return;
            }

            switch(status)
            {
                case TeklaInternal.LoftedPlateValidityStatus.InvalidCurveCombination:
                    throw new InvalidCurveCombinationException();

                case TeklaInternal.LoftedPlateValidityStatus.SelfIntersectingSolid:
                    throw new SelfIntersectingSurfaceException();

                case TeklaInternal.LoftedPlateValidityStatus.SomeRulingIsZero:
                    throw new NullRulingException();

                default:
                    throw new UnknownLoftedPlateErrorException();
            }
        }
        #endregion
    }

    /// <summary>
    /// A common base class, so a caller can catch every lofted plate status failure in one clause.
    /// </summary>
    public abstract class LoftedPlateOperationException : Exception
    {
        public LoftedPlateOperationException(string message) : base(message)
        {
        }
    }

    public class InvalidCurveCombinationException : LoftedPlateOperationException
    {
        public InvalidCurveCombinationException()
            : base("Invalid combination of base curves for the lofted plate")
        {
        }
    }

    public class NullRulingException : LoftedPlateOperationException
    {
        public NullRulingException()
            : base("Some ruling of the lofted plate would be zero")
        {
        }
    }

    public class SelfIntersectingSurfaceException : LoftedPlateOperationException
    {
        public SelfIntersectingSurfaceException()
            : base("The lofted plate surface would be self intersecting")
        {
        }
    }

    public class UnknownLoftedPlateErrorException : LoftedPlateOperationException
    {
        public UnknownLoftedPlateErrorException()
            : base("Unknown error on a lofted plate operation")
        {
        }
    }
}
