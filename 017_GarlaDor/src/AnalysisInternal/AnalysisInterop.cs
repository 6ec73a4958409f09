/*
 * Copies structural-analysis model settings and analysis objects between managed GarlaDor.Analysis
 * classes and flat, fixed-size structs that the interop marshaller can lay out in unmanaged
 * memory. Each struct mirrors one managed type: ToStruct fills the struct from the object, and
 * FromStruct writes the struct's values back into an existing object. Booleans travel as ints (1
 * or 0), and each variable-length list becomes a count plus a 99-slot array. Node and link structs
 * embed the object, identifier, coordinate-system and vector structs by value and hand the
 * matching sub-objects to their conversions.
 */
using System;
using System.Runtime.InteropServices;


namespace GarlaDor.AnalysisInternal

{
	#region AnalysisModelModalAnalysisProperties

    /// <summary>
    /// Carries the modal-analysis settings for one analysis model. Because a C# struct defaults to
    /// sequential layout, the declared field order is the unmanaged layout, so inserting or
    /// reordering fields changes what the other side reads.
    /// </summary>
    [Serializable]
	[Guid("458B46A2-709E-4D47-A79D-F66B93A969A0")]
    public struct DotAnalysisModelModalAnalysisProperties
	{
		/// <summary>
		/// The marshaller stores the model name inline as an 80-character fixed buffer rather than
		/// as a pointer.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		private string _AnalysisModelName;
		private int _ModalAnalysisModel;
		private int _ModalAnalysisModeCount;
		private double _ModalAnalysisMaxFrequency;
		private int _ModalAnalysisIncludeSelfWeightMass;
		/// <summary>
		/// Number of valid leading entries in the array that follows; slots past this count are
		/// ignored by FromStruct.
		/// </summary>
		private int _NumberOfModalAnalysisMassLoadGroupIds;
		/// <summary>
		/// ByValArray fixes the array at 99 elements in the marshalled layout, so every array
		/// assigned to this field must have exactly 99 slots.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private int[] _ModalAnalysisMassLoadGroupIds;
		private int _NumberOfModalAnalysisMassLoadGroupFactors;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private double[] _ModalAnalysisMassLoadGroupFactors;
		private int _NumberOfModalAnalysisMassLoadGroupDirections;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private int[] _ModalAnalysisMassLoadGroupDirections;

		// Method "ToStruct" is Object to Struct conversion
		internal void ToStruct(GarlaDor.Analysis.AnalysisModelModalAnalysisProperties P)
		{
			this._AnalysisModelName = P._AnalysisModelName;
			// The managed flag becomes 1 for true and 0 for false.
			this._ModalAnalysisModel = (P.ModalAnalysisModel == true) ? 1 : 0;
			this._ModalAnalysisModeCount = P.ModalAnalysisModeCount;
			this._ModalAnalysisMaxFrequency = P.ModalAnalysisMaxFrequency;
			this._ModalAnalysisIncludeSelfWeightMass = (P.ModalAnalysisIncludeSelfWeightMass == true) ? 1 : 0;
			// A fresh zeroed 99-slot array is made on each call, so slots past the list's length
			// are always 0. For a list of 3 IDs, slots 0 to 2 are filled and 3 to 98 stay 0.
			this._ModalAnalysisMassLoadGroupIds = new int[99];
			// The count is stored before copying; a list longer than 99 makes the loop throw
			// IndexOutOfRangeException at index 99, leaving the struct partly filled.
			this._NumberOfModalAnalysisMassLoadGroupIds = P.ModalAnalysisMassLoadGroupIds.Count;
			for (int i = 0; i < P.ModalAnalysisMassLoadGroupIds.Count; i++)
			{
				// Only the integer ID of each Identifier crosses the boundary; FromStruct rebuilds
				// new Identifier objects from these numbers.
				_ModalAnalysisMassLoadGroupIds[i] = P.ModalAnalysisMassLoadGroupIds[i].ID;
			}
			this._ModalAnalysisMassLoadGroupFactors = new double[99];
			this._NumberOfModalAnalysisMassLoadGroupFactors = P.ModalAnalysisMassLoadGroupFactors.Count;
			for (int i = 0; i < P.ModalAnalysisMassLoadGroupFactors.Count; i++)
			{
				_ModalAnalysisMassLoadGroupFactors[i] = P.ModalAnalysisMassLoadGroupFactors[i];
			}
			this._ModalAnalysisMassLoadGroupDirections = new int[99];
			this._NumberOfModalAnalysisMassLoadGroupDirections = P.ModalAnalysisMassLoadGroupDirections.Count;
			for (int i = 0; i < P.ModalAnalysisMassLoadGroupDirections.Count; i++)
			{
				_ModalAnalysisMassLoadGroupDirections[i] = P.ModalAnalysisMassLoadGroupDirections[i];
			}



		}

