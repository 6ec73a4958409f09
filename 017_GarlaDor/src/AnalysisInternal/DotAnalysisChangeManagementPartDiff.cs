/*
 * Holds one difference between a part's physical and analysis data in a flat, fixed-size layout
 * and turns it into change-management diff objects on request. The string fields are inline
 * buffers of 128 or 256 characters, and the points are nested dotPoint_t structs. Each Get method
 * builds its Vector or Point from those structs, then wraps them with the part identifier the
 * caller passes in. Each diff getter reads only the fields for its kind: position, rotation,
 * profile or material. Only the position diff uses Type.
 */
using AnalysisChangeManagement = GarlaDor.AnalysisInternal.AnalysisChangeManagement;

namespace GarlaDor.AnalysisInternal
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor.Internal;
    using GarlaDor.Geometry3d;
    /// <summary>
    /// PosIndex is copied into every diff kind, so a rotation, profile or material diff carries the
    /// same index as a position diff built from the same record.
    /// </summary>
    [Serializable]
    [Guid("376F7F4C-BC6B-4A57-A269-4E20D577F6B1")]
    public struct DotAnalysisChangeManagementPartDiff
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string AnalysisModelName;
        public Int32 PartId;
        public Int32 TimeId;
        public Int32 ComparisonTimeId;
        public Int32 Index;
        public Int32 IsLastIndex;
        /// <summary>
        /// Type is cast straight to AnalysisChangeManagement.ObjectDiffEnum in
        /// GetPartPositionXyzDiff, so its numeric values must match that enum.
        /// </summary>
        public Int32 Type;
        // Position
        public Int32 PosIndex;
        /// <summary>
        /// PositionDelta is stored as a point struct but read back as a Vector. It is a
        /// displacement, while the two fields after it are positions.
        /// </summary>
        public dotPoint_t PositionDelta;
        public dotPoint_t PhysicalPosition;
        public dotPoint_t AnalysisPosition;
        // Rotation
        public Double PhysicalRotation;
        public Double AnalysisRotation;
        // Profile
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string PhysicalProfile;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string AnalysisProfile;
        // Material
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string PhysicalMaterial;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string AnalysisMaterial;

        /// <summary>
        /// Fills a new Vector from the nested point struct. The other two position getters do the
        /// same with Point.
        /// </summary>
        public Vector GetPositionDelta()
        {
            Vector vector = new Vector();
            PositionDelta.FromStruct(vector);
            return vector;
        }

        public Point GetPhysicalPosition()
        {
            Point point = new Point();
            PhysicalPosition.FromStruct(point);
            return point;
        }

        public Point GetAnalysisPosition()
        {
            Point point = new Point();
            AnalysisPosition.FromStruct(point);
            return point;
        }

        /// <summary>
        /// The identifier comes from the caller, not from the Int32 PartId field. Each call builds
        /// a new Vector and two new Points.
        /// </summary>
        public AnalysisChangeManagement.PartPositionXyzDiff GetPartPositionXyzDiff(Identifier partId)
        {
            return new AnalysisChangeManagement.PartPositionXyzDiff(partId, (AnalysisChangeManagement.ObjectDiffEnum)Type, PosIndex, GetPositionDelta(), GetPhysicalPosition(), GetAnalysisPosition());
        }

        public AnalysisChangeManagement.PartRotationDiff GetPartRotationDiff(Identifier partId)
        {
            return new AnalysisChangeManagement.PartRotationDiff(partId, PosIndex, PhysicalRotation, AnalysisRotation);
        }

        public AnalysisChangeManagement.PartProfileDiff GetPartProfileDiff(Identifier partId)
        {
            return new AnalysisChangeManagement.PartProfileDiff(partId, PosIndex, PhysicalProfile, AnalysisProfile);
        }

        public AnalysisChangeManagement.PartMaterialDiff GetPartMaterialDiff(Identifier partId)
        {
            return new AnalysisChangeManagement.PartMaterialDiff(partId, PosIndex, PhysicalMaterial, AnalysisMaterial);
        }
    }
}
