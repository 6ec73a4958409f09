/*
 * Collects the fixed-layout structs the model exchanges with native code. They cover load groups,
 * object manipulation, material, modification stamps, commits, model info, object identity,
 * testing commands, numbering, file operations, parts, phases, planes, point clouds, polymeshes,
 * pours and profiles. Each struct uses sequential layout, so its field order and the inline sizes
 * of its strings and arrays fix its native byte layout. dotModelObject_t, built from an
 * identifier, a type record and a label, leads many of the object structs. dotPart_t assembles
 * position, profile, material, numbering series and offsets from structs defined here.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
    #region dotLoadGroup_t
	[Serializable]
	[Guid("4EF51910-F7E7-44D8-9FE8-260127551EEC")]
	public struct dotLoadGroup_t {
		public dotModelObject_t ModelObject;            /* dotLoadGroup_t -> dotModelObject_t */
		/// <summary>
		/// The buffer is 126 bytes, so GroupName keeps at most 125 characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 126)]
		public string GroupName;
		public int GroupType;
		public int Direction;
		public int Compatible;
		public int Incompatible;
		public int Color;
	};
    #endregion

    #region dotManipulateObject_t
	/// <summary>
	/// Carries two input identifiers, a result identifier, an integer manipulation type, six
	/// points, a polygon and a client id in one block, in this fixed order.
	/// </summary>
	[Serializable]
	[Guid("456735F7-2C92-4F4E-87AC-88A2B81E2229")]
	public struct dotManipulateObject_t {
		public GarlaDor.Internal.dotIdentifier_t Identifier;
		public GarlaDor.Internal.dotIdentifier_t Identifier2;
		public GarlaDor.Internal.dotIdentifier_t Result;
		public int ManipulationType;
		public GarlaDor.Internal.dotPoint_t Point1;
		public GarlaDor.Internal.dotPoint_t Point2;
		public GarlaDor.Internal.dotPoint_t Point3;
		public GarlaDor.Internal.dotPoint_t EndPoint1;
		public GarlaDor.Internal.dotPoint_t EndPoint2;
		public GarlaDor.Internal.dotPoint_t EndPoint3;
		public dotPolygon_t Polygon;
		public dotClientId_t ClientID;
	};
    #endregion

    #region dotMaterial_t
    /// <summary>
    /// Wrapping the material name in its own struct lets dotPart_t embed it as a single field. The
    /// 80-byte buffer keeps up to 79 characters.
    /// </summary>
    [Serializable]
	[Guid("A823DA18-F84D-4EB4-AF7D-E94B3C393D53")]
	public struct dotMaterial_t {
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 80)]
		public string aMaterialString;
	};
    #endregion

    #region dotModStampCompare_t
    [Serializable]
	[Guid("30D99C57-90FD-442E-90FE-8024A8B9E0B7")]
	public struct dotModStampCompare_t {
		/// <summary>
		/// MarshalAs I4 pins the enum to a 4-byte integer in the native layout.
		/// </summary>
		[MarshalAs(UnmanagedType.I4)]
		public TypeEnum Type;
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 80)]
		public string ObjectGuid;
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 80)]
		public string ModStamp;
		/// <summary>
		/// Values start at 1, so a zeroed dotModStampCompare_t has a Type that matches no member
		/// and must be set explicitly.
		/// </summary>
		public enum TypeEnum {
			OBJECT_MOD = 1,
			MODEL_OPTIONS_MOD = 2,
			DRAWING_OPTIONS_MOD = 3,
			MATERIAL_CATALOG_MOD = 4,
			PROFILE_CATALOG_MOD = 5,
			CUSTOM_PROPERTIES_MOD = 6,
			BOLT_CATALOG_MOD = 7,
			BOLT_ASSEMBLY_CATALOG_MOD = 8,
            DRAWINGS_MOD = 9
		};
	};
    #endregion

    #region dotModStamp_t
    [Serializable]
	[Guid("3EC2417A-981A-492D-9F53-B19806FF727C")]
	public struct dotModStamp_t {
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 80)]
		public string aName;
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 80)]
		public string aValue;
		/// <summary>
		/// MarshalAs I4 keeps Direction as a 4-byte integer.
		/// </summary>
		[MarshalAs(UnmanagedType.I4)]
		public ActionEnum Direction;
		/// <summary>
		/// WRITE is 0 and READ is 1, so a default dotModStamp_t has Direction set to WRITE.
		/// </summary>
		public enum ActionEnum {
			WRITE,
			READ
		};
	};
    #endregion

    #region dotModelCommit_t
    [Serializable]
	[Guid("57B2A92F-81DA-4380-AA90-7FE279D86262")]
	public struct dotModelCommit_t {
		/// <summary>
		/// The commit message is cut to 79 characters by the 80-byte inline buffer.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 80)]
		public string aMessage;
	};
    #endregion

    #region dotModelInfo_t
    /// <summary>
    /// The string buffers total 2560 bytes, two of 1024 and two of 256, and the doubles and ints
    /// follow them in declaration order.
    /// </summary>
    [Serializable]
	[Guid("E8ACF112-9D47-4C55-BBCE-AFAECBF0C10C")]
	public struct dotModelInfo_t {
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 1024)]
		public string aModelPath;                   /* char[cStringLength1024+1] */
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 256)]
		public string aModelName;                   /* char[cStringLength256+1] */
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 256)]
		public string aServerName;                  /* char[cStringLength256+1] */
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 1024)]
		public string aModelTemplateNameOrPath;     /* char[cStringLength1024+1] */
		public double NorthDirection;               /* GarlaDor.Datatype units double */
        public dotModelInfoModeEnum Mode;
		public int OpenAutoSaved;
		public int CurrentPhase;
		public int IsSharedModel;
		public int IsSingleUserModel;
		public int ModelDataBaseVersion;
		public int CurrentDataBaseVersion;
		public int ConvertBetweenSingleAndMultiuser;
		public int ConnectToServer;
		public int ExcludeFromSharing;
		public int IsModelSaved;
	};
    #endregion

    #region dotModelObjectStructs
    /// <summary>
    /// Wraps only an identifier, so the Object field of dotModelObject_t has the same layout as
    /// dotIdentifier_t.
    /// </summary>
    [Serializable][Guid("C25C183E-A9A9-4F3E-961F-C997190B632A")]
	public struct dotObject_t {
		public GarlaDor.Internal.dotIdentifier_t Identifier; /* dotIdentifier_t in GarlaDor.Internal.dotTypes.h */
	};

	/// <summary>
	/// Interleaves two enum fields, marshaled as their underlying type, with int fields, and this
	/// order must match the native type record.
	/// </summary>
	[Serializable][Guid("697EFC0D-09AC-4D4A-ADFC-E71297BB59B5")]
	public struct dotModelObjectType_t {
		public GarlaDor.Model.ModelObject.ModelObjectEnum PrimaryType; /* dotModelObject_t.h -> GarlaDor.Model.Model::*Type */
		public int                          SecondaryType;
		public GarlaDor.Model.ModelObject.ModelObjectEnum BooleanPartType; /* dotModelObject_t.h -> GarlaDor.Model::*Type */
		public int                          IsConcreteMaterial;
	};

	/// <summary>
	/// This common header leads the grid, hierarchy, load, load-group, part, polymesh-object, pour
	/// and pour-unit records, so changing it shifts every later field in all of them. aLabel keeps
	/// at most 79 characters.
	/// </summary>
	[Serializable][Guid("BC1DC1DF-8B79-4D42-A7FE-C8B299CE1548")]
	public struct dotModelObject_t {
		public dotObject_t Object; /* dotObject_t in GarlaDor.Model.dotModelTypes.h */
		public dotModelObjectType_t Type; /* *Type in GarlaDor.Model.dotModelTypes.h */
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 80)]
		public string aLabel;
	};
    #endregion

	/// <summary>
	/// Members take the implicit values 0 to 3 in order, so inserting or reordering one renumbers
	/// those after it.
	/// </summary>
	public enum dotModelTestingFeaturesCommandEnum_e
	{
		CloneEvaluation_GetDrawingMappingItems,
		CloneEvaluation_GetMappingResult,
		CloneEvaluation_GetTrussScore,
		PrimitivesViewer_CollectForSelected
	};

    #region dotModelTestingFeaturesHandler_t
    [Serializable]
	[Guid("023E653B-005A-4B77-AB1F-BAEF07773E67")]
	public struct dotModelTestingFeaturesHandler_t {
		public dotModelTestingFeaturesCommandEnum_e Command;
		public dotClientId_t ClientId;
	};
    #endregion

    #region dotNumberingQuery_t
    [Serializable]
	[Guid("AB0AF440-BE17-45AD-B584-BEFE4079FCBF")]
	public struct dotNumberingQuery_t {
		public NumberingQueryModeEnum QueryMode;
		public int Id;
	};
    #endregion

    #region dotNumberingSeries_t
    [Serializable]
	[Guid("D4DE5C52-6FBB-40A8-A3D8-3C400F46AE88")]
	public struct dotNumberingSeries_t {
		/// <summary>
		/// The 80-byte buffer keeps a prefix of at most 79 characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 80)]
		public string aPrefix;
		public int StartNumber;
	};
    #endregion

    #region dotNumberingSettingsType_t
    /// <summary>
    /// Twenty int fields take 80 bytes, so Tolerance starts at offset 80, which is already 8-byte
    /// aligned. With the four doubles the struct is 112 bytes under default packing.
    /// </summary>
    [Serializable]
	public struct dotNumberingSettingsType_t {
		public int ModifiedCompareToOld;
		public int NewCompareToOld;
		public int KeepNumberIfPossible;
		public int OldNumberUse;
		public int WithScrewHoles;
		public int WithRebars;
		public int WithEmbeds;
		public int WithSurfacings;
		public int WithPartName;
		public int WithAssemblyName;
		public int WithWelds;
        public int BeamOrientation;
        public int ColumnOrientation;
        public int Phase;
        public int UseStandardParts;
        public int SaveBeforeNumbering;
        public int SaveAfterNumbering;
        public int AutomaticCloning;
        public int SwitchMultiNumber;
        /// <summary>
        /// if bool value is true provides rebarset with tapered group to be
        /// divide into sets of straight rebars
        /// </summary>
		public int NumberRebarSetTaperedGroups;
		public double Tolerance;
		public double SteelTolerance;
		public double ConcreteTolerance;
		public double RebarTolerance;
    };
    #endregion

    #region dotModel2Operation_t
    [Serializable]
    [Guid("3CF399B3-A630-46E8-8D2F-CC4F310B8644")]
	public struct dotModel2Operation_t {
		public Operation.Model2OperationEnum Operation;
		public int Flag;
		/// <summary>
		/// aPath and aName are each 1024-byte inline buffers, 2048 bytes together.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 1024)]
		public string aPath;
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 1024)]
		public string aName;
		public int PacketNumber;
		public int Success;
	};
    #endregion

    #region dotOffset_t
    /// <summary>
    /// Three doubles in x, y, z order; dotPart_t holds one for each end.
    /// </summary>
    [Serializable]
    [Guid("AD1DD0CD-419B-4FC9-A170-EAA3D0EA50CB")]
	public struct dotOffset_t {
		public double Dx;
		public double Dy;
		public double Dz;
	};
    #endregion

    #region dotPart_t
    /// <summary>
    /// Built from nested structs in fixed order. Its inline strings alone take 1504 bytes: the
    /// 1024-byte profile, the 80-byte material, two 80-byte numbering prefixes, and the 80-byte
    /// name, class and finish buffers.
    /// </summary>
    [Serializable]
    [Guid("BEAD6995-8A6A-4504-BCB4-15D914D4F234")]
	public struct dotPart_t {
		public dotModelObject_t ModelObject;
		public dotPosition_t Position;
		public dotProfile_t Profile;
		public dotMaterial_t Material;
		public dotNumberingSeries_t PartNumber;
		public dotNumberingSeries_t AssemblyNumber;
		public dotDeformingData_t DeformingData;
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 80)]
		public string aName;
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 80)]
		public string aClass;
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 80)]
		public string aFinish;
		public int CastUnitType;
		public int PourPhase;
		public dotOffset_t StartPointOffset;
		public dotOffset_t EndPointOffset;
		public double Radius;
		public int SubType;
		public dotClientId_t ClientId;
	};
    #endregion

    #region dotPhaseNumbers_t
    [Serializable]
	[Guid("583B986A-96B6-4A94-A23F-FCEB17AC3253")]
	public struct dotPhaseNumbers_t {
		public int nPhaseNumbers;
		/// <summary>
		/// This always reserves 10000 ints inline, 40000 bytes, whatever nPhaseNumbers holds, so
		/// every copy of this struct moves that much data.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10000)]
		public int[] aPhaseNumber;
		public int Result;
	};
    #endregion

    #region dotPhase_t
    [Serializable]
	[Guid("FEA0F30C-5023-4548-8A20-1A1D20855D23")]
	public struct dotPhase_t {
		public int PhaseManipulationType;  /* dotPhaseManipulationEnum_e in GarlaDor.Model.ModelTypes.h */
		public GarlaDor.Internal.dotIdentifier_t Id;
		public int PhaseNumber;
		/// <summary>
		/// PhaseName uses an 82-byte buffer and PhaseComment uses 80, so they keep at most 81 and
		/// 79 characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 82)]
		public string PhaseName;
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 80)]
		public string PhaseComment;
		public int IsCurrentPhase;
		public int Result;
	};
    #endregion

    #region dotPlane_t
    /// <summary>
    /// A plane given by an origin point and two axis points, all of type dotPoint_t.
    /// </summary>
    [Serializable]
    [Guid("649B5DC4-A1D7-4954-9E3C-90C0BFFAF924")]
	public struct dotPlane_t {
		public GarlaDor.Internal.dotPoint_t Origin;
		public GarlaDor.Internal.dotPoint_t AxisX;
		public GarlaDor.Internal.dotPoint_t AxisY;
	};
    #endregion

    #region dotPointCloud_t
    [Serializable]
    [Guid("E7851E55-D448-4B13-A7EC-253B71D572B1")]
    public struct dotPointCloud_t
    {
        /// <summary>
        /// There are five 255-byte string buffers, 1275 bytes in all, each keeping at most 254
        /// characters. Under default packing 5 bytes of padding follow, so Scale starts at offset
        /// 1280.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string Guid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string OriginalPath;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string Url;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string LocationBy;
        /// <summary>
        /// Scale, the three offsets, the Z rotation and the bounding-box min and max corners follow
        /// as eleven doubles.
        /// </summary>
        public double Scale;
        public double OffsetX;
        public double OffsetY;
        public double OffsetZ;
        public double RotationZ;
        public double BoundingBoxMinX;
        public double BoundingBoxMinY;
        public double BoundingBoxMinZ;
        public double BoundingBoxMaxX;
        public double BoundingBoxMaxY;
        public double BoundingBoxMaxZ;
    };
    #endregion

    #region dotPolymeshObject_t
    /// <summary>
    /// Pairs the object header with dotPolymesh_t, which holds only three counts and a client id,
    /// not mesh data.
    /// </summary>
    [Serializable]
    [Guid("77C8512C-F4C2-41E8-ACD3-A929D96B4CA4")]
	public struct dotPolymeshObject_t {
		public dotModelObject_t ModelObject;
		public dotPolymesh_t Polymesh;
	};
    #endregion

    #region dotPolymesh_t
    [Serializable]
    [Guid("25A307AB-0AEC-4A52-961C-4E60021DF997")]
	public struct dotPolymeshValidateInvalidInfo_t {
		public int nInvalidFaces;
		public dotClientId_t ClientId;
	};

	[Serializable]
	[Guid("12D14BAA-C28A-4EC1-86AA-1DBDFA184D55")]
	public struct dotPolymesh_t {
		public int nPolymeshes;
		public int nPolymeshFaces;
		public int nPolymeshLoops;
		public dotClientId_t ClientId;
	};
    #endregion

    #region dotPosition_t
    /// <summary>
    /// Three double offsets come before three plain int settings, so Plane, Depth and Rotation
    /// cross the boundary as raw integers.
    /// </summary>
    [Serializable]
    [Guid("434FFB2A-B13B-4F16-A2A2-FE58E840123B")]
	public struct dotPosition_t {
		public double PlaneOffset;
		public double DepthOffset;
		public double RotationOffset;
		public int Plane;
		public int Depth;
		public int Rotation;
	};
    #endregion

    #region dotPourObject_t
    [Serializable]
    [Guid("BBCD02A6-F934-498F-99A8-BF76FD0BA012")]
	public struct dotPourObject_t {
		public dotModelObject_t ModelObject;
		public int Class;
		/// <summary>
		/// PourNumber, PourType and ConcreteMixture each use a 21-byte buffer, keeping at most 20
		/// characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 21)]
		public string PourNumber;
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 21)]
		public string PourType;
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 21)]
		public string ConcreteMixture;
	};
    #endregion

    #region dotPourUnit_t
    [Serializable]
    [Guid("79BB756C-497E-4CC2-8831-885AB036AC3A")]
    public struct dotPourUnit_t {
        public dotModelObject_t ModelObject;
        /// <summary>
        /// The 62-byte buffer lets Name keep at most 61 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr,
             SizeConst = 62)]
        public string Name;
    };
    #endregion

    #region dotProfile_t
    [Serializable]
    [Guid("076D7046-0DCB-467A-A722-433085F2E7EF")]
    public struct dotProfile_t {
		/// <summary>
		/// The profile string sits in a 1024-byte inline buffer, the largest string in dotPart_t.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,
			 SizeConst = 1024)]
		public string aProfileString;
	};
    #endregion

} // namespace GarlaDor.ModelInternal
