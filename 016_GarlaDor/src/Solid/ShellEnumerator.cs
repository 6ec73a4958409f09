using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GarlaDor.Solid {
    /// <summary>
    /// Provides access to the shells of a solid
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("B910988C-EAA2-4706-A88D-591FD6C747A8")]
    public sealed class ShellEnumerator : IEnumerator {
        private readonly IEnumerator enumerator;

        internal ShellEnumerator(List<Shell> shells) {
            // A null list throws here, so the null checks below never see a null enumerator from
            // this constructor.
            this.enumerator = shells.GetEnumerator();
        }

        /// <summary>
        /// Gets the current shell.
        /// </summary>
        /// <value>The current shell</value>
        public object Current {
            get {
                // Unlike edges, shells are returned as the list's own instances, not clones.
                return this.enumerator == null ? null : this.enumerator.Current as Shell;
            }
        }

        /// <summary>
        /// Advances the enumerator to the next shell of the solid
        /// </summary>
        /// <returns>True if the enumerator was successfully advanced to the next shell; false if the enumerator has passed the end of the solid.</returns>
        public Boolean MoveNext() {
            return this.enumerator != null && this.enumerator.MoveNext();
        }

        /// <summary>
        /// Sets the enumerator to its initial position, which is before the first shell in the solid.
        /// </summary>
        public void Reset() {
            // Reset on a boxed List enumerator rewinds to before the first shell.
            if (this.enumerator != null)
                this.enumerator.Reset();
        }
    }
}
