/*
 * Declares value types laid out for native interop. With no StructLayout given, C# structs default
 * to sequential layout and ANSI characters, so fields are marshaled in declared order and each
 * ByValTStr string becomes an inline buffer of SizeConst one-byte characters. Field order, types
 * and SizeConst values therefore define the binary shape the native side reads, and reordering or
 * resizing any field shifts every field after it.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Members take the values 0 to 3 by position and are marshaled as those integers, so inserting
    /// or reordering entries changes the command that is sent.
    /// </summary>
    public enum dotBatchEditorCommandEnum_e
    {
        BatchEditor_CopyAssemblies,
        BatchEditor_StoreAssemblyPositions,
        BatchEditor_GetMappingOfAssemblies,
        BatchEditor_StoreAssemblyPositionsAddTargets
    }

    [Serializable]
    public struct dotBatchEditorHandler_t
    {
        public dotBatchEditorCommandEnum_e Command;
        public dotClientId_t ClientId;
        /// <summary>
        /// When marshaled, a string longer than 1023 characters is truncated to leave room for the
        /// terminating null; OutputParameter has the same 1024-character limit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string InputParameter;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string OutputParameter;
    };

    /// <summary>
    /// The Guid attribute pins this type's GUID instead of letting the runtime generate one from
    /// the type name.
    /// </summary>
    [Serializable, Guid("98CB45BE-3E23-4267-BBA1-28D02FD25F87")]
    public struct dotBuildingSpacesSpaceOperation_t
    {
        public int id;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string aGuid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aName;
        public int Number;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string aBrepShapeName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string aZone;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string aDescription;
        public double height;
        public double bottom_offset;
        public double volume;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string aParentGuid;
        public int OperationType;
    };

    /// <summary>
    /// Values run from 0 to 3 in declaration order.
    /// </summary>
    public enum dotBuildingHierarchyOverrideOperationType_e
    {
        DOT_BH_OVERRIDE_CREATE,
        DOT_BH_OVERRIDE_READ,
        DOT_BH_OVERRIDE_UPDATE,
        DOT_BH_OVERRIDE_DELETE
    }

    /// <summary>
    /// Field for field this matches dotCreateDwgFromModel_t, with the same types and buffer sizes.
    /// </summary>
    [Serializable]
    public struct dotCreateDgnFromModel_t
    {
        public int OnlySelected;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string aFileName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string aFolder;
        public int BasePoint;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string BasePointGuid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string ObjectColoring;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string ExportLayersAs;
        public dotClientId_t ClientID;
        public int Result;
        public int ExportObjectsPassed;
        public int ExportObjectsFailed;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string UserName;
    }

    [Serializable]
    public struct dotCreateDwgFromModel_t
    {
        public int OnlySelected;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string aFileName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string aFolder;
        public int BasePoint;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string BasePointGuid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string ObjectColoring;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string ExportLayersAs;
        public dotClientId_t ClientID;
        public int Result;
        public int ExportObjectsPassed;
        public int ExportObjectsFailed;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string UserName;
    }
}
