/*
 * An int type, an int automatic setting and a double distance. dotRebarSpacing_t embeds two of
 * these, one for the start and one for the end.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("39101F9B-4E34-4E5F-AB78-DEB241ADDFB6")]
    [Serializable]
    public struct dotRebarSpacingOffset_t
    {
        public int Type;
        public int Automatic;
        public double Distance;
    };
}
