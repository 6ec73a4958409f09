/*
 * An int number paired with a double distance; the column-aligned spacing in the declarations has
 * no effect.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("71DEA1F7-70AB-400C-AC99-A719D6F192AA")]
    [Serializable]
    public struct dotSpacingElement_t
    {
        public int    Number   ;
        public double Distance ;
    }
}
