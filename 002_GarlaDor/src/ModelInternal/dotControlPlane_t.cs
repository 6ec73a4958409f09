/*
 * Marshalling layout for a control plane: a model-object header, plane data, an integer magnetic
 * flag and a fixed-width name.
 */
using System;
using GarlaDor.Model;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Serializable()]
    [Guid("2A3D7445-4677-401A-94B0-8C7AE6AC5DD9")]
    public struct dotControlPlane_t
    {
        public dotModelObject_t ModelObject;
        public dotPlane_t Plane;
        public int IsMagnetic;
        /// <summary>
        /// Stored inline as an 80-character buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName;
    }
}
