/*
 * Three doubles and an int shape code, embedded by value as start and end hooks in the group, mesh
 * and single-rebar structs.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("C0C232F5-2911-4938-AFDF-F3AC1AC745F3")]
    [Serializable]
    public struct dotRebarHookData_t
    {
        public double Angle;
        public double Radius;
        public double Length;
        public int Shape;
    };
}
