/*
 * Sequential interop struct carrying IFC export options: selection scope, model, file and filter
 * names, export toggles held as int flags, a base point guid, a client id and a trailing Result.
 * Unlike its sibling structs it carries no Guid attribute.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotCreateIFCFromModel_t
	{
		public int OnlySelected;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public string aModelName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
		public string aFileFullName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public string aFilterName;
		public int ViewType;
		public int UseTimer;
		public int CreateReport;
		public int BasePoint;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public string ExportLayersAs;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public string ObjectColoring;
		public int IsFlatBeamsAsPlates;
		public int IsLocationFromOrganizer;
		public int IsLocationFromBuildingHierarchy;
		public int IsPoursEnabled;
		public int ExportRebarSetGroupAsIndividualBars;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public string BasePointGuid;
		public int IsAssembliesEnabled;
		public int IsBoltsEnabled;
		public int IsWeldsEnabled;
		public int IsGridsEnabled;
		public int IsRebarsEnabled;
		public int IsSurfaceTreatmentsAndSurfacesEnabled;
		public int UseIfcMapConversion;
		public int IsSpacesEnabled;
		public dotClientId_t ClientID;
		/// <summary>
		/// Result is the last field, so inserting fields above it shifts its offset in the
		/// marshaled layout.
		/// </summary>
		public int Result;
	}
}
