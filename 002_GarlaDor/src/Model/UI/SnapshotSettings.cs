using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Model.UI
{
    /// <summary>
    /// Structure defining the settings of created snapshots
    /// </summary>
    [Serializable]
    [Guid("1F063B11-4D54-4688-A5BB-3341C219FAD1")]
    public struct SnapshotSettings
    {
        /// <summary>
        ///  Draw resolution for snapshot (dots per inch)
        /// </summary>
        public int DPI;
        /// <summary>
        /// Width of snapshot in inches
        /// </summary>
        public double Width;
        /// <summary>
        /// Height of snapshot in inches
        /// </summary>
        public double Height;
        /// <summary>
        /// Set 1: Smooth lines OFF. Set 2: Smoot lines ON (clean up lines)
        /// </summary>
        public int UseSmoothLines;
        /// <summary>
        /// Line width for snapshot
        /// </summary>
        public int LineWidth;
        /// <summary>
        /// Set 0. If 1: snapshot with white background
        /// </summary>
        public int WhiteBG;
    }
}
