/*
 * Defines the model-side types for a bent-plate connective geometry and the exceptions that report
 * why building one failed. A ConnectiveGeometry wraps a GeometryTree whose root is either a
 * PolygonNode built from a Contour or a bend-surface node built from a conical or cylindrical
 * surface. Callers read the tree back through GeometrySectionEnumerator, which holds cloned nodes
 * keyed by section index, and through index-based neighbor, leaf and connection queries. Contour,
 * ContourPoint, Polygon and Plane convert to and from interop structs or struct lists, and those
 * conversions apply the point limits. Failures carry an OperationStatus through
 * ConnectiveGeometryException and its subclasses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    /// <summary>
    /// Tree node holding a conical bend surface. The Surface property hides the base one and uses
    /// an as-cast, so it yields null rather than throwing when the base surface is some other
    /// BendSurface type.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5D746FB4-5B3B-4E77-A3DA-11DB2BD2C570")]
    public sealed class ConicalSurfaceNode : BendSurfaceNode
    {
        public ConicalSurfaceNode(ConicalSurface surface) : base(surface) { }

        public new ConicalSurface Surface { get { return base.Surface as ConicalSurface; } }

        public override void AcceptVisitor(IGeometryNodeVisitor visitor) { }

        /// <summary>
        /// Builds a copy whose center-line origin and boundary points are all new Point instances.
        /// The rotation axis comes from the new line's Direction, so the clone's boundary points
        /// are not the objects held by this node's surface.
        /// </summary>
        public override IGeometryNode Clone()
        {
            var centerLine = new GarlaDor.Geometry3d.Line(
                new GarlaDor.Geometry3d.Point(Surface.CenterLine.Origin),
                Surface.RotationAxis);

            // ToList materialises the copied points now, so the lists do not re-run the Select
            // against the source boundaries later.
            var lateralBoundary1 = Surface.LateralBoundary1.Select(point => new GarlaDor.Geometry3d.Point(point)).ToList();
            var lateralBoundary2 = Surface.LateralBoundary2.Select(point => new GarlaDor.Geometry3d.Point(point)).ToList();

            // The conical surface is rebuilt through its four-argument constructor, with the
            // copied line's direction passed as the rotation axis.
            return new ConicalSurfaceNode(new ConicalSurface(lateralBoundary1, lateralBoundary2, centerLine, centerLine.Direction));
        }
    }

    /// <summary>
    /// Public wrapper around an internal GeometryTree. Every query forwards section indices to the
    /// tree, so a GeometrySection is identified here only by its Index.
    /// </summary>
    [Serializable]
    public sealed class ConnectiveGeometry
    {
        public const int InvalidGeometrySectionIndex = -1;

        public ConnectiveGeometry(Contour contour)
        {
            this.InternalGeometry = new GarlaDor.ModelInternal.GeometryTree(new PolygonNode(contour));
        }

        /// <summary>
        /// Only conical and cylindrical surfaces are recognised, with the conical test made first.
        /// Any other BendSurface, or null, matches neither branch and leaves InternalGeometry null,
        /// which IsEmpty then reports as true.
        /// </summary>
        public ConnectiveGeometry(BendSurface bendSurface)
        {
            if (bendSurface is ConicalSurface)
            {
                var surface = bendSurface as ConicalSurface;
                this.InternalGeometry = new GarlaDor.ModelInternal.GeometryTree(new ConicalSurfaceNode(surface));
            }
            else if (bendSurface is CylindricalSurface)
            {
                var surface = bendSurface as CylindricalSurface;
                this.InternalGeometry = new GarlaDor.ModelInternal.GeometryTree(new CylindricalSurfaceNode(surface));
            }
        }

        /// <summary>
        /// Adopts the given tree reference as is, so this wrapper and the caller refer to the same
        /// tree object.
        /// </summary>
        internal ConnectiveGeometry(GarlaDor.ModelInternal.GeometryTree geometry)
        {
            this.InternalGeometry = geometry;
        }

        internal GarlaDor.ModelInternal.GeometryTree InternalGeometry { get; set; }

        /// <summary>
        /// True when there is no tree or the tree has no root. The other queries dereference
        /// InternalGeometry directly and throw NullReferenceException when it is null, so this is
        /// the check to make before calling them.
        /// </summary>
        public bool IsEmpty()
        {
            return this.InternalGeometry == null || this.InternalGeometry.Root == null;
        }

        /// <summary>
        /// Each call builds a new enumerator from NodesById. The sections it yields hold nodes
        /// returned by Clone, not the tree's own node objects.
        /// </summary>
        public GeometrySectionEnumerator GetGeometryEnumerator()
        {
            return new GeometrySectionEnumerator(this.InternalGeometry.NodesById);
        }

        /// <summary>
        /// Only geometrySection.Index is passed on and the node carried by the section is not used;
        /// a null section throws NullReferenceException here.
        /// </summary>
        public IList<GeometrySection> GetNeighborSections(GeometrySection geometrySection)
        {
            return this.InternalGeometry.GetNeighborSections(geometrySection.Index);
        }

        public IList<GeometrySection> GetGeometryLegSections()
        {
            return this.InternalGeometry.GetGeometryTreeLeafSections();
        }

        /// <summary>
        /// Both sections are reduced to their indices before the tree computes the connecting line
        /// segments, so the result depends only on the two indices.
        /// </summary>
        public IList<GarlaDor.Geometry3d.LineSegment> GetConnection(
            GeometrySection geometrySection1, GeometrySection geometrySection2)
        {
            return this.InternalGeometry.GetConnection(geometrySection1.Index, geometrySection2.Index);
        }
    }

    /// <summary>
    /// Base exception for connective geometry failures. OperationStatus is readonly and set once in
    /// a constructor, so handlers can switch on it instead of parsing the message. The
    /// parameterless form reports Failure with a generic message.
    /// </summary>
    [Serializable]
    public class ConnectiveGeometryException : Exception
    {
        public readonly BentPlateGeometrySolver.OperationStatus OperationStatus;

        public ConnectiveGeometryException() : base("Failed to create or modify connective geometry")
        {
            this.OperationStatus = BentPlateGeometrySolver.OperationStatus.Failure;
        }

        public ConnectiveGeometryException(BentPlateGeometrySolver.OperationStatus status, string errorMessage) : base(errorMessage)
        {
            this.OperationStatus = status;
        }
    }

    /// <summary>
    /// Each subclass from here on fixes one OperationStatus value and one message; for example, new
    /// InvalidRadiusException() carries OperationStatus.InvalidRadius. All of them derive from
    /// ConnectiveGeometryException, so catching that type covers every one.
    /// </summary>
    [Serializable]
    public class GeneralConnectiveGeometryException : ConnectiveGeometryException
    {
        /// <summary>
        /// Same status and message as the base parameterless constructor, but as a distinct type
        /// that can be caught on its own.
        /// </summary>
        public GeneralConnectiveGeometryException():
            base(BentPlateGeometrySolver.OperationStatus.Failure, "Failed to create or modify connective geometry")
        { }
    }

    [Serializable]
    public class ExtensionIntersectsWithPlateException : ConnectiveGeometryException
    {
        public ExtensionIntersectsWithPlateException() :
            base(BentPlateGeometrySolver.OperationStatus.ExtensionIntersectsWithPlate, "Extension plate clashes with plates")
        { }
    }

    [Serializable]
    public class FacesTooNearEachOtherException : ConnectiveGeometryException
    {
        public FacesTooNearEachOtherException() :
            base(BentPlateGeometrySolver.OperationStatus.FacesTooNearEachOther, "Faces to be connected overlap")
        { }
    }

    [Serializable]
    public class FacePerpendicularToIntersectionLineException : ConnectiveGeometryException
    {
        public FacePerpendicularToIntersectionLineException() :
            base(BentPlateGeometrySolver.OperationStatus.FacePerpendicularToIntersectionLine, "Face perpendicular to intersection line")
        { }
    }

    [Serializable]
    public class FacesAtAnObtuseAngleException : ConnectiveGeometryException
    {
        public FacesAtAnObtuseAngleException() :
            base(BentPlateGeometrySolver.OperationStatus.FacesAtAnObtuseAngle, "Faces to be connected are too steep of an angle")
        { }
    }

    [Serializable]
    public class UndefinedCurveDirectionException : ConnectiveGeometryException
    {
        public UndefinedCurveDirectionException() :
            base(BentPlateGeometrySolver.OperationStatus.UndefinedCurveDirection, "Cannot make inward/outward curve check")
        { }
    }

    [Serializable]
    public class PlateIntersectsWithIntersectionLineException : ConnectiveGeometryException
    {
        public PlateIntersectsWithIntersectionLineException() :
            base(BentPlateGeometrySolver.OperationStatus.PlateIntersectsWithIntersectionLine, "Plate polygon extends beyond intersection line")
        { }
    }

    [Serializable]
    public class UnsupportedChamferException : ConnectiveGeometryException
    {
        public UnsupportedChamferException() :
            base(BentPlateGeometrySolver.OperationStatus.UnsupportedChamfer, "Plates containing unsupported chamfer information")
        { }
    }

    [Serializable]
    public class InvalidRadiusException : ConnectiveGeometryException
    {
        public InvalidRadiusException() :
            base(BentPlateGeometrySolver.OperationStatus.InvalidRadius,
                 "Cannot connect parts with a cylindrical section having the provided radius")
        { }
    }

    [Serializable]
    public class InvalidFacePointsException : ConnectiveGeometryException
    {
        public InvalidFacePointsException() :
            base(BentPlateGeometrySolver.OperationStatus.InvalidFacePoints,
                 "Cannot create geometry from requested face points")
        { }
    }


    /// <summary>
    /// Ordered, mutable list of contour points used to build polygons, polycurves and interop
    /// structs. Two limits apply: AddContourPoint caps the list at MAX_CONTOUR_POINTS, while
    /// ToStruct accepts at most OLD_MAX_CONTOUR_POINTS.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("447568B4-08EA-418E-9C12-02E68538311A")]
    public sealed class Contour
    {
        public const int MAX_CONTOUR_POINTS = 1000;
        public const int MIN_CONTOUR_POINTS = 3;
        internal const int OLD_MAX_CONTOUR_POINTS = 99;

        internal const int MAX_POLYBEAM_POINTS = 1000;

        private System.Collections.ArrayList _ContourPoints;
        /// <summary>
        /// A non-generic ArrayList with a public setter. Entries added directly bypass the
        /// AddContourPoint limit and may be any object; ToList skips non-ContourPoint entries,
        /// whereas ToStruct casts every one.
        /// </summary>
        public System.Collections.ArrayList ContourPoints
        {
            get
            {
                return _ContourPoints;
            }
            set
            {
                _ContourPoints = value;
            }
        }

        public Contour()
        {
            this.ContourPoints = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Appends at the end. With 1000 points already stored, the next call throws
        /// OverflowException and leaves the list unchanged.
        /// </summary>
        public void AddContourPoint(ContourPoint Point)
        {
            if (ContourPoints.Count < MAX_CONTOUR_POINTS)
                ContourPoints.Add(Point);
            else
                throw new System.OverflowException("Contour is full");
        }

        /// <summary>
        /// Converts the points to structs and hands them to the delegate's
        /// ExportCalculateContourPolygon. The new polygon is filled only when that call returns a
        /// positive value. On zero or a negative result the out polygon is an empty Polygon rather
        /// than null, and the method returns false.
        /// </summary>
        public bool CalculatePolygon(out Polygon polygon)
        {
            bool polygonCalculated = false;

            List<GarlaDor.ModelInternal.dotContourPoint_t> contour;
            this.ToList(out contour);
            polygon = new Polygon();

            List<GarlaDor.Internal.dotPoint_t> samplePolygon = new List<GarlaDor.Internal.dotPoint_t>();
            if (GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportCalculateContourPolygon(ref contour, ref samplePolygon) > 0)
            {
                polygon.FromList(samplePolygon);
                polygonCalculated = true;
            }

            return polygonCalculated;
        }

        /// <summary>
        /// Uses the same struct conversion as CalculatePolygon, then has ContourOperation build the
        /// polycurve from those structs.
        /// </summary>
        public GarlaDor.Geometry3d.Polycurve GetPolycurve()
        {
            List<GarlaDor.ModelInternal.dotContourPoint_t> contour;
            this.ToList(out contour);

            return Internal.ContourOperation.GetPolycurveFromContourPoints(contour);
        }

        /// <summary>
        /// Builds a fresh list in ContourPoints order. Entries that are not ContourPoint objects
        /// are skipped, so the output can be shorter than ContourPoints.Count.
        /// </summary>
        internal void ToList(out List<GarlaDor.ModelInternal.dotContourPoint_t> contour)
        {
            contour = new List<GarlaDor.ModelInternal.dotContourPoint_t>();

            foreach (object o in ContourPoints)
            {
                ContourPoint cp = o as ContourPoint;
                if (cp == null)
                    continue;
                GarlaDor.ModelInternal.dotContourPoint_t item = new GarlaDor.ModelInternal.dotContourPoint_t();
                cp.ToStruct(ref item);
                contour.Add(item);
            }
        }

        /// <summary>
        /// Clears first, then re-adds each item through AddContourPoint. An input longer than 1000
        /// items throws OverflowException after the first 1000 points have already been stored.
        /// </summary>
        internal void FromList(List<GarlaDor.ModelInternal.dotContourPoint_t> contour)
        {
            ContourPoints.Clear();

            foreach (GarlaDor.ModelInternal.dotContourPoint_t item in contour)
            {
                ContourPoint cp = new ContourPoint();
                cp.FromStruct(item);
                this.AddContourPoint(cp);
            }
        }

        /// <summary>
        /// Packs the points into fixed-length arrays of OLD_MAX_CONTOUR_POINTS slots;
        /// nContourPoints records how many slots are used, and the unused ones stay zero. Example:
        /// 5 points fill indices 0 to 4 of each of the eight arrays and set nContourPoints to 5.
        /// With 100 points, OverflowException is thrown before any array is allocated.
        /// </summary>
        internal void ToStruct(ref GarlaDor.ModelInternal.dotContour_t d)
        {
            if (ContourPoints.Count > OLD_MAX_CONTOUR_POINTS)
                throw new System.OverflowException();
            d.nContourPoints = ContourPoints.Count;
            d.aX = new double[OLD_MAX_CONTOUR_POINTS];
            d.aY = new double[OLD_MAX_CONTOUR_POINTS];
            d.aZ = new double[OLD_MAX_CONTOUR_POINTS];
            d.aChamferType = new int[OLD_MAX_CONTOUR_POINTS];
            d.aChamferX = new double[OLD_MAX_CONTOUR_POINTS];
            d.aChamferY = new double[OLD_MAX_CONTOUR_POINTS];
            d.aChamferDZ1 = new double[OLD_MAX_CONTOUR_POINTS];
            d.aChamferDZ2 = new double[OLD_MAX_CONTOUR_POINTS];
            // Each entry is cast to ContourPoint, so, unlike in ToList, a foreign object in the
            // list throws InvalidCastException.
            for (int i = 0; i < ContourPoints.Count; i++)
            {
                d.aX[i] = ((ContourPoint)ContourPoints[i]).X;
                d.aY[i] = ((ContourPoint)ContourPoints[i]).Y;
                d.aZ[i] = ((ContourPoint)ContourPoints[i]).Z;
                d.aChamferType[i] = (int)((ContourPoint)ContourPoints[i]).Chamfer.Type;
                d.aChamferX[i] = ((ContourPoint)ContourPoints[i]).Chamfer.X;
                d.aChamferY[i] = ((ContourPoint)ContourPoints[i]).Chamfer.Y;
                d.aChamferDZ1[i] = ((ContourPoint)ContourPoints[i]).Chamfer.DZ1;
                d.aChamferDZ2[i] = ((ContourPoint)ContourPoints[i]).Chamfer.DZ2;
            }
        }

        /// <summary>
        /// After clearing, reads exactly nContourPoints entries from the arrays. A count larger
        /// than the arrays throws IndexOutOfRangeException, and a count above 1000 makes
        /// AddContourPoint throw OverflowException once the list holds 1000 points.
        /// </summary>
        internal void FromStruct(ref GarlaDor.ModelInternal.dotContour_t d)
        {
            ContourPoints.Clear();
            for (int i = 0; i < d.nContourPoints; i++)
            {
                ContourPoint cp = new ContourPoint();
                cp.X = d.aX[i];
                cp.Y = d.aY[i];
                cp.Z = d.aZ[i];
                cp.Chamfer.Type = (Chamfer.ChamferTypeEnum)d.aChamferType[i];
                cp.Chamfer.X = d.aChamferX[i];
                cp.Chamfer.Y = d.aChamferY[i];
                cp.Chamfer.DZ1 = d.aChamferDZ1[i];
                cp.Chamfer.DZ2 = d.aChamferDZ2[i];
                this.AddContourPoint(cp);
            }
        }
    }

    /// <summary>
    /// A 3D point extended with a chamfer. Both constructors leave Chamfer non-null, although the
    /// public setter can still assign null.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2B25801B-EE3D-4511-AFA6-38C57C962F91")]
    public sealed class ContourPoint : GarlaDor.Geometry3d.Point
    {
        private Chamfer _Chamfer;
        public Chamfer Chamfer
        {
            get
            {
                return _Chamfer;
            }
            set
            {
                _Chamfer = value;
            }
        }

        public ContourPoint()
        {
            this.Chamfer = new Chamfer();
        }

        /// <summary>
        /// A null point leaves the coordinates as the base Point constructor set them. A null
        /// chamfer is replaced by a new default Chamfer.
        /// </summary>
        public ContourPoint(GarlaDor.Geometry3d.Point P, Chamfer C)
        {
            this.SetPoint(P);
            if (C != null)
                this.Chamfer = C;
            else
                this.Chamfer = new Chamfer();
        }

        /// <summary>
        /// Copies coordinates only; a null argument is ignored rather than rejected.
        /// </summary>
        public void SetPoint(GarlaDor.Geometry3d.Point P)
        {
            if (P != null)
            {
                this.X = P.X;
                this.Y = P.Y;
                this.Z = P.Z;
            }
        }

        /// <summary>
        /// Writes the chamfer into the struct's Chamfer field by ref, then has the struct's Point
        /// take this point's coordinates.
        /// </summary>
        internal void ToStruct(ref GarlaDor.ModelInternal.dotContourPoint_t d)
        {
            this.Chamfer.ToStruct(ref d.Chamfer);
            d.Point.ToStruct(this);
        }

        /// <summary>
        /// P is taken by value, so this call cannot change the caller's struct. The chamfer is read
        /// first, then the struct's Point is applied to this object through its FromStruct.
        /// </summary>
        internal void FromStruct(GarlaDor.ModelInternal.dotContourPoint_t P)
        {
            this.Chamfer.FromStruct(ref P.Chamfer);
            P.Point.FromStruct(this);
        }
    }

    /// <summary>
    /// Bend surface whose side boundary must be parallel to its center line. The three constructors
    /// that take boundaries or a center line let the base build the surface first, then reject
    /// non-parallel input with ArgumentException.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8EF269B4-5A33-4E45-8C55-E65A8AC0735B")]
    public sealed class CylindricalSurface : BendSurface
    {
        /// <summary>
        /// Computed on every read as the distance from the first point of LateralBoundary1 to
        /// CenterLine. An empty LateralBoundary1 makes First throw InvalidOperationException.
        /// </summary>
        public double Radius
        {
            get
            {
                return GarlaDor.Geometry3d.Distance.PointToLine(LateralBoundary1.First(), CenterLine);
            }
        }

        public CylindricalSurface(
            GarlaDor.Geometry3d.Vector endFaceNormal1,
            GarlaDor.Geometry3d.Vector endFaceNormal2,
            GarlaDor.Geometry3d.LineSegment sideBoundary1,
            GarlaDor.Geometry3d.LineSegment sideBoundary2) : base(endFaceNormal1, endFaceNormal2, sideBoundary1, sideBoundary2)
        {
            // The check runs after the base constructor, so SideBoundary1 and CenterLine here are
            // the values the base derived from the arguments.
            if (!GarlaDor.Geometry3d.Parallel.LineToLine(new GarlaDor.Geometry3d.Line(SideBoundary1), CenterLine))
            {
                throw new System.ArgumentException("The side boundaries of a cylindrical surface must be parallel");
            }
        }

        public CylindricalSurface(
            GarlaDor.Geometry3d.Vector endFaceNormal1,
            GarlaDor.Geometry3d.Vector endFaceNormal2,
            List<GarlaDor.Geometry3d.Point> lateralBoundary1,
            List<GarlaDor.Geometry3d.Point> lateralBoundary2) : base(endFaceNormal1, endFaceNormal2, lateralBoundary1, lateralBoundary2)
        {
            if (!GarlaDor.Geometry3d.Parallel.LineToLine(new GarlaDor.Geometry3d.Line(SideBoundary1), CenterLine))
            {
                throw new System.ArgumentException("The side boundaries of a cylindrical surface must be parallel");
            }
        }

        /// <summary>
        /// Define an instance of class CylindricalSurface based on arc. It assumes
        /// the normals at the extremities of the cylinder to be the same as the normals
        /// at the end faces of the arc. 
        /// </summary>
        /// <param name="baseArc">defines the shape of the cylindrical surface boundary</param>
        /// <param name="height">defines the height of the cylinder</param>
        public CylindricalSurface(GarlaDor.Geometry3d.Arc baseArc, double height) : 
            base(baseArc, height, baseArc?.Radius ?? 1000d)
        { }

        /// <summary>
        /// This is the overload CylindricalSurfaceNode.Clone uses, passing copied points and a
        /// copied center line.
        /// </summary>
        public CylindricalSurface(List<GarlaDor.Geometry3d.Point> lateralBoundary1,
            List<GarlaDor.Geometry3d.Point> lateralBoundary2,
            GarlaDor.Geometry3d.Line centerLine,
            GarlaDor.Geometry3d.Vector rotationAxis):
            base(lateralBoundary1, lateralBoundary2, centerLine, rotationAxis)
        {
            if (!GarlaDor.Geometry3d.Parallel.LineToLine(new GarlaDor.Geometry3d.Line(SideBoundary1), CenterLine))
            {
                throw new System.ArgumentException("The side boundaries of a cylindrical surface must be parallel");
            }
        }
    }


    /// <summary>
    /// Node for a cylindrical bend surface. AcceptVisitor calls visitor.Visit with this node and
    /// does nothing when the visitor is null.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("BF264843-4F30-4340-BEC0-1A50C586AEE8")]
    public sealed class CylindricalSurfaceNode : BendSurfaceNode
    {
        public CylindricalSurfaceNode(CylindricalSurface surface)
            : base(surface)
        { }

        public new CylindricalSurface Surface
        {
            get { return base.Surface as CylindricalSurface; }
        }

        public override void AcceptVisitor(IGeometryNodeVisitor visitor)
        {
            if (visitor != null)
            {
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// Get a copy of the node with a copy of its cylindrical surface
        /// </summary>
        /// <returns>The cloned node</returns>
        public override IGeometryNode Clone()
        {
            // Same copy as in the conical node: a fresh center-line origin, fresh boundary points,
            // and a rotation axis taken from the new line's Direction.
            var centerLine = new GarlaDor.Geometry3d.Line(
                new GarlaDor.Geometry3d.Point(Surface.CenterLine.Origin),
                Surface.RotationAxis);
            var lateralBoundary1 = Surface.LateralBoundary1.Select(point => new GarlaDor.Geometry3d.Point(point)).ToList();
            var lateralBoundary2 = Surface.LateralBoundary2.Select(point => new GarlaDor.Geometry3d.Point(point)).ToList();
            return new CylindricalSurfaceNode(new CylindricalSurface(
                lateralBoundary1, lateralBoundary2, centerLine, centerLine.Direction));
        }
    }
    
    /// <summary>
    /// Section of a connective geometry, identified by its index
    /// </summary>
    public sealed class GeometrySection
    {
        /// <summary>
        /// Both fields are set once at construction, and only internal code can create a section,
        /// so a section's index and node reference never change afterwards.
        /// </summary>
        private readonly int index;
        private readonly IGeometryNode node;
        
        internal GeometrySection(int index, IGeometryNode node)
        {
            this.index = index;
            this.node = node;
        }
        
        /// <summary>
        /// Index of the section
        /// </summary>
        public int Index => this.index;

        /// <summary>
        /// Geometry node of the section
        /// </summary>
        public IGeometryNode GeometryNode => this.node;
    }

    /// <summary>
    /// Non-generic IEnumerator over a list of sections built once in the constructor. position
    /// starts at -1, before the first element, as IEnumerator expects.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A8719392-1DA5-4FB6-BACE-799CD99C4CF6")]
    public sealed class GeometrySectionEnumerator : System.Collections.IEnumerator
    {
        private readonly IList<GeometrySection> nodeIndexList = new List<GeometrySection>();
        private int position = -1;

        /// <summary>
        /// Each node is cloned when the enumerator is made, so the list holds clones, not the
        /// tree's nodes. Sections follow the dictionary's enumeration order, which is not
        /// guaranteed to be sorted by key.
        /// </summary>
        internal GeometrySectionEnumerator(Dictionary<int, IGeometryNode> nodes)
        {
            foreach (KeyValuePair<int, IGeometryNode> node in nodes)
            {
                GeometrySection section = new GeometrySection(node.Key, node.Value.Clone());
                this.nodeIndexList.Add(section);
            }
        }

        /// <summary>
        /// Returns null instead of throwing when read before the first MoveNext, after Reset, or on
        /// an empty list.
        /// </summary>
        public GeometrySection Current
        {
            get
            {
                if (this.position >= this.nodeIndexList.Count || this.position <= -1)
                {
                    return null;
                }
                return this.nodeIndexList[this.position];
            }
        }
        
        object System.Collections.IEnumerator.Current => this.Current;

        /// <summary>
        /// Advances only while another element exists. Example with 3 sections: three calls move
        /// position to 0, 1 and 2 and return true. The fourth returns false and leaves position at
        /// 2, so Current still yields the last section.
        /// </summary>
        public bool MoveNext()
        {
            if (this.position >= this.nodeIndexList.Count - 1)
            {
                return false;
            }

            ++this.position;
            return true;
        }

        /// <summary>
        /// Rewinds to before the first element; the list of sections is not rebuilt.
        /// </summary>
        public void Reset()
        {
            this.position = -1;
        }
    }

    /// <summary>
    /// Plane given by an origin and two axis vectors held relative to that origin. The default uses
    /// a new Point as the origin and axes of length 1000 along global X and Y.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("B8A49E2D-95AD-445E-BF5C-56E1E0BCF6E4")]
    public sealed class Plane
    {
        private GarlaDor.Geometry3d.Point _Origin;
        public GarlaDor.Geometry3d.Point Origin
        {
            get
            {
                return _Origin;
            }
            set
            {
                _Origin = value;
            }
        }
        private GarlaDor.Geometry3d.Vector _AxisX;
        public GarlaDor.Geometry3d.Vector AxisX
        {
            get
            {
                return _AxisX;
            }
            set
            {
                _AxisX = value;
            }
        }
        private GarlaDor.Geometry3d.Vector _AxisY;
        public GarlaDor.Geometry3d.Vector AxisY
        {
            get
            {
                return _AxisY;
            }
            set
            {
                _AxisY = value;
            }
        }

        public Plane()
        {
            this.Origin = new GarlaDor.Geometry3d.Point();
            this.AxisX = new GarlaDor.Geometry3d.Vector(1000, 0, 0);
            this.AxisY = new GarlaDor.Geometry3d.Vector(0, 1000, 0);
        }

        /// <summary>
        /// The struct stores each axis as a global end point, so the origin is added to each axis
        /// after copying. Example: Origin (100, 200, 0) and AxisX (1000, 0, 0) give d.AxisX =
        /// (1100, 200, 0).
        /// </summary>
        internal void ToStruct(ref GarlaDor.ModelInternal.dotPlane_t d)
        {
            d.Origin.ToStruct(this.Origin);
            d.AxisX.ToStruct(this.AxisX);
            d.AxisY.ToStruct(this.AxisY);
            // AxisX and AxisY must be expressed relative to Global Coordinate System
            d.AxisX.X = d.AxisX.X + d.Origin.X;
            d.AxisX.Y = d.AxisX.Y + d.Origin.Y;
            d.AxisX.Z = d.AxisX.Z + d.Origin.Z;
            d.AxisY.X = d.AxisY.X + d.Origin.X;
            d.AxisY.Y = d.AxisY.Y + d.Origin.Y;
            d.AxisY.Z = d.AxisY.Z + d.Origin.Z;
        }

        /// <summary>
        /// Reverses ToStruct by subtracting the origin from each axis end point before reading the
        /// axes. Because P is passed by ref, the caller's struct is left holding the local vectors.
        /// Example: AxisX (1100, 200, 0) with origin (100, 200, 0) yields AxisX (1000, 0, 0).
        /// </summary>
        internal void FromStruct(ref GarlaDor.ModelInternal.dotPlane_t P)
        {
            P.Origin.FromStruct(Origin);
            // AxisX and AxisY are local vectors relative to the origin of the plane
            P.AxisX.X = P.AxisX.X - P.Origin.X;
            P.AxisX.Y = P.AxisX.Y - P.Origin.Y;
            P.AxisX.Z = P.AxisX.Z - P.Origin.Z;
            P.AxisY.X = P.AxisY.X - P.Origin.X;
            P.AxisY.Y = P.AxisY.Y - P.Origin.Y;
            P.AxisY.Z = P.AxisY.Z - P.Origin.Z;
            P.AxisX.FromStruct(this.AxisX);
            P.AxisY.FromStruct(this.AxisY);
        }
    }

    /// <summary>
    /// Ordered list of 3D points exchanged either as a fixed-size struct of MAX_POLYGON_POINTS
    /// slots or as a variable-length list. Only the struct path applies that limit.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("C0D026B9-E6F2-41C9-B897-BE0035CBFFA0")]
    public sealed class Polygon
    {
        public const int MAX_POLYGON_POINTS = 99;
        public const int MIN_POLYGON_POINTS = 3;

        private System.Collections.ArrayList _Points;
        public System.Collections.ArrayList Points
        {
            get
            {
                return _Points;
            }
            set
            {
                _Points = value;
            }
        }

        public Polygon()
        {
            this.Points = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Throws OverflowException for more than 99 points before allocating anything. Otherwise
        /// it copies each point into its slot and leaves the unused slots zero. The foreach casts
        /// every entry to Point, so a foreign object throws InvalidCastException.
        /// </summary>
        internal void ToStruct(ref GarlaDor.ModelInternal.dotPolygon_t DotPolygon)
        {
            int i = 0;
            if (Points.Count > MAX_POLYGON_POINTS)
                throw new System.OverflowException();
            DotPolygon.nPoints = Points.Count;
            DotPolygon.aX = new double[MAX_POLYGON_POINTS];
            DotPolygon.aY = new double[MAX_POLYGON_POINTS];
            DotPolygon.aZ = new double[MAX_POLYGON_POINTS];
            foreach (GarlaDor.Geometry3d.Point p in Points)
            {
                DotPolygon.aX[i] = p.X;
                DotPolygon.aY[i] = p.Y;
                DotPolygon.aZ[i] = p.Z;
                i++;
            }
        }

        /// <summary>
        /// Reads at most MAX_POLYGON_POINTS entries even when nPoints is larger, so an oversized
        /// count is truncated rather than rejected.
        /// </summary>
        internal void FromStruct(ref GarlaDor.ModelInternal.dotPolygon_t DotPolygon)
        {
            Points.Clear();
            for (int i = 0; i < DotPolygon.nPoints && i < MAX_POLYGON_POINTS; i++)
            {
                GarlaDor.Geometry3d.Point p = new GarlaDor.Geometry3d.Point();
                p.X = DotPolygon.aX[i];
                p.Y = DotPolygon.aY[i];
                p.Z = DotPolygon.aZ[i];
                Points.Add(p);
            }
        }

        /// <summary>
        /// Like Contour.ToList, skips entries that are not Points and wraps each remaining one in a
        /// dotPoint_t.
        /// </summary>
        internal void ToList(out List<GarlaDor.Internal.dotPoint_t> polygon)
        {
            polygon = new List<GarlaDor.Internal.dotPoint_t>();

            foreach (object o in Points)
            {
                GarlaDor.Geometry3d.Point p = o as GarlaDor.Geometry3d.Point;
                if (p == null)
                    continue;
                var d = new GarlaDor.Internal.dotPoint_t(p);
                polygon.Add(d);
            }
        }

        /// <summary>
        /// Clears, then appends one new Point per struct with no upper limit, so a polygon filled
        /// here can hold more points than ToStruct accepts.
        /// </summary>
        internal void FromList(List<GarlaDor.Internal.dotPoint_t> polygon)
        {
            Points.Clear();

            foreach (var point in polygon)
            {
                GarlaDor.Geometry3d.Point p = new GarlaDor.Geometry3d.Point(point.X, point.Y, point.Z);
                Points.Add(p);
            }
        }
    }

    /// <summary>
    /// Geometry-tree node that wraps a Contour and is flagged as automatic or not; both properties
    /// are set only by the constructor.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("B00606A6-3A97-48A5-B841-911FE29E3A3A")]
    public sealed class PolygonNode : IGeometryNode
    {
        public PolygonNode(Contour contour, bool isAutomaticNode = false)
        {
            this.Contour = contour;
            this.IsAutomatic = isAutomaticNode;
        }

        public bool IsAutomatic { get; private set; }
        public Contour Contour { get; private set; }

        public void AcceptVisitor(IGeometryNodeVisitor visitor)
        {
            if (visitor != null)
            {
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// Rebuilds the contour point by point through AddContourPoint, copying the coordinates and
        /// the chamfer's X, Y and Type into new objects, and keeps IsAutomatic. The foreach casts
        /// each entry to ContourPoint, so a foreign object in the source list throws
        /// InvalidCastException.
        /// </summary>
        public IGeometryNode Clone()
        {
            var contourPoints = this.Contour.ContourPoints;
            var contour = new Contour();
            foreach (ContourPoint contourPoint in contourPoints)
            {
                var point = new GarlaDor.Geometry3d.Point(contourPoint.X, contourPoint.Y, contourPoint.Z);
                var chamfer = new Chamfer(contourPoint.Chamfer.X, contourPoint.Chamfer.Y, contourPoint.Chamfer.Type);
                contour.AddContourPoint(new ContourPoint(point, chamfer));
            }
            return new PolygonNode(contour, this.IsAutomatic);
        }
    }
}
