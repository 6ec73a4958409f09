using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace GarlaDor.Solid {
    /// <summary>
    /// Provides access to the edges of a shell
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("4700AE81-D8AB-461D-AA75-8A4668F0B696")]
    public sealed class EdgeEnumerator : IEnumerator {
        private readonly IEnumerator enumerator;

        internal EdgeEnumerator(IEnumerator enumerator) {
            this.enumerator = enumerator;
        }

        /// <summary>
        /// Gets the current edge.
        /// </summary>
        /// <value>The current edge</value>
        public object Current {
            get {
                // A null inner enumerator acts as an empty sequence: Current is null, MoveNext is
                // false and Reset does nothing.
                if (this.enumerator == null)
                    return null;
                // Each read returns a fresh clone, so callers never receive the list's own Edge,
                // but the clone reports shell index -1.
                Edge edge = this.enumerator.Current as Edge;
                return edge == null ? null : edge.Clone();
            }
        }

        /// <summary>
        /// Advances the enumerator to the next edge of the shell
        /// </summary>
        /// <returns>True if the enumerator was successfully advanced to the next edge; false if the enumerator has passed the end of the shell.</returns>
        public Boolean MoveNext() {
            // Returns false rather than throwing when there is no inner enumerator.
            return this.enumerator != null && this.enumerator.MoveNext();
        }

        /// <summary>
        /// Sets the enumerator to its initial position, which is before the first edge in the shell.
        /// </summary>
        public void Reset() {
            if (this.enumerator != null)
                this.enumerator.Reset();
        }
    }
}
