/*
 * A struct with one integer field in sequential layout, plus a factory method that fills it in.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using GarlaDor.Datatype;
using GarlaDor.DrawingInternal.Tools;

[Serializable, StructLayout(LayoutKind.Sequential), Guid("A5686543-D363-4AAF-B723-FEE2C33B18C0")]
public struct dotClientData_t
{
    public int MessageExecutionMode;
    /// <summary>
    /// Assigning the only field makes the local definitely assigned, so it can be returned without
    /// calling new.
    /// </summary>
    internal static dotClientData_t GetClientData()
    {
        dotClientData_t clientData;
        clientData.MessageExecutionMode = 1;
        return clientData;
    }
}
