/*
 * Holds the pair of matrices that map between global coordinates and a local system given by an
 * origin and two axis vectors. The three-point constructor writes the origin, origin+X and
 * origin+Y into the to-local slots of a dotTransformationPlane_t, asks the model for the plane
 * through DelegateProxy, then copies both result matrices into its fields. The fields are readonly
 * references, but FromStruct fills those same Matrix objects in place, so matrices already taken
 * from the properties change along with them.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
	[Serializable()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("82202DF3-414D-4D5E-9B06-C00825D6BE06")]
	public sealed class TransformationPlane
	{
		internal enum TransformationQueryTypeEnum
		{
			TRANSFORMATION_CURRENT_PLANE = 1,
			TRANSFORMATION_PLANE_BY_3_POINTS = 2
		}

		private readonly GarlaDor.Geometry3d.Matrix _MatrixToLocal;
		private readonly GarlaDor.Geometry3d.Matrix _MatrixToGlobal;

		public TransformationPlane()
		{
			// Both matrices start as default Matrix objects. They stay that way if the model call
			// in the three-point constructor returns 0.
			_MatrixToLocal = new GarlaDor.Geometry3d.Matrix();
			_MatrixToGlobal = new GarlaDor.Geometry3d.Matrix();
		}

		public TransformationPlane(CoordinateSystem CoordinateSystem)
			: this(CoordinateSystem.Origin, CoordinateSystem.AxisX, CoordinateSystem.AxisY)
		{
		}

		public TransformationPlane(Point Origo, Vector Xvector, Vector Yvector)
			: this()
		{
			GarlaDor.Geometry3d.Vector v1 = new GarlaDor.Geometry3d.Vector(Xvector.X, Xvector.Y, Xvector.Z);
			GarlaDor.Geometry3d.Vector v2 = new GarlaDor.Geometry3d.Vector(Yvector.X, Yvector.Y, Yvector.Z);

			// Normalize's result must exceed 0.1 for both vectors, and the angle between them must
			// exceed 2π/180 ≈ 0.0349 rad. Only the copies v1 and v2 are normalized; the raw
			// vectors are used below.
			if (v1.Normalize() > 0.1 && v2.Normalize() > 0.1 &&
				 v1.GetAngleBetween(v2) > 2 * Math.PI / 180 // 2 degrees
				)
			{
				dotTransformationPlane_t dotPlane = new dotTransformationPlane_t((int)PrimitiveTypeEnum.MATRIX);

				// In this query the first nine slots of the to-local matrix carry three input
				// points, not a matrix.
				dotPlane.QueryType = (int)TransformationQueryTypeEnum.TRANSFORMATION_PLANE_BY_3_POINTS;

				// Axis points are the origin offset by the raw vectors. Origo (100,0,0) with
				// Xvector (5,0,0) gives (105,0,0).
				Point OldWorkPlaneAxisXPoint = Origo + Xvector;
				Point OldWorkPlaneAxisYPoint = Origo + Yvector;

				// Origo
				dotPlane.MatrixToLocal.aMatrix[0] = Origo.X;
				dotPlane.MatrixToLocal.aMatrix[1] = Origo.Y;
				dotPlane.MatrixToLocal.aMatrix[2] = Origo.Z;

				// AxisXPoint
				dotPlane.MatrixToLocal.aMatrix[3] = OldWorkPlaneAxisXPoint.X;
				dotPlane.MatrixToLocal.aMatrix[4] = OldWorkPlaneAxisXPoint.Y;
				dotPlane.MatrixToLocal.aMatrix[5] = OldWorkPlaneAxisXPoint.Z;

				// AxisYPoint
				dotPlane.MatrixToLocal.aMatrix[6] = OldWorkPlaneAxisYPoint.X;
				dotPlane.MatrixToLocal.aMatrix[7] = OldWorkPlaneAxisYPoint.Y;
				dotPlane.MatrixToLocal.aMatrix[8] = OldWorkPlaneAxisYPoint.Z;

				// A zero return leaves both matrices at their defaults, with no exception.
				if (DelegateProxy.Delegate.ExportGetTransformationPlane(ref dotPlane) != 0)
					FromStruct(ref dotPlane);
			}
			else
				throw new System.ApplicationException("Object Insertion failed, given vectors either null vectors or angle smaller than 2 degrees.");
		}

		public GarlaDor.Geometry3d.Matrix TransformationMatrixToGlobal
		{
			get { return _MatrixToGlobal; }
		}

		public GarlaDor.Geometry3d.Matrix TransformationMatrixToLocal
		{
			get { return _MatrixToLocal; }
		}

		public override string ToString()
		{
			return "TransformationPlane[" +
					 "   Matrix to local: \n" + _MatrixToLocal + "" +
					 "   Matrix to global: \n" + _MatrixToGlobal + "" +
					 "]";
		}

		internal void ToStruct(ref dotTransformationPlane_t DotPlane)
		{
			DotPlane.MatrixToLocal.ToStruct(_MatrixToLocal);
			DotPlane.MatrixToGlobal.ToStruct(_MatrixToGlobal);
		}

		/// <summary>
		/// Each Matrix is filled from the struct in place, keeping the same object references.
		/// </summary>
		internal void FromStruct(ref dotTransformationPlane_t DotPlane)
		{
			DotPlane.MatrixToLocal.FromStruct(_MatrixToLocal);
			DotPlane.MatrixToGlobal.FromStruct(_MatrixToGlobal);
		}
	}
}