		// Method "FromStruct" is Struct to Object conversion
		internal void FromStruct(GarlaDor.Analysis.AnalysisModelModalAnalysisProperties P)
		{
			P._AnalysisModelName = this._AnalysisModelName;
			// Only exactly 1 reads back as true; any other value, such as 2 or -1, becomes false.
			P.ModalAnalysisModel = this._ModalAnalysisModel == 1;
			P.ModalAnalysisModeCount = this._ModalAnalysisModeCount;
			P.ModalAnalysisMaxFrequency = this._ModalAnalysisMaxFrequency;
			P.ModalAnalysisIncludeSelfWeightMass = this._ModalAnalysisIncludeSelfWeightMass == 1;
			// The three lists are emptied first so that calling FromStruct more than once replaces
			// their contents instead of appending duplicates. The lists must already exist,
			// because they are cleared rather than created.
			P.ModalAnalysisMassLoadGroupIds.Clear();
			P.ModalAnalysisMassLoadGroupFactors.Clear();
			P.ModalAnalysisMassLoadGroupDirections.Clear();
			for (int i = 0; i < this._NumberOfModalAnalysisMassLoadGroupIds; i++)
			{
				// Reads back only the first _NumberOfModalAnalysisMassLoadGroupIds slots; a count
				// of 0 leaves the list empty.
				P.ModalAnalysisMassLoadGroupIds.Add(new Identifier(_ModalAnalysisMassLoadGroupIds[i]));
			}
			for (int i = 0; i < this._NumberOfModalAnalysisMassLoadGroupFactors; i++)
			{
				P.ModalAnalysisMassLoadGroupFactors.Add(_ModalAnalysisMassLoadGroupFactors[i]);
			}
			for (int i = 0; i < this._NumberOfModalAnalysisMassLoadGroupDirections; i++)
			{
				P.ModalAnalysisMassLoadGroupDirections.Add(_ModalAnalysisMassLoadGroupDirections[i]);
			}

		}
	}
	#endregion AnalysisModelModalAnalysisProperties

	#region AnalysisModelOutputProperties

    /// <summary>
    /// Holds the set of output-selection switches for one analysis model, one int flag per switch,
    /// in the same order the unmanaged side expects.
    /// </summary>
    [Serializable]
	[Guid("2393BA96-52ED-4ED3-85DB-C0E028B1A8A5")]
    public struct DotAnalysisModelOutputProperties
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		private string _AnalysisModelName;
		/// <summary>
		/// Each of these ints carries one managed boolean as 1 or 0.
		/// </summary>
		private int _OutputJointCoordinates;
		private int _OutputMemberInformation;
		private int _OutputElementInformation;
		private int _OutputMemberProperties;
		private int _OutputMaterialProperties;
		private int _OutputSupportInformation;
		private int _OutputJointDisplacements;
		private int _OutputMemberForces;
		private int _OutputAnalysisResults;
		private int _OutputMemberSectionForces;
		private int _OutputMemberStresses;
		private int _OutputElementJointStresses;
		private int _OutputElementForces;
		private int _OutputElementJointStressesSolid;
		private int _OutputModeShapes;
		private int _OutputSupportReactions;
		private int _OutputEntireSteelTable;
		private int _OutputStoryDrift;

