/*
 * Three doubles in Dx, Dy, Dz order, marshaled sequentially as 24 contiguous bytes.
 */
using System;
using System.Runtime.InteropServices;

using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDor.Internal
{
    [Serializable]
    [GuidAttribute("9F2795F9-192A-407E-AFF1-645F235140DE")]
    public struct dotOffset_t
    {
        public double Dx;
        public double Dy;
        public double Dz;
    };
}
