/*
 * Declares value types that mirror native catalog structures, so the interop marshaller can copy
 * them field by field to and from unmanaged memory. Each struct uses C#'s default sequential
 * layout, so field order here is memory order and must not be rearranged. Fixed-length strings and
 * arrays are inlined through MarshalAs sizes, and nested types such as client ids, guids and
 * extrema are embedded by value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
	using Model;
	[Serializable()]
	[Guid("EF9F9B20-C59C-45D9-AC9F-79DFB269F642")]
	public struct dotcatUserPropertyOption2_t
	{
		
		/// <summary>
		/// ByValTStr inlines a fixed 81-character buffer; the marshaller keeps at most 80
		/// characters plus the terminating null, so longer labels are truncated on the way to
		/// native memory.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 81)]
		public string OptionLabelTranslated;
		public dotcatClientId_t ClientId;
	}
	[Serializable()]
	[Guid("2B2C1F60-649E-4529-A79F-AA593AE3653A")]
	public struct dotcatProfileNames_t
	{
		
		public int TotalItemsForExport;
		
		public int CurrentIndex;
		
		public int TotalItemsInCurrentBatch;
		
		public dotcatClientId_t ClientId;
		
		/// <summary>
		/// ByValArray inlines exactly 100 name slots after the four preceding integer and id
		/// fields, so the managed array should be allocated with 100 elements before it is
		/// marshalled to native memory.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
		public dotcatProfileName_t[] aProfileItemNames;
	}
	[Serializable()]
	[Guid("1141CF82-8ACF-4DBD-8E54-E59C57B058FD")]
	public struct dotcatProfileTreePath_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 120)]
		public string aTreePath;
	}
	[Serializable()]
	[Guid("1ED8E947-FCC8-45E2-9EDF-04C825414DBF")]
	public struct dotcatRebarItemExport_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
		public string aGrade;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
		public string aSize;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
		public string aUsage;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		public string aFileName;

		
	}
	[Serializable]
	[Guid("28D9F137-FAF2-4805-938E-975C03BC95C9")]
	public struct dotcatShapeCleanParams_t
	{
		public double EdgeVisibilityThresholdAngleInDegrees;
		/// <summary>
		/// U1 marshals each bool as a single byte instead of the 4-byte Win32 BOOL default, keeping
		/// the struct's size and field offsets matched to one-byte native fields.
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool ChangeEdgesToInvisible;
		[MarshalAs(UnmanagedType.U1)]
		public bool ChangeEdgesToVisible;
	}
	[Serializable]
	[Guid("BD3116A5-FC15-4144-B680-C1C697E897EE")]
	public struct dotcatShapeEnumData_t
	{
		public dotcatShapeName_t ShapeName;
		public dotcatGuid_t ShapeGuid;
		public dotcatGuid_t GeometryGuid;
		public dotcatFingerprint_t Fingerprint;
		public dotExtrema_t Extrema;
		public int Solidity;
		public int BrepType;
	}
	[Serializable]
	[Guid("A083B90A-A51D-4865-9766-C117A6357362")]
	public struct dotcatShapeEnumerator_t
	{
#pragma warning disable 0649 // CS0649: Warned 'unused' even though assigned when marshalled from native library
		public int MoreShapesLeft;
		public int IndexToStart;
		public int nShapes;
		public List<dotcatShapeEnumData_t> aData;
		public dotcatClientId_t ClientId;
#pragma warning restore 0649
	}
	[Serializable()]
	[Guid("EAF4AEF4-9FC0-407A-94AB-B798BF9133F8")]
	public struct dotcatShapeImport_t
	{
		public int EntryType;
		/// <summary>
		/// Each ByValTStr size in this struct sets a fixed inline buffer whose usable length is one
		/// less than SizeConst, e.g. 255 characters for the folder path and 1023 for the shape
		/// name.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string FolderPath;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string EntryFileName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string ShapeName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string GeometryIdentifier;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string Fingerprint;
		public GarlaDor.Internal.dotCoordinateSystem_t CoordinateSystem;
		public int CreateCustomPart;
		public int Overwrite;
		public Double ScalingFactor;
	}
	[Serializable]
	[Guid("49698766-7B63-4205-A83D-9633424A7BA4")]
	public struct dotcatShapeName_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aName;
	}
	[Serializable()]
	[Guid("1581231D-59D9-4ECF-95B6-C1E9B0C93D92")]
	public struct dotcatShape_t
	{
		public dotcatShapeName_t Name;
		public dotcatGuid_t TypeGuid;
		public dotcatGuid_t GeometryGuid;
		public dotcatFingerprint_t FingerPrint;
		public dotExtrema_t Extrema;
		public int IsSolid;
		public GarlaDor.ModelInternal.dotPolymesh_t Polymesh;
		public int UpAxis;// type: GarlaDor.Catalogs.ShapeUpAxis
		public int BrepType; // type: GarlaDor.Catalogs.BrepType		
	}
}
