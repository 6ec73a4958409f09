/*
 * Represents a part placed between two points, with an offset at each end, and sends it to and
 * reads it from the model as a BREP part. Insert and Modify validate the fields, check the BREP
 * module and pack StartPoint and EndPoint into a two-entry contour list. That list goes with a
 * dotPart_t to the DelegateProxy delegate. Select requests the same data and unpacks both the
 * contour list and the struct back into the object. ToStruct and FromStruct extend the base Part
 * mapping with the two end offsets, so every exchange carries them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


using GarlaDor.Model.UI;
using GarlaDor.Geometry3d;

using TeklaInternal = GarlaDor.ModelInternal;
using StructuresCommon = GarlaDor;
using GarlaDor.Datatype;

namespace GarlaDor.Model
{
    [Guid("566E95F7-4C8F-4D66-B6C6-E7CA45EE1794")]
    [ClassInterface(ClassInterfaceType.AutoDual)] //AutoDual Interface type is required by Inerop in order to access the object from within the VBScripts
    [Serializable]
	public sealed class Brep : Part
	{
        /// <summary>
        /// Start and end of the part; for Insert or Modify to proceed, both must be non-null and
        /// the two must differ.
        /// </summary>
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
        /// <summary>
        /// Offsets at each end, copied into and out of the part struct by ToStruct and FromStruct.
        /// </summary>
        public Offset StartPointOffset { get; set; }
        public Offset EndPointOffset { get; set; }
        /// <summary>
        /// Sets class 1 and name BREP; the points and offsets start as new instances, so none of
        /// them is null.
        /// </summary>
        public Brep()
    		: base()
        {
            StartPoint = new Point();
            EndPoint = new Point();
            Class = "1";
            Name = "BREP";
            StartPointOffset = new Offset();
            EndPointOffset = new Offset();
        }

        /// <summary>
        /// Null arguments fall back to new points, so the null test in the parameter check only
        /// triggers if a property is later set to null.
        /// </summary>
        public Brep(Point startPoint, Point endPoint)
            : this()
        {
            StartPoint = startPoint ?? new Point();
            EndPoint = endPoint ?? new Point();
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

        #region Private Methods

        /// <summary>
        /// Missing fields are gathered into one message and thrown together. The equality test runs
        /// only once every field is present, so a Brep with no profile and equal points reports the
        /// missing profile first.
        /// </summary>
        private void BrepParametersCheck()
        {
            string notInitializedParameterNames = string.Empty;

            if (StartPoint == null)
            {
                notInitializedParameterNames += " - StartPoint";
            }
            if (EndPoint == null)
            {
                notInitializedParameterNames += " - EndPoint";
            }
            if (Profile == null || Profile.ProfileString == string.Empty || Profile.ProfileString == null)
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

            if(StartPoint != null && EndPoint != null && Point.AreEqual(StartPoint, EndPoint))
            {
                throw new ArgumentException("Input Points must be different");
            }
        }

        private bool CreateInstance()
        {
            bool del_ret = false;

            BrepParametersCheck();
            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.BREP);

            // Contour points
            var cs = new List<TeklaInternal.dotContourPoint_t>();

            // The contour list holds exactly two entries, start first and end second;
            // SelectInstance maps the returned list in this same order.
            TeklaInternal.dotContourPoint_t startContourPoint = new TeklaInternal.dotContourPoint_t();
            startContourPoint.Point.ToStruct(StartPoint);
            cs.Add(startContourPoint);

            TeklaInternal.dotContourPoint_t endContourPoint = new TeklaInternal.dotContourPoint_t();
            endContourPoint.Point.ToStruct(EndPoint);
            cs.Add(endContourPoint);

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

            var cs = new List<TeklaInternal.dotContourPoint_t>();

            TeklaInternal.dotPart_t p = new TeklaInternal.dotPart_t();
            ToStruct(ref p);

            // On success, the first two returned contour points map to StartPoint and EndPoint in
            // that order, and then the common part fields are read from the struct.
            if (TeklaInternal.DelegateProxy.Delegate.ExportSelectPart(ref p, ref cs) > 0)
            {
                del_ret = true;

                var startPoint = cs[0];
                startPoint.Point.FromStruct(StartPoint);

                var endPoint = cs[1];
                endPoint.Point.FromStruct(EndPoint);

                FromStruct(ref p);
            }
            return del_ret;
        }

        /// <summary>
        /// Rebuilds the same two-point contour as Insert and sends it with the struct; nothing is
        /// read back on success.
        /// </summary>
        private bool ModifyInstance()
        {
            bool del_ret = false;

            BrepParametersCheck();

            ModuleManager.CheckModules(ModelObject.ModelObjectEnum.BREP);

            // contour points
            var cs = new List<TeklaInternal.dotContourPoint_t>();

            TeklaInternal.dotContourPoint_t startContourPoint = new TeklaInternal.dotContourPoint_t();
            startContourPoint.Point.ToStruct(StartPoint);
            cs.Add(startContourPoint);

            TeklaInternal.dotContourPoint_t endContourPoint = new TeklaInternal.dotContourPoint_t();
            endContourPoint.Point.ToStruct(EndPoint);
            cs.Add(endContourPoint);

            var p = new TeklaInternal.dotPart_t();
            ToStruct(ref p);

            if (TeklaInternal.DelegateProxy.Delegate.ExportModifyPart(ref p, ref cs) > 0)
            {
                del_ret = true;

            }

            return del_ret;
        }
        #endregion
        #region Expose to dotnet

        /// <summary>
        /// Writes the base fields first, then each end offset into its own struct field.
        /// </summary>
        internal override void ToStruct(ref GarlaDor.ModelInternal.dotPart_t p)
        {
            p.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.BREP;
            base.ToStruct(ref p);
            StartPointOffset.ToStruct(ref p.StartPointOffset);
            EndPointOffset.ToStruct(ref p.EndPointOffset);
        }
        /// <summary>
        /// Mirrors ToStruct: reads the common fields, then the two end offsets.
        /// </summary>
        internal override void FromStruct(ref GarlaDor.ModelInternal.dotPart_t p)
        {
            base.FromStruct(ref p);
            StartPointOffset.FromStruct(ref p.StartPointOffset);
            EndPointOffset.FromStruct(ref p.EndPointOffset);
        }
        #endregion
    }
}
