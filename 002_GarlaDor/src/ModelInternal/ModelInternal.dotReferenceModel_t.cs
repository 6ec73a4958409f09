/*
 * Reference model placement record: a model object, a position point, three 255-character inline
 * strings, a scale, int visibility and workplane settings, a base point string, a rotation and two
 * axis vectors. Field order fixes the marshaled layout, so the point struct sits before the
 * strings.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("6FB5A483-ABE3-4D9F-AB99-ED99C565AB3B")]
    [Serializable]
    public struct dotReferenceModel_t
    {
        public dotModelObject_t ModelObject;

        public dotPoint_t Position;
        /// <summary>
        /// The bracketed attribute spreading over several lines is still a normal MarshalAs on the
        /// next field.
        /// </summary>
        [
        MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)
        ]
        public string aFilename;
        [
        MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)
        ]
        public string aActiveFilePath;
        [
        MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)
        ]
        public string aTitle;
        
        public double Scale;

        public int Visibility;
        public int UseWorkplane;
        [
        MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)
        ]
        public string aBasePointGuid;
        public double Rotation;

        /// <summary>
        /// The axis vectors are spread over six scalar fields, X axis first and then Y, so
        /// replacing them with a vector type would change the layout.
        /// </summary>
        public double AxisX_X;
        public double AxisX_Y;
        public double AxisX_Z;
        public double AxisY_X;
        public double AxisY_Y;
        public double AxisY_Z;
    }
}
