/*
 * Interop-layout struct that holds a bounding box as a minimum and a maximum point, with
 * conversions between it and an AABB.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;

namespace GarlaDor.CatalogInternal
{
    [Serializable]
    [Guid("D406A461-6C1A-47D9-A0D0-E46DE7116577")]
    [StructLayout(LayoutKind.Sequential)]
    public struct dotExtrema_t
    {
        public dotPoint_t aMinPoint;
        public dotPoint_t aMaxPoint;

        /// <summary>
        /// Replaces both points with new dotPoint_t values built from the box's corners.
        /// </summary>
        public void ToStruct(AABB boundingBox)
        {
            aMinPoint = new dotPoint_t(boundingBox.MinPoint);
            aMaxPoint = new dotPoint_t(boundingBox.MaxPoint);
        }

        public void FromStruct(AABB boundingBox)
        {
            aMinPoint.FromStruct(boundingBox.MinPoint);
            aMaxPoint.FromStruct(boundingBox.MaxPoint);
        }
    }
}
