using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    // RebarThreadingDataNullable.cs
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0F5EB1DD-0F6E-4581-95BA-F5370152F41F")]
    public class RebarThreadingDataNullable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RebarThreadingDataNullable()
        {
            // All three start as null, meaning not set.
            ThreadingType = null;
            Length = null;
            ExtraFabricationLength = null;
        }

        #region Public properties
        /// <summary>
        /// Type of threading. If the threading type cannot be found (user defined), null is returned.
        /// Use ThreadingType also to clear threading from the rebar by assigning null.
        /// </summary>
        public string ThreadingType { get; set; }

        /// <summary>
        /// The length of the thread applied on the ThreadingType.
        /// </summary>
        public double? Length { get; set; }

        /// <summary>
        /// The extra fabrication length of the thread.
        /// </summary>
        public double? ExtraFabricationLength { get; set; }
        #endregion

        #region Internal functions

        /// <summary>
        /// Null is written as an empty string or as int.MinValue (-2147483648 once stored as a
        /// double), because the native record has no null.
        /// </summary>
        internal void ToStruct(ref GarlaDor.ModelInternal.dotRebarThreading_t dotThread)
        {
            dotThread.ThreadingType = ThreadingType ?? string.Empty;
            dotThread.Length = Length ?? int.MinValue;
            dotThread.ExtraFabLength = ExtraFabricationLength ?? int.MinValue;
        }

        internal void FromStruct(ref GarlaDor.ModelInternal.dotRebarThreading_t dotThread)
        {
            ThreadingType = dotThread.ThreadingType;
            Length = dotThread.Length;
            ExtraFabricationLength = dotThread.ExtraFabLength;
        }
        #endregion
    }
}
