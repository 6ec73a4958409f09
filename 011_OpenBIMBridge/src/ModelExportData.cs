/*
 * Defines the plain data shapes that the extractor fills and Program serializes to JSON as one
 * document. The root ModelExportData holds a connection status, project info, flat lists of parts,
 * bolt groups, assemblies, welds, cut planes and fittings, and error messages. Records refer to
 * each other only by integer model IDs (WeldData.MainPartId, AssemblyData.SecondaryIds,
 * CutPlaneData.FatherId), so a reader joins them on Id. Point3D copies coordinates out of the
 * geometry library's Point so the output holds only these types.
 */
using System.Collections.Generic;
using GarlaDor.Model;
using GarlaDor.Geometry3d;

namespace OpenBIM.Bridge
{
    /// <summary>
    /// List properties start as empty lists, so the serializer writes [] rather than null and
    /// callers can Add without checks; ConnectionStatus and ProjectInfo have no default and stay
    /// null until set.
    /// </summary>
    public class ModelExportData
    {
        public string ConnectionStatus { get; set; }
        public ProjectInfoData ProjectInfo { get; set; }
        public List<StructuralObject> StructuralObjects { get; set; } = new List<StructuralObject>();
        public List<BoltGroupData> BoltGroups { get; set; } = new List<BoltGroupData>();
        public List<AssemblyData> Assemblies { get; set; } = new List<AssemblyData>();
        public List<WeldData> Welds { get; set; } = new List<WeldData>();
        public List<CutPlaneData> CutPlanes { get; set; } = new List<CutPlaneData>();
        public List<FittingData> Fittings { get; set; } = new List<FittingData>();
        /// <summary>
        /// Program returns exit code 2 when this list is non-empty, so a partial export is still
        /// written but flagged.
        /// </summary>
        public List<string> Errors { get; set; } = new List<string>();
    }

    /// <summary>
    /// One exported part. Which fields are filled depends on ObjectType: beams and columns get
    /// StartPoint, EndPoint and a computed Length, poly beams get ContourPoints and a Length from a
    /// report property, and contour plates get ContourPoints and Thickness; anything not set stays
    /// null or 0.
    /// </summary>
    public class StructuralObject
    {
        public int Id { get; set; }
        public string GUID { get; set; }
        public string ObjectType { get; set; } // Beam, Column, PolyBeam, ContourPlate
        public string Name { get; set; }
        public string Profile { get; set; }
        public string Material { get; set; }
        public string Class { get; set; }
        public string Finish { get; set; }

        // Geometry
        public Point3D StartPoint { get; set; }
        public Point3D EndPoint { get; set; }
        /// <summary>
        /// Not initialized, so it is null in the JSON for straight beams.
        /// </summary>
        public List<Point3D> ContourPoints { get; set; }

        // Manufacturing / Parts
        public string PartMark { get; set; }
        public string PartNumber { get; set; }
        public string AssemblyNumber { get; set; }
        public int Phase { get; set; }
        
        // Dimensions
        public double Length { get; set; }
        public double Thickness { get; set; }
        public string BeamType { get; set; } // e.g. BEAM, COLUMN
        
        // Dependencies
        public List<int> BoltIds { get; set; } = new List<int>();
        public List<int> WeldIds { get; set; } = new List<int>();
        public List<int> BooleanIds { get; set; } = new List<int>();
        public List<int> ReinforcementIds { get; set; } = new List<int>();
    }

    public class Point3D
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Point3D() { }
        /// <summary>
        /// A null point leaves X, Y and Z at 0, so a missing point reads as the origin and the two
        /// cases can't be told apart.
        /// </summary>
        public Point3D(GarlaDor.Geometry3d.Point pt)
        {
            if (pt != null)
            {
                X = pt.X;
                Y = pt.Y;
                Z = pt.Z;
            }
        }
    }

    public class BoltGroupData
    {
        public int Id { get; set; }
        public string GUID { get; set; }
        public double BoltSize { get; set; }
        public string Standard { get; set; }
        public string Type { get; set; }
        public double Tolerance { get; set; }
        public Point3D FirstPosition { get; set; }
        public Point3D SecondPosition { get; set; }
        /// <summary>
        /// 0 means the group had no part in that role, because the extractor sets these only when
        /// the part is not null.
        /// </summary>
        public int PartToBoltToId { get; set; }
        public int PartToBeBoltedId { get; set; }
        public string ThreadInMaterial { get; set; }
        public List<Point3D> Positions { get; set; } = new List<Point3D>();
    }

    public class WeldData
    {
        public int Id { get; set; }
        public string GUID { get; set; }
        public int MainPartId { get; set; }
        public int SecondaryPartId { get; set; }
        public double SizeAbove { get; set; }
        public double SizeBelow { get; set; }
        public string TypeAbove { get; set; }
        /// <summary>
        /// The extractor always overwrites this default from the weld itself.
        /// </summary>
        public bool ShopWeld { get; set; } = true;
    }

    /// <summary>
    /// AxisX and AxisY are direction vectors kept in Point3D for their three components; FatherId
    /// is the part whose boolean list the cut was found in.
    /// </summary>
    public class CutPlaneData
    {
        public int Id { get; set; }
        public int FatherId { get; set; }
        public Point3D Origin { get; set; }
        public Point3D AxisX { get; set; }
        public Point3D AxisY { get; set; }
    }

    public class FittingData
    {
        public int Id { get; set; }
        public int FatherId { get; set; }
        public Point3D Origin { get; set; }
        public Point3D AxisX { get; set; }
        public Point3D AxisY { get; set; }
    }

    /// <summary>
    /// Built once per assembly ID even though each of its parts leads to it; AssemblyMark joins
    /// prefix and start number, e.g. prefix "A" and start 12 give "A12".
    /// </summary>
    public class AssemblyData
    {
        public int Id { get; set; }
        public string GUID { get; set; }
        public string AssemblyMark { get; set; }
        public string Type { get; set; }
        public int MainPartId { get; set; }
        public List<int> SecondaryIds { get; set; } = new List<int>();
        public List<int> SubAssemblyIds { get; set; } = new List<int>();
    }

    public class ProjectInfoData
    {
        public string Name { get; set; }
        public string Number { get; set; }
        public string Designer { get; set; }
        public string Description { get; set; }
        public string Builder { get; set; }
        public string Location { get; set; }
        public string Address { get; set; }
        public string Town { get; set; }
        public string Region { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string Info1 { get; set; }
        public string Info2 { get; set; }
        public string GUID { get; set; }
    }
}