		// Method "ToStruct" is Object to Struct conversion
		internal void ToStruct(GarlaDor.Analysis.AnalysisModelOutputProperties P)
		{
			this._AnalysisModelName = P._AnalysisModelName;
			// Every switch is copied one for one; adding a switch needs a new field here, a line
			// in ToStruct and a line in FromStruct, kept in the same position.
			this._OutputJointCoordinates = (P.OutputJointCoordinates == true) ? 1 : 0;
			this._OutputMemberInformation = (P.OutputMemberInformation == true) ? 1 : 0;
			this._OutputElementInformation = (P.OutputElementInformation == true) ? 1 : 0;
			this._OutputMemberProperties = (P.OutputMemberProperties == true) ? 1 : 0;
			this._OutputMaterialProperties = (P.OutputMaterialProperties == true) ? 1 : 0;
			this._OutputSupportInformation = (P.OutputSupportInformation == true) ? 1 : 0;
			this._OutputJointDisplacements = (P.OutputJointDisplacements == true) ? 1 : 0;
			this._OutputMemberForces = (P.OutputMemberForces == true) ? 1 : 0;
			this._OutputAnalysisResults = (P.OutputAnalysisResults == true) ? 1 : 0;
			this._OutputMemberSectionForces = (P.OutputMemberSectionForces == true) ? 1 : 0;
			this._OutputMemberStresses = (P.OutputMemberStresses == true) ? 1 : 0;
			this._OutputElementJointStresses = (P.OutputElementJointStresses == true) ? 1 : 0;
			this._OutputElementForces = (P.OutputElementForces == true) ? 1 : 0;
			this._OutputElementJointStressesSolid = (P.OutputElementJointStressesSolid == true) ? 1 : 0;
			this._OutputModeShapes = (P.OutputModeShapes == true) ? 1 : 0;
			this._OutputSupportReactions = (P.OutputSupportReactions == true) ? 1 : 0;
			this._OutputEntireSteelTable = (P.OutputEntireSteelTable == true) ? 1 : 0;
			this._OutputStoryDrift = (P.OutputStoryDrift == true) ? 1 : 0;



		}

