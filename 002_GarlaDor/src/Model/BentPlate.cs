/*
 * Represents a bent plate part whose shape is held as a ConnectiveGeometry tree rather than as
 * contour points. Insert, Modify and Select each build a dotPart_t through ToStruct, which sets
 * the BENT_PLATE type and then lets the base Part fill the rest. Insert and Modify first validate
 * the required fields, reset positioning to neutral and push the geometry through a
 * GeometryExporter, then call the DelegateProxy delegate. Select reads the part back and rebuilds
 * Geometry through GeometryImporter. Thickness is not stored but parsed from the profile string on
 * every read.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

using GarlaDor.Datatype;
using GarlaDor.Geometry3d;
using ICurve = GarlaDor.Geometry3d.ICurve;
using Point = GarlaDor.Geometry3d.Point;
using TeklaInternal = GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    [Guid("6DCF69B8-4619-4804-B621-AE79E15DCFA4")]
    [ClassInterface(ClassInterfaceType.AutoDual)] // '.AutoDual' Interface type is required by Inerop in order to access the object from within the VBScripts 
    [Serializable]
	public sealed class BentPlate : Part
	{
        public enum BendShape
        {
            Cylindrical,
            Conical
        }

        #region Public Properties
        /// <summary>
        /// Required for Insert and Modify: it must be non-null and non-empty, and when its root is
        /// a PolygonNode it must hold at least two nodes. A successful Select replaces it with a
        /// freshly imported geometry.
        /// </summary>
        public ConnectiveGeometry Geometry { get; set; }

        /// <summary>
        /// Parses the profile text from its first digit to the end, using invariant culture. For
        /// example, PL12.5 starts at index 2 and gives 12.5. A profile with no digit gives 0.
        /// Trailing text that is not part of a float, as in PL20*100, fails the parse and throws.
        /// </summary>
        public double Thickness
        {
            get
            {
                char[] ProcessCharArray = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
                int ParseIndex = Profile.ProfileString.IndexOfAny(ProcessCharArray);
                double Result = 0;

                // Make sure there is at least one digit in string
                if (ParseIndex >= 0 && ParseIndex < Profile.ProfileString.Length)
                {
                    if (!double.TryParse(Profile.ProfileString.Substring(ParseIndex),
                                            NumberStyles.Float,
                                            CultureInfo.InvariantCulture,
                                            out Result))
                    {
                        throw new ArgumentException("The profile of the bent plate is invalid");
                    }
                }
                return Result;
            }
        }

        #endregion
        #region Constructor
        /// <summary>
        /// Sets class 99 and name BENTPLATE and centres the positioning; Insert and Modify apply
        /// the centred values again before writing.
        /// </summary>
        public BentPlate()
            : base()
        {
            Class = "99";
            Name = "BENTPLATE";
            ClearPositioning();
        }
        #endregion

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
        /// Sets the primary type, then lets the base Part fill the common fields.
        /// </summary>
        internal override void ToStruct(ref GarlaDor.ModelInternal.dotPart_t p)
        {
            p.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.BENT_PLATE;
            base.ToStruct(ref p);
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Gathers every missing field into one message, for example "Required information missing
        /// - Profile - Material", and throws once, so the caller sees all the problems together.
        /// The node-count rule applies only when the geometry root is a PolygonNode.
        /// </summary>
        private void BentPlateParametersCheck()
        {
            string notInitializedParameterNames = string.Empty;

            if (Geometry == null || Geometry.IsEmpty())
            {
                notInitializedParameterNames += " - Geometry";
            }
            else
            {
                if (Geometry.InternalGeometry.Root is PolygonNode && Geometry.InternalGeometry.NodesById.Keys.Count < 2)
                {
                    notInitializedParameterNames += " - Geometry, at least 2 nodes required";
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
        /// Centres depth and plane with zero offsets and front rotation. Because Insert and Modify
        /// call it before ToStruct, any Position the caller set is overwritten and never sent.
        /// </summary>
        private void ClearPositioning()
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
            bool del_ret = false;

            TeklaInternal.dotPart_t p = new TeklaInternal.dotPart_t();
            ToStruct(ref p);

            // A positive return means the part was found, and only then are the part fields and
            // the geometry tree read back. On failure, Geometry and the other properties keep
            // their old values.
            if (TeklaInternal.DelegateProxy.Delegate.ExportSelectPartWithGeometryTree(ref p) > 0)
            {
                del_ret = true;
                FromStruct(ref p);
                ConnectiveGeometry ConnectiveGeometryResult;
                GarlaDor.ModelInternal.GeometryImporter.ImportGeometry(out ConnectiveGeometryResult);
                Geometry = ConnectiveGeometryResult;
            }
            return del_ret;
        }

        /// <summary>
        /// The order matters. Validation runs first, so nothing is exported for an incomplete
        /// plate, and positioning is reset before ToStruct so the struct carries the neutral
        /// values. The contour list stays empty, so the shape comes only from the geometry exported
        /// just before the create call.
        /// </summary>
        private bool CreateInstance()
        {
            bool del_ret = false;

            BentPlateParametersCheck();
            ClearPositioning();
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.BENT_PLATE);

            var p = new TeklaInternal.dotPart_t();
            ToStruct(ref p);

            var geometryExporter = new TeklaInternal.GeometryExporter();
            geometryExporter.ExportGeometry(Geometry.InternalGeometry);

            var cs = new List<TeklaInternal.dotContourPoint_t>();
            if (TeklaInternal.DelegateProxy.Delegate.ExportCreatePart(ref p, ref cs) > 0)
            {
                del_ret = true;
                p.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }
            return del_ret;
        }

        /// <summary>
        /// Follows the same validate, reset, module-check and geometry-export sequence as Insert,
        /// but uses the geometry-tree modify call with no contour list. Nothing is read back on
        /// success.
        /// </summary>
        private bool ModifyInstance()
        {
            bool del_ret = false;
            BentPlateParametersCheck();
            ClearPositioning();

            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.BENT_PLATE);

            var p = new TeklaInternal.dotPart_t();
            ToStruct(ref p);

            var geometryExporter = new TeklaInternal.GeometryExporter();
            geometryExporter.ExportGeometry(Geometry.InternalGeometry);

            if (TeklaInternal.DelegateProxy.Delegate.ExportModifyPartWithGeometryTree(ref p) > 0)
            {
                del_ret = true;
            }
            return del_ret;
        }

        #endregion
    }
}
