// Stand-in for the CAD application's control splines and polycurves, base points, surface objects, pour breaks, pour objects and pour units of the open model.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    /// <summary>dotExportCreate/ModifyControlSpline: the spline, its points followed by its slopes, and the two counts.</summary>
    public delegate int SplineEntry(IntPtr spline, IntPtr points, IntPtr pointCount, IntPtr slopeCount);

    /// <summary>
    /// A control spline or polycurve, surface object or pour break as model.xml keeps it (the
    /// StoredObject's Data): its struct, its points (a polycurve's with their roles, the API's
    /// PolycurveSerialization types) or its mesh's points, and its mesh's int list.
    /// </summary>
    [DataContract]
    [KnownType(typeof(dotControlObject_t))]
    [KnownType(typeof(dotSurfaceObject_t))]
    [KnownType(typeof(dotPolymeshObject_t))]
    public sealed class StoredShape
    {
        [DataMember]
        public object Shape;

        [DataMember]
        public List<dotPoint_t> Points = new List<dotPoint_t>();

        [DataMember]
        public List<int> Roles = new List<int>();

        [DataMember]
        public List<int> Mesh = new List<int>();
    }

    public sealed partial class Application
    {
        /// <summary>The last selected mesh's points, handed out by the point list import entry.</summary>
        private List<dotPoint_t> pointsToImport = new List<dotPoint_t>();

        /// <summary>The model's base points (model.xml may have none).</summary>
        private List<dotBasePointData_t> BasePoints => model.BasePoints ?? (model.BasePoints = new List<dotBasePointData_t>());

        partial void RegisterModelShapes()
        {
            RegisterWithMoreArguments("dotExportCreateControlSpline", new SplineEntry((spline, points, count, slopes) => SetPoints(CreateShape<dotControlObject_t>(spline), Items<dotContourPoint_t>(points, count).Select(point => point.Point))));
            RegisterWithMoreArguments("dotExportModifyControlSpline", new SplineEntry((spline, points, count, slopes) => SetPoints(ModifyHeld<dotControlObject_t>(spline)?.Data as StoredShape, Items<dotContourPoint_t>(points, count).Select(point => point.Point))));
            RegisterWithMoreArguments("dotExportSelectControlSpline", new ContourEntry((spline, points, count) => GiveItems(SelectHeld<dotControlObject_t>(spline), points, count, shape => shape.Points.Select(point => new dotContourPoint_t { Point = point }))));
            RegisterWithMoreArguments("dotExportCreateControlPolycurve", new ContourEntry((curve, points, count) => SetCurve(CreateShape<dotControlObject_t>(curve), Items<dotPolycurvePoint_t>(points, count))));
            RegisterWithMoreArguments("dotExportModifyControlPolycurve", new ContourEntry((curve, points, count) => SetCurve(ModifyHeld<dotControlObject_t>(curve)?.Data as StoredShape, Items<dotPolycurvePoint_t>(points, count))));
            RegisterWithMoreArguments("dotExportSelectControlPolycurve", new ContourEntry((curve, points, count) => GiveItems(SelectHeld<dotControlObject_t>(curve), points, count, shape => shape.Points.Zip(shape.Roles, (point, role) => new dotPolycurvePoint_t { Point = point, Type = role }))));

            Register("dotExportCreateSurfaceObject", (pointer, unused) => SetMesh(CreateShape<dotSurfaceObject_t>(pointer), Marshal.PtrToStructure<dotSurfaceObject_t>(pointer).Polymesh));
            Register("dotExportModifySurfaceObject", (pointer, unused) => SetMesh(ModifyHeld<dotSurfaceObject_t>(pointer)?.Data as StoredShape, Marshal.PtrToStructure<dotSurfaceObject_t>(pointer).Polymesh));
            Register("dotExportSelectSurfaceObject", (pointer, unused) => GiveMesh(SelectHeld<dotSurfaceObject_t>(pointer)));
            Register("dotExportGetParentObject", (surfaceId, unused) => (Find(new dotIdentifier_t { ID = (int)(long)surfaceId })?.Data as StoredShape)?.Shape is dotSurfaceObject_t surface ? surface.RelatedObjectId : 0);
            Register("dotExportCreatePourBreak", (pointer, unused) => SetMesh(CreateShape<dotPolymeshObject_t>(pointer), Marshal.PtrToStructure<dotPolymeshObject_t>(pointer).Polymesh));
            Register("dotExportModifyPourBreak", (pointer, unused) => SetMesh(ModifyHeld<dotPolymeshObject_t>(pointer)?.Data as StoredShape, Marshal.PtrToStructure<dotPolymeshObject_t>(pointer).Polymesh));
            Register("dotExportSelectPourBreak", (pointer, unused) => GiveMesh(SelectHeld<dotPolymeshObject_t>(pointer)));
            // Pour objects and units are made by the application only: held in model.xml, they select and modify.
            Register("dotExportSelectPourObject", (pointer, unused) => SelectHeld<dotPourObject_t>(pointer) != null ? 1 : 0);
            Register("dotExportModifyPourObject", (pointer, unused) => ModifyHeld<dotPourObject_t>(pointer) != null ? 1 : 0);
            Register("dotExportSelectPourUnit", (pointer, unused) => SelectHeld<dotPourUnit_t>(pointer) != null ? 1 : 0);
            Register("dotExportModifyPourUnit", (pointer, unused) => ModifyHeld<dotPourUnit_t>(pointer) != null ? 1 : 0);

            Register("dotImportPointListHandler", Struct((ref dotnetPointList_t list) =>
            {
                List<dotPoint_t> chunk = pointsToImport.Skip(list.IndexCurrentItem).Take(list.aPointList.Length / 3).ToList();
                for (int i = 0; i < chunk.Count; i++)
                {
                    list.aPointList[3 * i] = chunk[i].X;
                    list.aPointList[3 * i + 1] = chunk[i].Y;
                    list.aPointList[3 * i + 2] = chunk[i].Z;
                }
                list.NumberItems = pointsToImport.Count;
                list.NumberItemsInSet = chunk.Count;
                list.IndexCurrentItem += chunk.Count;
                return 1;
            }));

            RegisterBasePoints();
        }

        /// <summary>
        /// Base points are kept in model.xml apart from the objects (they are no model objects), found
        /// by GUID; one of them is the current one after SetAsCurrent.
        /// </summary>
        private void RegisterBasePoints()
        {
            Register("dotExportCreateBasePoint", Struct((ref dotBasePointData_t basePoint) =>
            {
                basePoint.Id = ++model.LastId;
                basePoint.aGuid = Guid.NewGuid().ToString();
                BasePoints.Add(basePoint);
                return 1;
            }));
            Register("dotExportModifyBasePoint", Struct((ref dotBasePointData_t basePoint) =>
            {
                int index = BasePointIndex(basePoint.aGuid);
                if (index < 0)
                {
                    return 0;
                }
                basePoint.Id = BasePoints[index].Id;
                BasePoints[index] = basePoint;
                return 1;
            }));
            Register("dotExportDeleteBasePoint", Struct((ref dotBasePointData_t basePoint) =>
            {
                int index = BasePointIndex(basePoint.aGuid);
                if (index < 0)
                {
                    return 0;
                }
                BasePoints.RemoveAt(index);
                return 1;
            }));
            Register("dotExportSetAsCurrentBasePoint", (guid, value) =>
            {
                int index = BasePointIndex(Marshal.PtrToStringAnsi(guid));
                if (index < 0)
                {
                    return 0;
                }
                // Setting one current unsets the others; unsetting leaves none current.
                for (int i = 0; i < BasePoints.Count; i++)
                {
                    dotBasePointData_t basePoint = BasePoints[i];
                    basePoint.IsCurrentBasePoint = i == index && (int)(long)value != 0 ? 1 : 0;
                    BasePoints[i] = basePoint;
                }
                return 1;
            });
            Register("dotExportConvertToBasePoint", (guid, point) => ConvertBasePoint(guid, point, true));
            Register("dotExportConvertFromBasePoint", (guid, point) => ConvertBasePoint(guid, point, false));
        }

        private int BasePointIndex(string guid)
        {
            return BasePoints.FindIndex(basePoint => string.Equals(basePoint.aGuid, guid, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Converts the point in place between the model and the base point's system: its origin at
        /// LocationInModel, its X axis turned AngleToNorth radians from the model's X about Z (as the
        /// API's GetCoordinateSystem gives it), where the origin has the coordinates EastWest,
        /// NorthSouth and Elevation.
        /// </summary>
        private int ConvertBasePoint(IntPtr guid, IntPtr pointer, bool toBasePoint)
        {
            int index = BasePointIndex(Marshal.PtrToStringAnsi(guid));
            if (index < 0)
            {
                return 0;
            }
            dotBasePointData_t held = BasePoints[index];
            double cos = Math.Cos(held.AngleToNorth), sin = Math.Sin(held.AngleToNorth);
            var system = new CoordinateSystem(new Point(held.LocationInModelX, held.LocationInModelY, held.LocationInModelZ), new Vector(cos, sin, 0), new Vector(-sin, cos, 0));
            var origin = new Point(held.EastWest, held.NorthSouth, held.Elevation);
            dotPoint_t point = Marshal.PtrToStructure<dotPoint_t>(pointer);
            var given = new Point(point.X, point.Y, point.Z);
            Point converted = toBasePoint ? MatrixFactory.ToCoordinateSystem(system).Transform(given) + origin : MatrixFactory.FromCoordinateSystem(system).Transform(given - origin);
            Marshal.StructureToPtr(new dotPoint_t(converted), pointer, false);
            return 1;
        }

        /// <summary>Holds a new object of the struct at the pointer as a shape; it gets an identifier and GUID, written back.</summary>
        private StoredShape CreateShape<T>(IntPtr pointer)
        {
            StoredObject stored = NewObject(pointer);
            var shape = new StoredShape { Shape = Marshal.PtrToStructure<T>(pointer) };
            stored.Data = shape;
            return shape;
        }

        /// <summary>The struct a held object keeps: its Data, or a shape's struct.</summary>
        private static object Held(StoredObject stored)
        {
            return stored.Data is StoredShape shape ? shape.Shape : stored.Data;
        }

        /// <summary>The object the struct's header names, when it keeps a struct of this kind and is of the header's type.</summary>
        private StoredObject FindHeld<T>(IntPtr pointer)
        {
            dotModelObject_t header = Marshal.PtrToStructure<dotModelObject_t>(pointer);
            StoredObject stored = Find(header.Object.Identifier);
            return stored != null && Held(stored) is T && stored.Type.PrimaryType == header.Type.PrimaryType ? stored : null;
        }

        /// <summary>Writes the held struct to the pointer; null when there is no such object.</summary>
        private StoredObject SelectHeld<T>(IntPtr pointer) where T : struct
        {
            StoredObject stored = FindHeld<T>(pointer);
            if (stored != null)
            {
                Select<T>(pointer, found => (T)Held(found));
            }
            return stored;
        }

        /// <summary>Gives the held object the struct passed (it keeps its identifier, GUID and type); null when there is no such object.</summary>
        private StoredObject ModifyHeld<T>(IntPtr pointer)
        {
            StoredObject stored = FindHeld<T>(pointer);
            if (stored == null)
            {
                return null;
            }
            T data = Modified<T>(pointer, stored);
            if (stored.Data is StoredShape shape)
            {
                shape.Shape = data;
            }
            else
            {
                stored.Data = data;
            }
            return stored;
        }

        /// <summary>The count items of a native array the API passed.</summary>
        private static List<T> Items<T>(IntPtr items, IntPtr count)
        {
            return Enumerable.Range(0, (int)(long)count).Select(i => Marshal.PtrToStructure<T>(items + i * Marshal.SizeOf<T>())).ToList();
        }

        private static int SetPoints(StoredShape shape, IEnumerable<dotPoint_t> points)
        {
            if (shape == null)
            {
                return 0;
            }
            shape.Points = points.ToList();
            return 1;
        }

        private static int SetCurve(StoredShape shape, List<dotPolycurvePoint_t> points)
        {
            if (shape != null)
            {
                shape.Roles = points.Select(point => point.Type).ToList();
            }
            return SetPoints(shape, points.Select(point => point.Point));
        }

        /// <summary>The shape's items as a native array the API copies and frees, and their count (none when there is no such object).</summary>
        private static int GiveItems<T>(StoredObject stored, IntPtr items, IntPtr count, Func<StoredShape, IEnumerable<T>> list) where T : struct
        {
            List<T> given = stored == null ? new List<T>() : list((StoredShape)stored.Data).ToList();
            Marshal.WriteIntPtr(items, NativeArray(given));
            Marshal.WriteInt32(count, given.Count);
            return stored == null ? 0 : 1;
        }

        /// <summary>The mesh the client exported before the call (its int and point lists), when the struct says it sent one.</summary>
        private int SetMesh(StoredShape shape, dotPolymesh_t polymesh)
        {
            if (shape == null)
            {
                return 0;
            }
            bool sent = polymesh.nPolymeshes > 0;
            shape.Mesh = sent ? ExportedBy(exportedInts, polymesh.ClientId) : new List<int>();
            List<double> values = sent && exportedPoints.TryGetValue(polymesh.ClientId.ProcessId + "/" + polymesh.ClientId.ThreadId, out List<double> points) ? points : new List<double>();
            shape.Points = Enumerable.Range(0, values.Count / 3).Select(i => new dotPoint_t { X = values[3 * i], Y = values[3 * i + 1], Z = values[3 * i + 2] }).ToList();
            return 1;
        }

        /// <summary>The selected mesh's int and point lists wait for the list import entries (the int list import is in Parts.cs).</summary>
        private int GiveMesh(StoredObject stored)
        {
            if (stored == null)
            {
                return 0;
            }
            var shape = (StoredShape)stored.Data;
            intsToImport = shape.Mesh;
            pointsToImport = shape.Points;
            return 1;
        }
    }
}
