/*
 * Declares the types exchanged between the dialog layer and native code: an owner notified of
 * value changes, three cdecl callbacks that receive a handle plus profile, rebar or shape data,
 * and a fixed-layout record that carries one unit operation with its value, text, label and
 * decimals.
 */
using GarlaDor.Dialog;
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GarlaDor.DialogInternal
{
    public interface IDialogOwner
    {
        void OnValueChanged(object data);
    }


    /// <summary>
    /// A delegate passed to native code must stay referenced on the managed side while native code
    /// may call it, or the garbage collector can reclaim it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool ProfileAttributeCallback_t(IntPtr handle, string profile, int flag);


    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool RebarAttibuteCallback_t(IntPtr handle, string size, string grade, double radius, int usage);


    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool ShapeAttibuteCallback_t(IntPtr handle, string shape);

    /// <summary>
    /// Field order is the native memory layout, so fields must not be reordered.
    /// </summary>
    [Serializable]
    [Guid("D1F53117-CEE3-4E44-B788-BE6BCAEB5D8C")]
    public struct dotUnitOperation_t
    {
        public UnitOperationEnum Operation;
        public dotdiaUnitTypes_e UnitType;
        public double Value;

        /// <summary>
        /// Stored inline as a fixed 1024-character buffer; longer strings are truncated to fit with
        /// the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string aStringValue;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string aLabel;
        public int Decimals;
    }

    /// <summary>
    /// Codes start at 1, so a zeroed record carries no valid operation.
    /// </summary>
    public enum UnitOperationEnum
    {
        GetUnitLabel = 1,
        FormatDoubleValue = 2,
        FormatDoubleValueIncludeLabel = 3,
        ParseDoubleValue = 4,
        GetUnitDecimals = 5,
        SetUnitDecimals = 6
    }
}
