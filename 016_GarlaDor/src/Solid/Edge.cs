using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;

namespace GarlaDor.Solid {
    /// <summary>
    /// Provides access to edge data
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("4DFDEEA6-4BB0-4222-B993-EBC2BD5A6FC9")]
    public sealed class Edge : ICloneable {
        /// <summary>
        /// Specifies edge geometric types.
        /// </summary>
        public enum EdgeTypeEnum {
            /// <summary>
            /// This is a straight line.
            /// </summary>
            EDGE_TYPE_NORMAL,
            /// <summary>
            /// Curved surface.
            /// </summary>
            EDGE_TYPE_CURVED_SURFACE,
            /// <summary>
            /// Hidden edge.
            /// </summary>
            EDGE_TYPE_HIDDEN,
        }

        private readonly EdgeTypeEnum type;
        private readonly Point startPoint;
        private readonly Point endPoint;
        private readonly int shellIndex;

        /// <summary>
        /// A shell index of -1 is used when the edge is not tied to a shell.
        /// </summary>
        internal Edge(EdgeTypeEnum type, Point startPoint, Point endPoint)
            : this(type, startPoint, endPoint, -1) {
        }

        /// <summary>
        /// The points are stored as given, so callers share them with this edge.
        /// </summary>
        internal Edge(EdgeTypeEnum type, Point startPoint, Point endPoint, int shellIndex) {
            this.type = type;
            this.startPoint = startPoint;
            this.endPoint = endPoint;
            this.shellIndex = shellIndex;
        }

        /// <summary>
        /// Gets the type of the edge.
        /// </summary>
        /// <value>The type of the edge</value>
        public EdgeTypeEnum Type {
            get {
                return this.type;
            }
        }

        /// <summary>
        /// Gets the start point of the edge.
        /// </summary>
        /// <value>The start point of the edge</value>
        public Point StartPoint {
            get {
                return this.startPoint;
            }
        }

        /// <summary>
        /// Gets the end point of the edge.
        /// </summary>
        /// <value>The end point of the edge</value>
        public Point EndPoint {
            get {
                return this.endPoint;
            }
        }

        /// <summary>
        /// Holds -1 unless a shell index was supplied to the constructor.
        /// </summary>
        internal int ShellIndex {
            get {
                return this.shellIndex;
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public Object Clone() {
            // The clone drops the shell index, so it always reports -1; the points are shared with
            // the original, not copied.
            return new Edge(this.type, this.startPoint, this.endPoint);
        }
    }
}
