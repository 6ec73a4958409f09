/*
 * Declares the fixed-layout value types that carry model data across the managed/native boundary:
 * surface treatments, tasks, views, welds, rebar wires, selectors, undo records, TQL queries and
 * list cursors. Each struct is a plain set of fields with no behavior. Strings and arrays are
 * marked ByValTStr or ByValArray, so the marshaler stores them inline at a fixed size instead of
 * as pointers. No StructLayout is given, so the C# default of sequential layout with ANSI
 * characters applies. Field order and every SizeConst therefore define the native byte image the
 * other side reads.
 */
namespace GarlaDor.ModelInternal
{
	#region Structs

	#region SurfaceTreatment class

	/// <summary>
	/// The Guid attribute fixes the type's COM identity and Serializable allows runtime
	/// serialization; the GUID is a constant identity, not derived from the fields, so editing
	/// fields does not change it.
	/// </summary>
	[System.Serializable]
	[System.Runtime.InteropServices.Guid("A2DB3AC3-9D40-4B71-835D-D6FAE028AF25")]
	public struct dotSurfaceTreatment_t
	{
		/// <summary>
		/// Fields marshal in declaration order, so inserting, removing or reordering any of them
		/// moves every later offset and the native side would read shifted data.
		/// </summary>
		public dotModelObject_t ModelObject;
		public int Type;
		public int Color;
		public dotMaterial_t Material;
		public dotPosition_t Position;
		public GarlaDor.Internal.dotPoint_t StartPoint;
		public GarlaDor.Internal.dotPoint_t EndPoint;
		public dotPart_t Father;
		public double Thickness;

		/// <summary>
		/// ByValTStr with SizeConst 80 reserves 80 ANSI bytes inline, one of them for the
		/// terminating null, so at most 79 characters survive and a longer name is cut off when
		/// marshaled.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aName;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aClass;

		/// <summary>
		/// The type name has its own, shorter limit: 60 bytes, so at most 59 characters.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 60)]
		public string aTypeName;

		/// <summary>
		/// Placed after the three inline strings, so its offset depends on their combined 80 + 80 +
		/// 60 = 220 bytes.
		/// </summary>
		public int CutByFatherBooleans;
	};

	#endregion