		// Method "FromStruct" is Struct to Object conversion
		internal void FromStruct(GarlaDor.Analysis.AnalysisModelOutputProperties P)
		{
			P._AnalysisModelName = this._AnalysisModelName;
			// As in the other structs, only the value 1 maps back to true.
			P.OutputJointCoordinates = this._OutputJointCoordinates == 1;
			P.OutputMemberInformation = this._OutputMemberInformation == 1;
			P.OutputElementInformation = this._OutputElementInformation == 1;
			P.OutputMemberProperties = this._OutputMemberProperties == 1;
			P.OutputMaterialProperties = this._OutputMaterialProperties == 1;
			P.OutputSupportInformation = this._OutputSupportInformation == 1;
			P.OutputJointDisplacements = this._OutputJointDisplacements == 1;
			P.OutputMemberForces = this._OutputMemberForces == 1;
			P.OutputAnalysisResults = this._OutputAnalysisResults == 1;
			P.OutputMemberSectionForces = this._OutputMemberSectionForces == 1;
			P.OutputMemberStresses = this._OutputMemberStresses == 1;
			P.OutputElementJointStresses = this._OutputElementJointStresses == 1;
			P.OutputElementForces = this._OutputElementForces == 1;
			P.OutputElementJointStressesSolid = this._OutputElementJointStressesSolid == 1;
			P.OutputModeShapes = this._OutputModeShapes == 1;
			P.OutputSupportReactions = this._OutputSupportReactions == 1;
			P.OutputEntireSteelTable = this._OutputEntireSteelTable == 1;
			P.OutputStoryDrift = this._OutputStoryDrift == 1;

		}
	}
	#endregion AnalysisModelOutputProperties

	#region AnalysisModelSeismicProperties

    /// <summary>
    /// Holds the seismic settings for one analysis model: a list of numeric parameters and the mass
    /// load groups with their factors, each as a count plus a 99-slot array.
    /// </summary>
    [Serializable]
	[Guid("31C2E335-6A82-4C46-8D29-B31FB0BE26FE")]
    public struct DotAnalysisModelSeismicProperties
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		private string _AnalysisModelName;
		/// <summary>
		/// Count of valid leading values in _SeismicParameters.
		/// </summary>
		private int _NumberOfSeismicParameters;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private double[] _SeismicParameters;
		private int _SeismicIncludeSelfWeightMass;
		private int _NumberOfSeismicMassLoadGroupIds;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private int[] _SeismicMassLoadGroupIds;
		private int _NumberOfSeismicMassLoadGroupFactors;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private double[] _SeismicMassLoadGroupFactors;

		// Method "ToStruct" is Object to Struct conversion
		internal void ToStruct(GarlaDor.Analysis.AnalysisModelSeismicProperties P)
		{
			this._AnalysisModelName = P._AnalysisModelName;
			// Same pattern as the mass-group arrays: a new zeroed buffer, then the list's values
			// copied from index 0; more than 99 parameters throws.
			this._SeismicParameters = new double[99];
			this._NumberOfSeismicParameters = P.SeismicParameters.Count;
			for (int i = 0; i < P.SeismicParameters.Count; i++)
			{
				_SeismicParameters[i] = P.SeismicParameters[i];
			}
			// The self-weight-mass flag is converted between the two array copies; its position in
			// ToStruct does not matter, only its field position does.
			this._SeismicIncludeSelfWeightMass = (P.SeismicIncludeSelfWeightMass == true) ? 1 : 0;
			this._SeismicMassLoadGroupIds = new int[99];
			this._NumberOfSeismicMassLoadGroupIds = P.SeismicMassLoadGroupIds.Count;
			for (int i = 0; i < P.SeismicMassLoadGroupIds.Count; i++)
			{
				// Each mass load group contributes only its numeric ID.
				_SeismicMassLoadGroupIds[i] = P.SeismicMassLoadGroupIds[i].ID;
			}
			this._SeismicMassLoadGroupFactors = new double[99];
			this._NumberOfSeismicMassLoadGroupFactors = P.SeismicMassLoadGroupFactors.Count;
			for (int i = 0; i < P.SeismicMassLoadGroupFactors.Count; i++)
			{
				_SeismicMassLoadGroupFactors[i] = P.SeismicMassLoadGroupFactors[i];
			}



		}

		// Method "FromStruct" is Struct to Object conversion
		internal void FromStruct(GarlaDor.Analysis.AnalysisModelSeismicProperties P)
		{
			P._AnalysisModelName = this._AnalysisModelName;
			// All three lists are cleared before refilling, so the object ends up holding exactly
			// what the struct carries.
			P.SeismicParameters.Clear();
			P.SeismicMassLoadGroupIds.Clear();
			P.SeismicMassLoadGroupFactors.Clear();
			for (int i = 0; i < this._NumberOfSeismicParameters; i++)
			{
				P.SeismicParameters.Add(_SeismicParameters[i]);
			}
			// Reads back true only for the value 1.
			P.SeismicIncludeSelfWeightMass = this._SeismicIncludeSelfWeightMass == 1;
			for (int i = 0; i < this._NumberOfSeismicMassLoadGroupIds; i++)
			{
				P.SeismicMassLoadGroupIds.Add(new Identifier(_SeismicMassLoadGroupIds[i]));
			}
			for (int i = 0; i < this._NumberOfSeismicMassLoadGroupFactors; i++)
			{
				P.SeismicMassLoadGroupFactors.Add(_SeismicMassLoadGroupFactors[i]);
			}

		}
	}
	#endregion AnalysisModelSeismicProperties

	#region AnalysisModelSpectrumProperties

    /// <summary>
    /// Holds the response-spectrum settings for one analysis model: scalar options, direction
    /// switches, damping limits and seven independently counted 99-slot arrays.
    /// </summary>
    [Serializable]
	[Guid("6E1B4796-3881-49BF-8FB6-A770A5F67B36")]
    public struct DotAnalysisModelSpectrumProperties
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		private string _AnalysisModelName;
		/// <summary>
		/// These int settings pass through unchanged in both directions, with no mapping or range
		/// check.
		/// </summary>
		private int _SpectrumModeCount;
		private int _SpectrumCombination;
		private int _SpectrumType;
		private int _SpectrumInterpolation;
		private int _SpectrumXdirectionEnable;
		private int _SpectrumYdirectionEnable;
		private int _SpectrumZdirectionEnable;
		private int _SpectrumDampingType;
		private int _SpectrumMissingMassEnable;
		private int _SpectrumModalDampingRatioEnable;
		/// <summary>
		/// Direction, scale, damping and mass values are plain doubles copied as they are.
		/// </summary>
		private double _SpectrumXdirection;
		private double _SpectrumYdirection;
		private double _SpectrumZdirection;
		private double _SpectrumDampingFactor;
		private double _SpectrumScale;
		private double _SpectrumMissingMass;
		private double _SpectrumASCEf1;
		private double _SpectrumASCEf2;
		private double _SpectrumMinimumDampingRatio;
		private double _SpectrumMaximumDampingRatio;
		/// <summary>
		/// Period and acceleration each keep their own count; nothing in this code makes the two
		/// counts equal, so each list round-trips at its own length.
		/// </summary>
		private int _NumberOfSpectrumPeriod;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private double[] _SpectrumPeriod;
		private int _NumberOfSpectrumAcceleration;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private double[] _SpectrumAcceleration;
		private int _NumberOfSpectrumModalDampingRatio;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private double[] _SpectrumModalDampingRatio;
		private int _NumberOfSpectrumDampingPointId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private int[] _SpectrumDampingPointId;
		private int _NumberOfSpectrumCompositeDampingRatioX;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private double[] _SpectrumCompositeDampingRatioX;
		private int _NumberOfSpectrumCompositeDampingRatioY;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private double[] _SpectrumCompositeDampingRatioY;
		private int _NumberOfSpectrumCompositeDampingRatioZ;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private double[] _SpectrumCompositeDampingRatioZ;

		// Method "ToStruct" is Object to Struct conversion
		internal void ToStruct(GarlaDor.Analysis.AnalysisModelSpectrumProperties P)
		{
			this._AnalysisModelName = P._AnalysisModelName;
			this._SpectrumModeCount = P.SpectrumModeCount;
			// Combination, type and interpolation are copied as raw ints, so any value the object
			// holds reaches the struct unchanged.
			this._SpectrumCombination = P.SpectrumCombination;
			this._SpectrumType = P.SpectrumType;
			this._SpectrumInterpolation = P.SpectrumInterpolation;
			// Direction switches become 1 or 0.
			this._SpectrumXdirectionEnable = (P.SpectrumXdirectionEnable == true) ? 1 : 0;
			this._SpectrumYdirectionEnable = (P.SpectrumYdirectionEnable == true) ? 1 : 0;
			this._SpectrumZdirectionEnable = (P.SpectrumZdirectionEnable == true) ? 1 : 0;
			this._SpectrumDampingType = P.SpectrumDampingType;
			this._SpectrumMissingMassEnable = (P.SpectrumMissingMassEnable == true) ? 1 : 0;
			this._SpectrumModalDampingRatioEnable = (P.SpectrumModalDampingRatioEnable == true) ? 1 : 0;
			this._SpectrumXdirection = P.SpectrumXdirection;
			this._SpectrumYdirection = P.SpectrumYdirection;
			this._SpectrumZdirection = P.SpectrumZdirection;
			this._SpectrumDampingFactor = P.SpectrumDampingFactor;
			this._SpectrumScale = P.SpectrumScale;
			this._SpectrumMissingMass = P.SpectrumMissingMass;
			this._SpectrumASCEf1 = P.SpectrumASCEf1;
			this._SpectrumASCEf2 = P.SpectrumASCEf2;
			this._SpectrumMinimumDampingRatio = P.SpectrumMinimumDampingRatio;
			this._SpectrumMaximumDampingRatio = P.SpectrumMaximumDampingRatio;
			// Each array is reallocated at 99 slots on every call, so values from a previous
			// conversion never leak into unused slots.
			this._SpectrumPeriod = new double[99];
			this._NumberOfSpectrumPeriod = P.SpectrumPeriod.Count;
			for (int i = 0; i < P.SpectrumPeriod.Count; i++)
			{
				_SpectrumPeriod[i] = P.SpectrumPeriod[i];
			}
			this._SpectrumAcceleration = new double[99];
			this._NumberOfSpectrumAcceleration = P.SpectrumAcceleration.Count;
			for (int i = 0; i < P.SpectrumAcceleration.Count; i++)
			{
				_SpectrumAcceleration[i] = P.SpectrumAcceleration[i];
			}
			this._SpectrumModalDampingRatio = new double[99];
			this._NumberOfSpectrumModalDampingRatio = P.SpectrumModalDampingRatio.Count;
			for (int i = 0; i < P.SpectrumModalDampingRatio.Count; i++)
			{
				_SpectrumModalDampingRatio[i] = P.SpectrumModalDampingRatio[i];
			}
			this._SpectrumDampingPointId = new int[99];
			this._NumberOfSpectrumDampingPointId = P.SpectrumDampingPointID.Count;
			for (int i = 0; i < P.SpectrumDampingPointID.Count; i++)
			{
				// Damping points are stored by the integer ID of each Identifier.
				_SpectrumDampingPointId[i] = P.SpectrumDampingPointID[i].ID;
			}
			this._SpectrumCompositeDampingRatioX = new double[99];
			this._NumberOfSpectrumCompositeDampingRatioX = P.SpectrumCompositeDampingRatioX.Count;
			for (int i = 0; i < P.SpectrumCompositeDampingRatioX.Count; i++)
			{
				_SpectrumCompositeDampingRatioX[i] = P.SpectrumCompositeDampingRatioX[i];
			}
			this._SpectrumCompositeDampingRatioY = new double[99];
			this._NumberOfSpectrumCompositeDampingRatioY = P.SpectrumCompositeDampingRatioY.Count;
			for (int i = 0; i < P.SpectrumCompositeDampingRatioY.Count; i++)
			{
				_SpectrumCompositeDampingRatioY[i] = P.SpectrumCompositeDampingRatioY[i];
			}
			this._SpectrumCompositeDampingRatioZ = new double[99];
			this._NumberOfSpectrumCompositeDampingRatioZ = P.SpectrumCompositeDampingRatioZ.Count;
			for (int i = 0; i < P.SpectrumCompositeDampingRatioZ.Count; i++)
			{
				_SpectrumCompositeDampingRatioZ[i] = P.SpectrumCompositeDampingRatioZ[i];
			}



		}

		// Method "FromStruct" is Struct to Object conversion
		internal void FromStruct(GarlaDor.Analysis.AnalysisModelSpectrumProperties P)
		{
			P._AnalysisModelName = this._AnalysisModelName;
			P.SpectrumModeCount = this._SpectrumModeCount;
			P.SpectrumCombination = this._SpectrumCombination;
			P.SpectrumType = this._SpectrumType;
			P.SpectrumInterpolation = this._SpectrumInterpolation;
			P.SpectrumXdirectionEnable = this._SpectrumXdirectionEnable == 1;
			P.SpectrumYdirectionEnable = this._SpectrumYdirectionEnable == 1;
			P.SpectrumZdirectionEnable = this._SpectrumZdirectionEnable == 1;
			P.SpectrumDampingType = this._SpectrumDampingType;
			P.SpectrumMissingMassEnable = this._SpectrumMissingMassEnable == 1;
			P.SpectrumModalDampingRatioEnable = this._SpectrumModalDampingRatioEnable == 1;
			P.SpectrumXdirection = this._SpectrumXdirection;
			P.SpectrumYdirection = this._SpectrumYdirection;
			P.SpectrumZdirection = this._SpectrumZdirection;
			P.SpectrumDampingFactor = this._SpectrumDampingFactor;
			P.SpectrumScale = this._SpectrumScale;
			P.SpectrumMissingMass = this._SpectrumMissingMass;
			P.SpectrumASCEf1 = this._SpectrumASCEf1;
			P.SpectrumASCEf2 = this._SpectrumASCEf2;
			P.SpectrumMinimumDampingRatio = this._SpectrumMinimumDampingRatio;
			P.SpectrumMaximumDampingRatio = this._SpectrumMaximumDampingRatio;
			// All seven lists are cleared up front, then refilled from their own counts below.
			P.SpectrumPeriod.Clear();
			P.SpectrumAcceleration.Clear();
			P.SpectrumModalDampingRatio.Clear();
			P.SpectrumDampingPointID.Clear();
			P.SpectrumCompositeDampingRatioX.Clear();
			P.SpectrumCompositeDampingRatioY.Clear();
			P.SpectrumCompositeDampingRatioZ.Clear();
			// For a struct with _NumberOfSpectrumPeriod = 4, only _SpectrumPeriod[0] to [3] are
			// added.
			for (int i = 0; i < this._NumberOfSpectrumPeriod; i++)
			{
				P.SpectrumPeriod.Add(_SpectrumPeriod[i]);
			}
			for (int i = 0; i < this._NumberOfSpectrumAcceleration; i++)
			{
				P.SpectrumAcceleration.Add(_SpectrumAcceleration[i]);
			}
			for (int i = 0; i < this._NumberOfSpectrumModalDampingRatio; i++)
			{
				P.SpectrumModalDampingRatio.Add(_SpectrumModalDampingRatio[i]);
			}
			for (int i = 0; i < this._NumberOfSpectrumDampingPointId; i++)
			{
				// Each stored integer is wrapped in a new Identifier.
				P.SpectrumDampingPointID.Add(new Identifier(_SpectrumDampingPointId[i]));
			}
			for (int i = 0; i < this._NumberOfSpectrumCompositeDampingRatioX; i++)
			{
				P.SpectrumCompositeDampingRatioX.Add(_SpectrumCompositeDampingRatioX[i]);
			}
			for (int i = 0; i < this._NumberOfSpectrumCompositeDampingRatioY; i++)
			{
				P.SpectrumCompositeDampingRatioY.Add(_SpectrumCompositeDampingRatioY[i]);
			}
			for (int i = 0; i < this._NumberOfSpectrumCompositeDampingRatioZ; i++)
			{
				P.SpectrumCompositeDampingRatioZ.Add(_SpectrumCompositeDampingRatioZ[i]);
			}

		}
	}
	#endregion AnalysisModelSpectrumProperties

	#region AnalysisNode

    /// <summary>
    /// Mirrors an analysis node by embedding, by value, the shared object header, a coordinate
    /// system, a label, a position vector and support data, followed by two flags.
    /// </summary>
    [Serializable]
	[Guid("E50ACA05-264E-41AE-B4A2-6BB3F3E0598D")]
    public struct DotAnalysisNode
	{
		/// <summary>
		/// Common object fields such as model name, ID, type and parent references live in this
		/// embedded header.
		/// </summary>
		private DotAnalysisObject analysisObject;
		private GarlaDor.Internal.dotCoordinateSystem_t coordinateSystem;
		private DotAnalysisLabel label;
		private GarlaDor.Internal.dotVector_t position;
		private DotAnalysisSupport support;
		private int isUserNode;
		private int isUserSupport;

		// Method "ToStruct" is Object to Struct conversion
		internal void ToStruct(GarlaDor.Analysis.AnalysisNode P)
		{
			// The node itself is passed where an AnalysisObject is expected, so the header is
			// filled from the node's own object-level members. The remaining nested conversions
			// read the node's sub-objects, which must not be null.
			this.analysisObject.ToStruct(P);
			this.coordinateSystem.ToStruct(P.CoordinateSystem);
			this.label.ToStruct(P.Label);
			this.position.ToStruct(P.Position);
			this.support.ToStruct(P.Support);
			this.isUserNode = (P.IsUserNode == true) ? 1 : 0;
			this.isUserSupport = (P.IsUserSupport == true) ? 1 : 0;
		}

		// Method "FromStruct" is Struct to Object conversion
		internal void FromStruct(GarlaDor.Analysis.AnalysisNode P)
		{
			// FromStruct writes into the node's existing coordinate system, label, position and
			// support objects rather than replacing them.
			this.analysisObject.FromStruct(P);
			this.coordinateSystem.FromStruct(P.CoordinateSystem);
			this.label.FromStruct(P.Label);
			this.position.FromStruct(P.Position);
			this.support.FromStruct(P.Support);
			// Only 1 reads back as true for both flags.
			P.IsUserNode = (this.isUserNode == 1);
			P.IsUserSupport = (this.isUserSupport == 1);
		}

	}
	#endregion AnalysisNode

	#region AnalysisNodeLink

    /// <summary>
    /// Mirrors a link between two nodes: object header, coordinate system, start and end node IDs,
    /// connectivity at each end, three flags and a list of owner part IDs.
    /// </summary>
    [Serializable]
	[Guid("0D49759A-023B-4967-8659-F4AFF301BEFE")]
    public struct DotAnalysisNodeLink
	{
		private DotAnalysisObject analysisObject;
		private GarlaDor.Internal.dotCoordinateSystem_t coordinateSystem;
		/// <summary>
		/// Only the node IDs are stored, not the node objects themselves.
		/// </summary>
		private GarlaDor.Internal.dotIdentifier_t startNodeID;
		private GarlaDor.Internal.dotIdentifier_t endNodeID;
		private DotAnalysisConnectivity startConnectivity;
		private DotAnalysisConnectivity endConnectivity;
		private int disabled;
		private int isUserNodeLink;
		private int isUserConnectivity;
		/// <summary>
		/// Number of valid leading entries in ownerPartIDs.
		/// </summary>
		private int numberOfOwnerPartIDs;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		private int[] ownerPartIDs;

		// Method "ToStruct" is Object to Struct conversion
		internal void ToStruct(GarlaDor.Analysis.AnalysisNodeLink P)
		{
			this.analysisObject.ToStruct(P);
			this.coordinateSystem.ToStruct(P.CoordinateSystem);
			// Reads the IDs through P.StartNode and P.EndNode, so both node objects must be set
			// before conversion.
			this.startNodeID.ToStruct(P.StartNode.ID);
			this.endNodeID.ToStruct(P.EndNode.ID);
			this.startConnectivity.ToStruct(P.StartConnectivity);
			this.endConnectivity.ToStruct(P.EndConnectivity);
			this.disabled = (P.Disabled == true) ? 1 : 0;
			this.isUserNodeLink = (P.IsUserNodeLink == true) ? 1 : 0;
			this.isUserConnectivity = (P.IsUserConnectivity == true) ? 1 : 0;
			// The count comes from a running index set after the loop, unlike the other structs,
			// which store Count first. With more than 99 owner IDs the loop throws before the
			// count is written.
			this.ownerPartIDs = new int[99];
			int i = 0;
			foreach (Identifier id in P.OwnerPartIDs)
			{
				this.ownerPartIDs[i] = id.ID;
				i++;
			}
			this.numberOfOwnerPartIDs = i;
		}

		// Method "FromStruct" is Struct to Object conversion
		internal void FromStruct(GarlaDor.Analysis.AnalysisNodeLink P)
		{
			this.analysisObject.FromStruct(P);
			this.coordinateSystem.FromStruct(P.CoordinateSystem);
			// The IDs are written back into the existing start and end node objects' ID members,
			// so those node objects must already be present on P.
			this.startNodeID.FromStruct(P.StartNode.ID);
			this.endNodeID.FromStruct(P.EndNode.ID);
			this.startConnectivity.FromStruct(P.StartConnectivity);
			this.endConnectivity.FromStruct(P.EndConnectivity);
			P.Disabled = (this.disabled == 1);
			P.IsUserNodeLink = (this.isUserNodeLink == 1);
			P.IsUserConnectivity = (this.isUserConnectivity == 1);
			// The owner list is replaced with a new list instead of being cleared, so any other
			// holder of the previous list keeps its old contents.
			P.OwnerPartIDs = new System.Collections.Generic.List<Identifier>();
			for (int i = 0; i < this.numberOfOwnerPartIDs; i++)
			{
				P.OwnerPartIDs.Add(new Identifier(this.ownerPartIDs[i]));
			}
		}

	}
	#endregion AnalysisNodeLink

	#region AnalysisObject

    /// <summary>
    /// Shared header embedded in the node and link structs, holding the model name, the object's
    /// own ID and type, and up to two parent references with their types. These fields are internal
    /// so callers in the assembly can read them directly.
    /// </summary>
    [Serializable]
    [Guid("E90E8C94-AE84-4725-ABAB-27DE0D2DB9B3")]
    public struct DotAnalysisObject
	{
		/// <summary>
		/// Fixed 80-character inline buffer for the model name, as in the model-property structs.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        internal string AnalysisModelName;
        internal GarlaDor.Internal.dotIdentifier_t Id;
        internal int AnalysisObjectType;
        internal GarlaDor.Internal.dotIdentifier_t FatherObjectID;
        internal int FatherObjectType;
        internal GarlaDor.Internal.dotIdentifier_t FatherObject2ID;
        internal int FatherObject2Type;

		// Method "ToStruct" is Object to Struct conversion
		internal void ToStruct(GarlaDor.Analysis.AnalysisObject P)
		{
            this.AnalysisModelName = P.AnalysisModelName;
            this.Id.ToStruct(P.ID);
            // The enum values cross as their underlying ints.
            this.AnalysisObjectType = (int)P.AnalysisObjectType;
            this.FatherObjectID.ToStruct(P.FatherObjectID);
            this.FatherObjectType = (int)P.FatherObjectType;
            this.FatherObject2ID.ToStruct(P.FatherObject2ID);
            this.FatherObject2Type = (int)P.FatherObject2Type;
		}

		// Method "FromStruct" is Struct to Object conversion
		internal void FromStruct(GarlaDor.Analysis.AnalysisObject P)
		{
            P.AnalysisModelName = this.AnalysisModelName;
            // In FromStruct, the identifier structs write into P's existing identifier objects,
            // while the model name and types are assigned directly.
            this.Id.FromStruct(P.ID);
            // Casting back accepts any int, including values with no named member in
            // AnalysisObjectEnum; no check is made here.
            P.AnalysisObjectType = (GarlaDor.Analysis.AnalysisObject.AnalysisObjectEnum)this.AnalysisObjectType;
            this.FatherObjectID.FromStruct(P.FatherObjectID);
            P.FatherObjectType = (GarlaDor.Analysis.AnalysisObject.AnalysisObjectEnum)this.FatherObjectType;
            this.FatherObject2ID.FromStruct(P.FatherObject2ID);
            P.FatherObject2Type = (GarlaDor.Analysis.AnalysisObject.AnalysisObjectEnum)this.FatherObject2Type;
		}
	}
	#endregion AnalysisObject
}
