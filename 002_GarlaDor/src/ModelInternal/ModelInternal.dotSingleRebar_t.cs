/*
 * A reinforcement record with start and end hooks and a polygon, all embedded by value, with no
 * spacing or array fields of its own beyond those nested inside.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal
{
    [Guid("34E8A311-0D1D-40B9-816E-F411B12C8B28")]
    [Serializable]
    public struct dotSingleRebar_t
    {
        public dotReinforcement_t Reinforcement;

        public dotRebarHookData_t StartHook;
        public dotRebarHookData_t EndHook;

        public dotPolygon_t Polygon;
    }
}