	#region TaskDependency class

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("DD068C3A-9487-47C0-8FFC-4292EAACEFC3")]
	public struct dotTaskDependency_t
	{
		public dotModelObject_t ModelObject;
		/// <summary>
		/// Apart from the embedded model object, every field is a 4-byte int, so ids and lag travel
		/// only as whole numbers.
		/// </summary>
		public int PrimaryId;
		public int SecondaryId;
		public int Type;
		public int Lag;
		public int Local;
	};

	#endregion

	#region TaskObjectAttacher class

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("5DDAF9D2-A2C6-4925-8212-543093E1E90F")]
	public struct dotTaskObjectAttacher_t
	{
		public dotModelObject_t ModelObject;
		public int Functionality;
		/// <summary>
		/// The marshaled block always holds 100 ints whatever nObjects says, so a count above 100
		/// has no slots to refer to.
		/// </summary>
		public int nObjects;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 100)]
		public int[] aObjects;
	};

	#endregion

	#region TaskWorktype class

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("CF86A824-0B85-42C0-B918-EA6FBC8E5681")]
	public struct dotTaskWorktype_t
	{
		public dotModelObject_t ModelObject;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 255)]
		public string aName;
	};

	#endregion

	#region Task class

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("1F030384-0F8C-41B0-AB7D-26F08DB6AE6B")]
	public struct dotTask_t
	{
		public dotModelObject_t ModelObject;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 255)]
		public string aName;

		/// <summary>
		/// The three inline strings before and after these ints take 255 + 1024 + 255 = 1534 bytes;
		/// the description keeps at most 1023 characters, name and URL 254 each.
		/// </summary>
		public int Completeness;
		public int Critical;
		public int Local;
		public int Scenario;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string aDescription;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 255)]
		public string aUrl;

		/// <summary>
		/// Dates are carried as 32-bit unsigned integers, not DateTime, so any conversion to or
		/// from calendar time happens outside this struct.
		/// </summary>
		public uint PlannedStartDate;
		public uint PlannedEndDate;
		public double PlannedWorkAmount;
		public uint ActualStartDate;
		public uint ActualEndDate;
		public double ActualWorkAmount;
	};

	#endregion

	#region TransLateLabel class

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("71D0C412-2036-4D6D-B28A-D7697FFF6423")]
	public struct dotTranslateLabel_t
	{
		/// <summary>
		/// Label and translation take 128 + 2048 = 2176 inline bytes; a label keeps at most 127
		/// characters and a translation 2047.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 128)]
		public string aLabel;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 2048)]
		public string aTranslation;
	};

	#endregion

	#region TryGetPrefix class

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("EA41CD77-2801-44BE-8FB2-4447088A8C63")]
	public struct dotTryGetSubdirectoryFromFileName_t
	{
		/// <summary>
		/// Prefix and Suffix each keep at most 126 characters, SubDirectory 149.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 127)]
		public string Prefix;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 127)]
		public string Suffix;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 150)]
		public string SubDirectory;
	};

	#endregion

	#region UIModelObjectSelector class

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("1FBCB8F3-CCD7-4C31-9EEF-D9D59428BF0C")]
	public struct dotUIModelObjectSelector_t
	{
		public int Functionality;
		public int nObjects;

		/// <summary>
		/// Unlike dotTaskObjectAttacher_t, these 100 slots hold dotIdentifier_t values rather than
		/// ints, so the two structs are not interchangeable even though both pair nObjects with a
		/// 100-element array.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 100)]
		public GarlaDor.Internal.dotIdentifier_t[] aObjects;

		public int ShowDimensions;
		public int SuppressCallbacks;
	};

	#endregion

	#region UndoOperation class

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("04F7CE1E-F59E-45B0-9D02-F580A26C9ADB")]
	public struct dotUndoOperation_t
	{
		/// <summary>
		/// Enum fields marshal as the enum's underlying integer type, so changing that type in the
		/// enum declaration changes this struct's size.
		/// </summary>
		public Operation.UndoOperationEnum Operation;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
		public string aInfo;

		public Operation.UndoDirectionEnum Direction;
	};

	#endregion

	#region UseTql struct

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("5A155184-1FE2-460F-ABC4-317E789FC1CB")]
	public struct dotUseTql_t
	{
		/// <summary>
		/// The query and its result reserve 2048 + 20000 = 22048 bytes inline, so every copy moves
		/// that whole block even for a short result; a result longer than 19999 characters is
		/// truncated.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 2048)]
		public string TqlQueryString;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 20000)]
		public string TqlResult;
	}        
    #endregion

    #region ViewSelector

    [System.Serializable]
	[System.Runtime.InteropServices.Guid("764C0610-C414-4B53-93E2-9514D32A1E08")]
	public struct dotViewSelector_t
	{
		/// <summary>
		/// ClientId is embedded by value, so its full layout comes before ViewCount.
		/// </summary>
		public dotClientId_t   ClientId;
		public int   ViewCount;
		public int   SelectorType;
	};

	#endregion

	#region dotViewVisibilitySettings_t struct

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("914DF15B-5CFC-4636-BD29-AE2C8F0AB604")]
	public struct dotViewVisibilitySettings_t
	{
		/// <summary>
		/// Every visibility switch is its own 4-byte int. The first group has 17 switches,
		/// including loads, grids, pours and surface treatments, none of which reappear in the
		/// in-component group. The two groups therefore do not line up by position.
		/// </summary>
		public int PointsVisible;
		public int PartsVisible;
		public int BoltsVisible;
		public int BoltHolesVisible;
		public int WeldsVisible;
		public int ConstructionPlanesVisible;
		public int RebarsVisible;
		public int SurfaceTreatmentsVisible;
		public int PoursVisible;
		public int PourBreaksVisible;
		public int LoadsVisible;
		public int CutsVisible;
		public int FittingsVisible;
		public int ComponentsVisible;
		public int GridsVisible;
		public int ConstructionLinesVisible;
		public int ReferenceObjectsVisible;

		/// <summary>
		/// BuildingVisible has no counterpart in the first group and opens the second group of 11;
		/// the struct totals 28 ints, 112 bytes.
		/// </summary>
		public int BuildingVisible;
		public int PointsVisibleInComponents;
		public int PartsVisibleInComponents;
		public int BoltsVisibleInComponents;
		public int BoltHolesVisibleInComponents;
		public int WeldsVisibleInComponents;
		public int ConstructionPlanesVisibleInComponents;
		public int RebarsVisibleInComponents;
		public int CutsVisibleInComponents;
		public int FittingsVisibleInComponents;
		public int ComponentsVisibleInComponents;
	};

	#endregion

	#region View

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("8DF44889-0A18-404E-B3CB-2F6AF5EF1CE3")]
	public struct dotView_t
	{
		public GarlaDor.Internal.dotIdentifier_t	Identifier;
		public int  ModifyType;

		/// <summary>
		/// The name keeps up to 83 characters; representation and view filter each keep up to 256
		/// in their 257-byte fields.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 84)]
		public string	aName;

		public GarlaDor.Internal.dotCoordinateSystem_t	ViewCoordinateSystem;
		public GarlaDor.Internal.dotCoordinateSystem_t	DisplayCoordinateSystem;

		public GarlaDor.Internal.dotPoint_t	MinPoint;
		public GarlaDor.Internal.dotPoint_t	MaxPoint;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 257)]
		public string	aRepresentation;

		public double   ViewDepthUp;
		public double   ViewDepthDown;

		public int	DisplayOrientationType;
		public int	ViewProjectionType;
		public int  ViewRenderingType;

		public GarlaDor.Internal.dotPoint_t	ZoomMinPoint;
		public GarlaDor.Internal.dotPoint_t	ZoomMaxPoint;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 257)]
		public string	aViewFilter;

		public int SharedView;

		/// <summary>
		/// Embedded inline as the last field, so adding a switch to dotViewVisibilitySettings_t
		/// grows dotView_t without moving any of its earlier offsets.
		/// </summary>
		public dotViewVisibilitySettings_t	VisibilitySettings;
	};

	#endregion

	#region dotWeld_t struct

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("2F4C0CCC-FC24-4AE5-B9B0-EA18CFC051DF")]
	public struct dotWeld_t
	{
		public dotModelObject_t		ModelObject;

		public dotModelObject_t		MainObject;
		public dotModelObject_t		SecondaryObject;

		/// <summary>
		/// The above and below sides mirror each other field for field through IncrementAmount.
		/// Root opening, root face and effective throat for the below side sit much later in the
		/// struct. Keep this scattered order, because it is the layout.
		/// </summary>
		public double	SizeAbove;
		public double	AdditionalSizeAbove;
		public int		TypeAbove;
		public double	AngleAbove;
		public int		ContourAbove;
		public int		FinishAbove;
		public double	LengthAbove;
		public double	PitchAbove;
		public int		IncrementAmountAbove;

		public double	SizeBelow;
		public double	AdditionalSizeBelow;
		public int		TypeBelow;
		public double	AngleBelow;
		public int		ContourBelow;
		public int		FinishBelow;
		public double	LengthBelow;
		public double	PitchBelow;
		public int		IncrementAmountBelow;

		/// <summary>
		/// An 81-byte field, so at most 80 characters of reference text.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 81)]
		public string aReferenceText;

		public int		ShopWeld;
		public int		AroundWeld;

		public double   RootOpeningAbove;

		public int		Position;

		public GarlaDor.Internal.dotPoint_t		Direction;

		public int StitchWeld;

		public double   RootFaceAbove;
		public double   EffectiveThroatAbove;

		/// <summary>
		/// Each prefix keeps up to 20 characters, and Standard up to 80.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 21)]
		public string PrefixAboveLine;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 21)]
		public string PrefixBelowLine;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 81)]
		public string Standard;

		public int      ElectrodeClassification;
		public double   ElectrodeStrength;
		public double   ElectrodeCoefficient;

		public int      ProcessType;
		public int      NDTInspection;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 100)]
		public int[]    LogicalWeld;

		public int WeldNumber;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 80)]
		public string WeldNumberPrefix;

		public int ConnectAssemblies;

		public int LogicalWeldID;

		public double   RootOpeningBelow;
		public double   RootFaceBelow;
		public double   EffectiveThroatBelow;
		public int		IntermittentType;

		public int Placement;
		public int Preparation;

		public dotClientId_t ClientId;

	};

	#endregion

	#region dotWire_t struct
	[System.Serializable]
	[System.Runtime.InteropServices.Guid("3D994BBF-052B-4F1E-BCFD-2069D5E847AF")]
	public struct dotWire_t
	{
		/// <summary>
		/// Constants are not instance fields, so they add nothing to the layout; they only feed the
		/// SizeConst values below, which keeps the array limits in one place.
		/// </summary>
		const int MAX_REBAR_GEOMETRY_POLYGON_COUNT = 100;
		const int MAX_REBAR_GEOMETRY_POINT_COUNT = 1000;

		public GarlaDor.Internal.dotIdentifier_t GroupIdentifier;
		public dotClientId_t ClientIdentifier;
		public int WithHooks;
		public int WithoutClashes;
		public int LengthAdjustments;
		public int UsingLists;

		/// <summary>
		/// Per-polygon arrays (point counts, diameters) use the 100 limit and per-point arrays
		/// (positions, bending radii) use the 1000 limit. A bending radius is therefore indexed
		/// like a position point, not like a polygon.
		/// </summary>
		public int      nPolygons;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = MAX_REBAR_GEOMETRY_POLYGON_COUNT)]
		public int[]    anPolygonPoints;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = MAX_REBAR_GEOMETRY_POLYGON_COUNT)]
		public double[] aDiameter;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = MAX_REBAR_GEOMETRY_POINT_COUNT)]
		public GarlaDor.Internal.dotPoint_t[] aPositionPoints;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = MAX_REBAR_GEOMETRY_POINT_COUNT)]
		public double[] aBendingRadiuses;
	};

	#endregion

	#region dotnet_pathlist_t struct

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("953B72FE-EFDD-4654-AB09-46608CBBEC9C")]
	public struct dotnetPathList_t
	{
		/// <summary>
		/// Same shape as dotnetStringList_t, but CurrentItem here reserves 1024 bytes versus 128
		/// there, so the two structs differ in size and cannot be swapped; a path keeps at most
		/// 1023 characters.
		/// </summary>
		public int IndexCurrentItem;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 1024)]
		public string CurrentItem;

		public dotClientId_t ClientId;
	};

	#endregion

	#region dotnet_stringlist_t struct

	[System.Serializable]
	[System.Runtime.InteropServices.Guid("05C6F38C-079D-4E39-8CC2-855E385968CA")]
	public struct dotnetStringList_t
	{
		public int IndexCurrentItem;

		/// <summary>
		/// An item keeps at most 127 characters, and ClientId follows the 128-byte string.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst =128)]
		public string CurrentItem;

		public dotClientId_t ClientId;
	};

    #endregion

    #endregion
}
