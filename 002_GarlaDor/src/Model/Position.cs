using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Position of a part relative to its reference line: in the work plane, in depth and in rotation.
    /// </summary>
    [Serializable]
    public sealed class Position
    {
        /// <summary>Position on the work plane.</summary>
        public enum PlaneEnum { MIDDLE, LEFT, RIGHT }
        /// <summary>Rotation around the reference line.</summary>
        public enum RotationEnum { FRONT, TOP, BACK, BELOW }
        /// <summary>Position in depth.</summary>
        public enum DepthEnum { MIDDLE, FRONT, BEHIND }

        /// <summary>Position on the work plane.</summary>
        public PlaneEnum Plane { get; set; }
        /// <summary>Offset on the work plane.</summary>
        public double PlaneOffset { get; set; }
        /// <summary>Rotation around the reference line.</summary>
        public RotationEnum Rotation { get; set; }
        /// <summary>Rotation angle added to Rotation, in degrees.</summary>
        public double RotationOffset { get; set; }
        /// <summary>Position in depth.</summary>
        public DepthEnum Depth { get; set; }
        /// <summary>Offset in depth.</summary>
        public double DepthOffset { get; set; }

        internal void ToStruct(ref dotPosition_t p)
        {
            p.Plane = (int)Plane;
            p.PlaneOffset = PlaneOffset;
            p.Rotation = (int)Rotation;
            p.RotationOffset = RotationOffset;
            p.Depth = (int)Depth;
            p.DepthOffset = DepthOffset;
        }

        internal void FromStruct(ref dotPosition_t p)
        {
            Plane = (PlaneEnum)p.Plane;
            PlaneOffset = p.PlaneOffset;
            Rotation = (RotationEnum)p.Rotation;
            RotationOffset = p.RotationOffset;
            Depth = (DepthEnum)p.Depth;
            DepthOffset = p.DepthOffset;
        }
    }
}
