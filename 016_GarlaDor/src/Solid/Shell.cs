using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GarlaDor.Solid {
    /// <summary>
    /// Provides access to shell data
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D77611C9-102D-47A8-AD5F-1B8D0DFAF87B")]
    public sealed class Shell {
        private readonly List<Edge> edgeList;
        private readonly List<Face> faceList;

        /// <summary>
        /// The lists are kept by reference, not copied, so later changes to them are visible
        /// through the enumerators.
        /// </summary>
        internal Shell(List<Edge> edgeList, List<Face> faceList) {
            this.edgeList = edgeList;
            this.faceList = faceList;
        }

        /// <summary>
        /// Gets the face enumerator.
        /// </summary>
        /// <returns></returns>
        public FaceEnumerator GetFaceEnumerator() {
            return new FaceEnumerator(this.faceList);
        }

        /// <summary>
        /// Gets the edge enumerator.
        /// </summary>
        /// <returns></returns>
        public EdgeEnumerator GetEdgeEnumerator() {
            // A new enumerator is returned on each call, so walks are independent; changing the
            // list during a walk makes the underlying enumerator throw.
            return new EdgeEnumerator(this.edgeList.GetEnumerator());
        }
    }
}
