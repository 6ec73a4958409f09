/*
 * Aggregates a strip, a hook, threading, length-adjustment and cranking struct by value, then an
 * int end type and a double hook rotation. The nested structs are laid out inline in this order.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Guid("010EC69F-CAFD-4143-BB24-0DED55118A2F")]
    [Serializable]
    public struct dotRebarEndDetailStrip_t
    {
        public dotRebarStrip_t RebarStrip;
        public dotRebarHookData_t RebarHookData;
        public dotRebarThreading_t RebarThreading;
        public dotRebarLengthAdjustment_t RebarLengthAdjustment;
        public dotRebarCranking_t RebarCranking;
        public int EndType;
        public double HookRotation;
    };
}
