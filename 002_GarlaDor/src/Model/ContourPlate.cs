/*
 * Represents a plate or slab whose outline is a Contour of points, exchanged with the model as a
 * CONTOURPLATE part. Insert and Modify validate the fields, check the module and turn the Contour
 * into a list of contour-point structs, which goes with the dotPart_t to the DelegateProxy
 * delegate. Select fills the Contour and the part fields from what comes back. Type is read-only
 * and changes only when FromStruct reads the sub-type from the model. GetContourPolycurve asks the
 * model for the outline of the stored part by its Identifier.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;

using GarlaDor.Model.Operations;

using GarlaDor.Geometry3d;

using TeklaInternal = GarlaDor.ModelInternal;
using StructuresCommon = GarlaDor;

namespace GarlaDor.Model
{
    [Guid("1BF0981D-29C5-405D-9354-C7D389E58F10")]
    [ClassInterface(ClassInterfaceType.AutoDual)] //'AutoDual' Interface type is required by Inerop in order to access the object from within the VBScripts
    [Serializable]
	public sealed class ContourPlate : Part
	{
        public enum ContourPlateTypeEnum
        {
            UNKNOWN,
            PLATE,
            SLAB
        }

        /// <summary>
        /// Stays UNKNOWN, the enum default, until FromStruct casts the struct's SubType into it;
        /// editing the object locally never changes it.
        /// </summary>
        private ContourPlateTypeEnum _type;

        public ContourPlateTypeEnum Type
        {
            get { return _type; }
        }

        public Contour Contour { get; set; }

        /// <summary>
        /// Starts with an empty contour, class 99, name PLATE and middle depth.
        /// </summary>
        public ContourPlate()
            : base()
        {
            Contour = new Contour();
            Class = "99";
            Name = "PLATE";
            Position.Depth = Position.DepthEnum.MIDDLE;
        }

        /// <summary>
        /// Appends only while the contour has fewer than 1000 points; once it is full, the call
        /// returns false and leaves the contour unchanged. The point itself is not checked.
        /// </summary>
        public bool AddContourPoint(ContourPoint contourPoint)
        {
            var del_ret = false;
            // maximum number of contour points is 1000
            if (Contour.ContourPoints.Count < 1000)
            {
                Contour.ContourPoints.Add(contourPoint);
                del_ret = true;
            }

            return del_ret;
        }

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

        public override bool Modify()
        {
            if (!Identifier.IsValid())
            {
                throw new ArgumentException("Identifier not valid");
            }

            return ModifyInstance();
        }

        public override bool Delete()
        {
            if (!Identifier.IsValid())
            {
                throw new ArgumentException("Identifier not valid");
            }
            return DeleteInstance();
        }

        #endregion

        /// <summary>
        /// Queries the model by Identifier instead of using the local Contour, so it shows the part
        /// as stored, without unsaved edits.
        /// </summary>
        public Polycurve GetContourPolycurve()
        {
            return GarlaDor.Model.Internal.ContourOperation.GetPartContour(this.Identifier);
        }

        #region Private Methods

        /// <summary>
        /// A plate needs at least three contour points. All problems are collected and reported in
        /// one exception, for example "Required information missing - ContourPoints - Material".
        /// </summary>
        private void ContourPlateParametersCheck()
        {
            string notInitializedParameterNames = string.Empty;

            if (Contour == null)
            {
                notInitializedParameterNames += " - Contour";
            }
            else
            {
                if (Contour.ContourPoints.Count < 3)
                {
                    notInitializedParameterNames += " - ContourPoints";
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

        private bool CreateInstance()
        {
            bool del_ret = false;

            ContourPlateParametersCheck();
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.CONTOURPLATE);

            // Contour.ToList supplies the contour-point structs passed to the create call.
            List<TeklaInternal.dotContourPoint_t> cs;
            Contour.ToList(out cs);

            var p = new TeklaInternal.dotPart_t();
            ToStruct(ref p);

            if (TeklaInternal.DelegateProxy.Delegate.ExportCreatePart(ref p, ref cs) > 0)
            {
                del_ret = true;
                p.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }
            return del_ret;
        }

        private bool SelectInstance()
        {
            bool del_ret = false;

            TeklaInternal.dotPart_t p = new TeklaInternal.dotPart_t();
            ToStruct(ref p);

            List<TeklaInternal.dotContourPoint_t> cs = new List<TeklaInternal.dotContourPoint_t>();

            // Refills Contour from the returned point list, then reads the part fields and Type
            // from the struct.
            if (TeklaInternal.DelegateProxy.Delegate.ExportSelectPart(ref p, ref cs) > 0)
            {
                del_ret = true;
                Contour.FromList(cs);
                FromStruct(ref p);
            }
            return del_ret;
        }

        private bool ModifyInstance()
        {
            bool del_ret = false;

            ContourPlateParametersCheck();

            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.CONTOURPLATE);

            List<TeklaInternal.dotContourPoint_t> cs;
            Contour.ToList(out cs);

            var p = new TeklaInternal.dotPart_t();
            ToStruct(ref p);

            // Returns true only when the delegate returns a positive value; the object is not
            // re-read afterwards.
            if (TeklaInternal.DelegateProxy.Delegate.ExportModifyPart(ref p, ref cs) > 0)
            {
                del_ret = true;

            }

            return del_ret;
        }
        #endregion
        #region Expose to dotnet

        internal override void ToStruct(ref GarlaDor.ModelInternal.dotPart_t p)
        {
            p.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.CONTOURPLATE;
            base.ToStruct(ref p);
        }
        /// <summary>
        /// Reads the common fields, then casts SubType to the enum; a value outside the three
        /// members is kept as a bare number.
        /// </summary>
        internal override void FromStruct(ref GarlaDor.ModelInternal.dotPart_t p)
        {
            base.FromStruct(ref p);
            _type = (ContourPlateTypeEnum)p.SubType;
        }
        #endregion
    }
}
