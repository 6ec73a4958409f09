/*
 * Joins two reinforcement records, each held whole by value, with an int type, lap length, offset,
 * clearance and bar positions. Each embedded record carries its own two 99-double arrays, so
 * instances are large.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("C9B61E3E-0C14-4D7E-AE9B-FBB1CE96C4D7")]
    [Serializable]
    public struct dotRebarSplice_t
    {
        public dotModelObject_t ModelObject;

        public dotReinforcement_t Reinforcement1;
        public dotReinforcement_t Reinforcement2;

        public int Type;
        public double LapLength;
        public double Offset;
        public double Clearance;

        public int BarPositions;
    }
}
