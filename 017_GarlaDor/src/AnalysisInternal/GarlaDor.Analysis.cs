/*
 * Builds analysis objects from a type code and moves their data to and from fixed-layout structs
 * that are passed by reference to a host delegate. Analysis.SelectAnalysisObject uses
 * GetCorrectInstance to create an object of the matching class and copy in its model name, ID and
 * parent IDs, then calls its Select. For an area, Select fills a DotAnalysisArea struct, passes it
 * to the host and copies the reply back. It then rebuilds the outline polygon, material, cross
 * section, holes, inner positions and design parameters through further Select calls and
 * enumerators keyed by parent IDs. Every host call goes through the shared
 * AnalysisDelegateProxy.Delegate, and GetConnectionStatus reports whether that delegate is set.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.AnalysisInternal;
using System.Collections;
using GarlaDor.Analysis.Remoting;
using GarlaDor.Model;
using GarlaDor;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
    #region Structs

    /// <summary>
    /// Sequential struct whose two arrays are marshalled by value with exactly six elements each,
    /// so the managed arrays must hold six entries when marshalled; ToStruct always allocates six.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
	[Guid("20E461D9-C608-4EFE-8C5E-F3E354688207")]
	[Serializable]
	public struct DotAnalysisSupport
	{
		
		/// <summary>
		/// Support codes stored as plain ints so the layout stays blittable-sized; they are cast to
		/// and from AnalysisSupport.SupportEnum during conversion.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
		int[] _Support;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
		double[] _Spring;

		#region Converting
		
		/// <summary>
		/// Copies the first six entries of P.Support and P.Spring; if either array on P is shorter
		/// than six, the indexing throws before the struct is complete.
		/// </summary>
		internal void ToStruct(AnalysisSupport P)
		{
			
			// A new array is allocated on each call, so the struct never shares storage with P's
			// arrays.
			_Support = new int[6];
			for (int i = 0; i < 6; i++)
			{
				_Support[i] = (int)P.Support[i];
			}

			_Spring = new double[6];
			for (int i = 0; i < 6; i++)
			{
				_Spring[i] = P.Spring[i];
			}
			
		}

		
		/// <summary>
		/// Replaces P's arrays with new six-element ones instead of writing into the old ones, so
		/// other references to P's previous arrays keep the old values. _Support and _Spring must
		/// already be set, by ToStruct or by marshalling, or the loops dereference null.
		/// </summary>
		internal void FromStruct(AnalysisSupport P)
		{
			
			P.Support = new AnalysisSupport.SupportEnum[6];
			for (int i = 0; i < 6; i++)
			{
				// The int-to-enum cast does no range check, so a code the enum does not define is
				// kept as that number.
				P.Support[i] = (AnalysisSupport.SupportEnum)_Support[i];
			}

			P.Spring = new double[6];
			for (int i = 0; i < 6; i++)
			{
				P.Spring[i] = _Spring[i];
			}
			
		}
		#endregion
	}

	/// <summary>
	/// Volume
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[Guid("0A736501-64F8-440A-ABF8-69AC803C6B3C")]
	[Serializable]
	public struct DotAnalysisVolume
	{
		/// <summary>
		/// Nested structs converted in declaration order by ToStruct and FromStruct; VolumeHoles is
		/// public and neither method reads or writes it.
		/// </summary>
		private DotAnalysisObject _AnalysisObject;
		private DotAnalysisMaterial _Material;
		private DotAnalysisCrossSection _Profile;
		private DotAnalysisVolumeItem _Volume;
		public DotAnalysisVolumeItem[] VolumeHoles;

		#region Functions

		#region Converting

		/// <summary>
		/// Converting to unmanaged data
		/// </summary>
		/// <param name="P">Part</param>
		
		internal void ToStruct(AnalysisVolume P)
		{
			// Calling ToStruct on a struct field mutates that field in place, so each nested
			// struct is filled directly inside this one. P is passed first as its base
			// AnalysisObject, then its material, profile and volume item go to their own
			// converters.
			_AnalysisObject.ToStruct(P);
			_Material.ToStruct(P.Material);
			_Profile.ToStruct(P.Profile);
			_Volume.ToStruct(P.Volume);
		}

		/// <summary>
		/// Converting from unmanaged data
		/// </summary>
		/// <param name="P">Part</param>
		
		internal void FromStruct(AnalysisVolume P)
		{
			// Mirrors ToStruct in the same order, writing the nested struct values back into P and
			// its sub-objects.
			_AnalysisObject.FromStruct(P);
			_Material.FromStruct(P.Material);
			_Profile.FromStruct(P.Profile);
			_Volume.FromStruct(P.Volume);
		}
		#endregion

		#endregion
	}

	/// <summary>
	/// Volume item
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[Guid("E151501E-3206-4644-96CF-D8CECB6CFFFB")]
	[Serializable]
	public struct DotAnalysisVolumeItem
	{
		/// <summary>
		/// The only field, holding the base object data shared by every analysis object struct.
		/// </summary>
		private DotAnalysisObject _AnalysisObject;

		#region Functions

		#region Converting

		/// <summary>
		/// Converting to unmanaged data
		/// </summary>
		/// <param name="P">Part</param>
		
		internal void ToStruct(AnalysisVolumeItem P)
		{
			_AnalysisObject.ToStruct(P);
		}

		/// <summary>
		/// Converting from unmanaged data
		/// </summary>
		/// <param name="P">Part</param>
		
		internal void FromStruct(AnalysisVolumeItem P)
		{
			_AnalysisObject.FromStruct(P);
		}
		#endregion

		#endregion
	}

	#endregion

	#region AnalysisModuleManager
	/// <summary>
	/// class AnalysisModuleManager
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("51AB28F4-89D9-41D7-960D-0E037A0F681C")]
	internal sealed class AnalysisModuleManager
	{
		/// <summary>
		/// CheckModules
		/// </summary>
		internal static void CheckModules(AnalysisObject.AnalysisObjectEnum Type)
		{
			// Only model and bar types are gated: when ModuleManager.AnalysisAndDesign is false
			// they raise MethodAccessException, and every other type passes without a check.
			switch (Type)
			{
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL:
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_BAR:
					if (!ModuleManager.AnalysisAndDesign)
					{
						throw new System.MethodAccessException("Current GarlaDor module configuration does not allow this operation.");
					}
					break;
				default:
					break;
			}
		}
	}
	#endregion
}

namespace GarlaDor.Analysis 
{
    #region Analysis

    /// <summary>
	/// Summary description for Analysis.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("5F9897C6-8FB0-4914-9B18-484493F940CD")]
	[Serializable]
	public class Analysis
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public Analysis()
		{
		}

		#region Functions
		
		/// <summary>
		/// Refuses to hand out a selector when the host delegate is not set, so later host calls
		/// are not attempted without a connection.
		/// </summary>
		public AnalysisObjectSelector GetAnalysisObjectSelector()
		{
			if (!GetConnectionStatus())
			{
				throw new Exception("The connection to GarlaDor has been lost");
			}
			return new AnalysisObjectSelector();
		}


		/// <summary>
		/// GetConnectionStatus
		/// </summary>
		/// <returns>bool</returns>
		public bool GetConnectionStatus()
		{
			// Reports connected only when the shared delegate is non-null; any exception thrown
			// while reading it is treated as not connected.
			try
			{
				if (AnalysisDelegateProxy.Delegate != null)
				{
					return true;
				}					
			}
			catch
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Get Client id
		/// </summary>
		/// <returns>DotClientId </returns>
		internal static DotClientId GetClientId()
		{
			// Identifies the caller by operating system process id plus managed thread id, so two
			// threads in the same process produce different ids.
			DotClientId ClientId = new DotClientId();
			Process CurrentProcess = Process.GetCurrentProcess();
			ClientId.ProcessId = CurrentProcess.Id;
			Thread CurrentThread = Thread.CurrentThread;
			ClientId.ThreadId = CurrentThread.ManagedThreadId;
			return ClientId;
		}

		/// <summary>
		/// GetCorrectInstance
		/// </summary>
		/// <param name="AnalysisObjectID">AnalysisObjectID</param>
		/// <param name="FatherObjectID">FatherObjectID</param>		
		/// <param name="AnalysisObjectType">AnalysisObjectType</param>
		/// <param name="FatherObjectType">FatherObjectType</param>
		/// <returns>AnalysisObject</returns>
		internal static AnalysisObject GetCorrectInstance(
			string AnalysisModelName,
			Identifier AnalysisObjectID,
			AnalysisObject.AnalysisObjectEnum AnalysisObjectType,
			Identifier FatherObjectID, 
			AnalysisObject.AnalysisObjectEnum FatherObjectType,
			Identifier FatherObject2ID,
			AnalysisObject.AnalysisObjectEnum FatherObject2Type,
			int AdditionalId)
		{
			AnalysisObject analysisObject;
			
			// Maps each type code to a concrete class. All seven position codes share
			// AnalysisPosition and both cross-section codes share AnalysisCrossSection; the exact
			// code is kept because AnalysisObjectType is assigned after the switch.
			switch (AnalysisObjectType)
			{

				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL:
					analysisObject = new AnalysisModel();
                    break;
                
				// Analysis Part
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_PART:
					analysisObject = new AnalysisPart();
					break;

				// Analysis Bar
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_BAR:
					analysisObject = new AnalysisBar();
					break;


                // Analysis Area
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA:
					analysisObject = new AnalysisArea();
					break;

                // Analysis Volume
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_VOLUME:
					analysisObject = new AnalysisVolume();
					break;				

				// Analysis Member
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_MEMBER:
					analysisObject = new AnalysisMember();
					break;

                // Analysis Loads
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_DECOMPOSED_LOAD_NODE:
					analysisObject = new AnalysisDecomposedNodeLoad();
					break;
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_DECOMPOSED_LOAD_BAR:
					analysisObject = new AnalysisDecomposedBarLoad();
					break;
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_DECOMPOSED_LOAD_AREA:
					analysisObject = new AnalysisDecomposedAreaLoad();
					break;
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_DECOMPOSED_LOAD_MEMBER:
					analysisObject = new AnalysisDecomposedMemberLoad();
					break;
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_DECOMPOSED_LOAD_SELFWEIGHT:
					analysisObject = new AnalysisDecomposedSelfweightLoad();
					break;
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_DECOMPOSED_LOAD_TEMPERATURE:
					analysisObject = new AnalysisDecomposedTemperatureLoad();
					break;

				// Analysis Design parameter
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER:
					// AdditionalId is passed on only for the two design parameter types and is
					// ignored for every other type.
					analysisObject = new AnalysisDesignParameter(AdditionalId);
					break;
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER_MULTI:
					analysisObject = new AnalysisDesignParameterMulti(AdditionalId);
					break;

				// Analysis Positions

				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_BAR:
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_AREA:
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_AREA_INNER:
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_AREA_HOLE:
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_EDGE_SPLIT:
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_EDGE_SPLIT_HOLE:
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_FACE:
					analysisObject = new AnalysisPosition();
					break;

				// Analysis Area polygon
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA_POLYGON:					
					// Polygon and hole share one class; the constructor argument decides which
					// edge and position queries its CollectData runs later.
					analysisObject = new AnalysisAreaPolygon(AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA_POLYGON);
					break;

				// Analysis Area hole
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA_HOLE:					
					analysisObject = new AnalysisAreaPolygon(AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA_HOLE);
					break;

				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL_CONNECTIVITY_RULE:					
					analysisObject = new AnalysisModelConnectivityRule();
					break;
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_FACE:
					analysisObject = new AnalysisFace();
					break;					
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_VOLUME_ITEM:
					analysisObject = new AnalysisVolumeItem();
					break;

				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_EDGE:
					analysisObject = new AnalysisEdge(AnalysisObject.AnalysisObjectEnum.ANALYSIS_EDGE);
					break;
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_EDGE_HOLE:
					analysisObject = new AnalysisEdge(AnalysisObject.AnalysisObjectEnum.ANALYSIS_EDGE_HOLE);
					break;		

				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_NODE:
					analysisObject = new AnalysisNode();
					break;
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_NODE_LINK:
					analysisObject = new AnalysisNodeLink();
					break;
                
                case AnalysisObject.AnalysisObjectEnum.ANALYSIS_SUB_SECTION:					
					analysisObject = new AnalysisSubSection();
					break;
				// Analysis Material
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_MATERIAL:					
					analysisObject = new AnalysisMaterial();
					break;

				// Analysis Load group			
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_LOAD_GROUP:					
					analysisObject = new AnalysisLoadGroup();
					break;

				// Analysis Rigid Diaphragm
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_RIGID_DIAPHRAGM:
					analysisObject = new AnalysisRigidDiaphragm();
					break;

				// Analysis Load Combination
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_LOAD_COMBINATION:					
					analysisObject = new AnalysisLoadCombination();
					break;

				// Analysis Model Load
				case AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL_LOAD:					
					analysisObject = new AnalysisModelLoad();
					break;

                case AnalysisObject.AnalysisObjectEnum.ANALYSIS_CROSS_SECTION:
                case AnalysisObject.AnalysisObjectEnum.ANALYSIS_CROSS_SECTION_GROUP:
                    analysisObject = new AnalysisCrossSection();
                    break;
				// Unknown codes stop here, with the message giving the numeric type and the ID, so
				// nothing after the switch runs with an unassigned object.
				default: throw new System.ApplicationException("Unsupported type " + ((int)AnalysisObjectType).ToString() + " for ID: " + AnalysisObjectID);
			}
			
			// A null or empty model name leaves whatever name the constructor set.
			if (!String.IsNullOrEmpty(AnalysisModelName))
			{
				analysisObject.AnalysisModelName = AnalysisModelName;
            }
			
			// Invalid identifiers are not copied, so the object keeps the ID its constructor
			// created.
			if (AnalysisObjectID.IsValid())
			{

			analysisObject.ID = AnalysisObjectID;
            }
            
			// The type is always overwritten, valid ID or not; for example ANALYSIS_POSITION_FACE
			// yields an AnalysisPosition whose type reads as the face code.
			analysisObject.AnalysisObjectType= AnalysisObjectType;
			
			// Same rule as the object ID: an invalid parent ID keeps the default, while the parent
			// type is copied unconditionally.
			if (FatherObjectID.IsValid())
			{
				analysisObject.FatherObjectID = FatherObjectID;
            }
            
			analysisObject.FatherObjectType= FatherObjectType;
			
			if (FatherObject2ID.IsValid())
			{

			analysisObject.FatherObject2ID = FatherObject2ID;
            }
            
			analysisObject.FatherObject2Type = FatherObject2Type;

			return analysisObject;
		}

		/// <summary>
		/// SelectAnalysisObject
		/// </summary>
		/// <param name="AnalysisObjectID">AnalysisObjectID</param>
		/// <param name="FatherObjectID">FatherObjectID</param>		
		/// <param name="AnalysisObjectType">AnalysisObjectType</param>
		/// <param name="FatherObjectType">FatherObjectType</param>
		/// <returns>AnalysisObject</returns>
		internal static AnalysisObject SelectAnalysisObject(
			string AnalysisModelName,
			Identifier AnalysisObjectID, AnalysisObject.AnalysisObjectEnum AnalysisObjectType,
			Identifier FatherObjectID, AnalysisObject.AnalysisObjectEnum FatherObjectType,
			Identifier FatherObject2ID, AnalysisObject.AnalysisObjectEnum FatherObject2Type,
			int AdditionalId)
		{
			// Creation and reading happen in one call: Select contacts the host and may throw, for
			// example an area with no model name or an invalid ID.
			AnalysisObject result = GetCorrectInstance(AnalysisModelName, AnalysisObjectID, AnalysisObjectType, FatherObjectID, FatherObjectType, FatherObject2ID, FatherObject2Type, AdditionalId);
			if (result == null)
			{
				throw new System.NullReferenceException("Analysis object");
			}
			// Select is virtual, so the subclass chosen by GetCorrectInstance decides what is read
			// and which checks apply first.
			result.Select();
			return result;
		}
		#endregion
	}
	#endregion

	#region AnalysisArea

	/// <summary>
	/// class AnalysisArea
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("D7FD4EC1-E22C-41E5-A141-A43D696FF844")]
	public sealed class AnalysisArea : AnalysisObject
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public AnalysisArea()
		{
			// Every reference property is given an object here so that CollectData and the
			// enumerator builders can read Material.Name, Profile.Name, AreaHoles and
			// InnerPositions without null checks; the analysis type starts as beam and Thickness
			// as zero.
			Label = new AnalysisLabel();
			AnalysisType = AnalysisPart.AnalysisTypeEnum.ANALYSIS_TYPE_BEAM;
            Material = new AnalysisMaterial();
            Profile = new AnalysisCrossSection();
            Area = new AnalysisAreaPolygon(AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA_POLYGON);
			AreaHoles = new List<AnalysisAreaPolygon>();
			InnerPositions = new List<AnalysisPosition>();
			RigidDiaphragm = new AnalysisRigidDiaphragm();
			AnalysisDesignCode = new AnalysisDesignCode();
		}

		#region Properties
				
		/// <summary>
		/// AnalysisLabel
		/// </summary>
		public AnalysisLabel Label { get; set; }

		/// <summary>
		/// AnalysisType
		/// </summary>
		public AnalysisPart.AnalysisTypeEnum AnalysisType { get; set; }

		/// <summary>
		/// Material
		/// </summary>
		public AnalysisMaterial Material { get; set; }

		/// <summary>
		/// Profile
		/// </summary>
		public AnalysisCrossSection Profile { get; set; }

        /// <summary>
		/// Thickness
		/// </summary>
		public double Thickness { get; set; }

		/// <summary>
		/// Area
		/// </summary>
		public AnalysisAreaPolygon Area { get; set; }

		/// <summary>
		/// AreaHoles
		/// </summary>
		public List<AnalysisAreaPolygon> AreaHoles { get; set; }

		/// <summary>
		/// InnerPositions
		/// </summary>
		public List<AnalysisPosition> InnerPositions { get; set; }

		/// <summary>
		/// RigidDiaphragm
		/// </summary>
		public AnalysisRigidDiaphragm RigidDiaphragm { get; set; }

		/// <summary>
		/// defines design settings for analyses sent to FEA
		/// </summary>
		public AnalysisDesignCode AnalysisDesignCode { get; set; }

		#endregion

		#region Functions

		/// <summary>
		/// Select
		/// </summary>
		public override void Select()
		{
			// Both the model name and a valid ID are required before the host is asked for the
			// area, since the host looks it up by them.
			if ( String.IsNullOrEmpty(AnalysisModelName) )
			{
				throw new Exception("AnalysisModelName is not valid");
			}

			if (!ID.IsValid())
			{
				throw new Exception("ID is not valid");
			}

			SelectInstance();
		}

		/// <summary>
		/// Modify
		/// </summary>
		public void Modify()
		{
			throw new Exception("The method or operation is not implemented");
		}

		/// <summary>
		/// Delete
		/// </summary>
		public void Delete()
		{

			throw new Exception("The method or operation is not implemented");
		}

		/// <summary>
		/// Create area holes collection enumerator
		/// </summary>
		/// <returns>AnalysisObjectEnumerator</returns>
		public AnalysisObjectEnumerator GetAreaHoles()
		{
			// Returns a snapshot of the hole list taken at call time.
			return CreateAreaHoleEnumerator();
		}

		/// <summary>
		/// Create inner positions enumerator
		/// </summary>
		/// <returns>AnalysisObjectEnumerator</returns>
		public AnalysisObjectEnumerator GetInnerPositions()
		{
			return CreateInnerPositionEnumerator();
		}

		#endregion

		#region Internal functions

		/// <summary>
		/// Insert
		/// </summary>
		internal void Insert()
		{
			// Unlike Select, only the model name is checked here; the ID is not required to be
			// valid.
			if ( String.IsNullOrEmpty(AnalysisModelName) )
			{
				throw new Exception("AnalysisModelName is not valid");
			}

			InsertInstance();
		}

		#endregion

		#region Private functions

		/// <summary>
		/// Add
		/// </summary>
		/// <param name="analysisPosition">Position</param>
		private void Add(AnalysisPosition analysisPosition)
		{
			AddPosition(analysisPosition);
		}

		/// <summary>
		/// Add
		/// </summary>
		/// <param name="holeAreaPolygon">Hole area polygon</param>
		private void AddHole(AnalysisAreaPolygon holeAreaPolygon)
		{
			AddHoleAreaPolygon(holeAreaPolygon);
		}

		/// <summary>
		/// Add
		/// </summary>
		/// <param name="analysisPosition">Position</param>
		private void AddInner(AnalysisPosition analysisPosition)
		{
			AddInnerPosition(analysisPosition);
		}

		/// <summary>
		/// InsertInstance
		/// </summary>
		private void  InsertInstance()
		{

            // Converts this area to the struct, passes it by reference to the host and treats a
            // return of zero or less as failure. On success the struct is copied back, so any
            // values the host wrote into it appear on this object. No CollectData follows, unlike
            // the select path.
            GarlaDor.AnalysisInternal.DotAnalysisArea objDotAnalysisArea = new GarlaDor.AnalysisInternal.DotAnalysisArea();
			objDotAnalysisArea.ToStruct(this);

			if (AnalysisDelegateProxy.Delegate.ExportInsertAnalysisArea(ref objDotAnalysisArea) <= 0)
			{
				throw new Exception("ExportInsertAnalysisArea failed");
			}

			objDotAnalysisArea.FromStruct(this);
		}

		/// <summary>
		/// SelectInstance
		/// </summary>
		private void  SelectInstance()
		{
			GarlaDor.AnalysisInternal.DotAnalysisArea objDotAnalysisArea = new GarlaDor.AnalysisInternal.DotAnalysisArea();
			objDotAnalysisArea.ToStruct(this);

			// The struct built from this object supplies the lookup values, and the reply
			// overwrites this object's fields through FromStruct.
			if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisArea(ref objDotAnalysisArea) <= 0)
			{
				throw new Exception("ExportSelectAnalysisArea failed");
			}

			objDotAnalysisArea.FromStruct(this);

			// Collect the rest of the object data to fromStruct...
			CollectData();
		}

		/// <summary>
		/// ModifyInstance
		/// </summary>
		private void  ModifyInstance()
		{
			GarlaDor.AnalysisInternal.DotAnalysisArea objDotAnalysisArea = new GarlaDor.AnalysisInternal.DotAnalysisArea();
			objDotAnalysisArea.ToStruct(this);

			// Same round trip as SelectInstance but through the host's modify call, followed by
			// the same reload of related data.
			if (AnalysisDelegateProxy.Delegate.ExportModifyAnalysisArea(ref objDotAnalysisArea) <= 0)
			{
				throw new Exception("ExportModifyAnalysisArea failed");
			}

			objDotAnalysisArea.FromStruct(this);

			// Collect the rest of the object data to fromStruct...
			CollectData();

		}

		/// <summary>
		/// DeleteInstance
		/// </summary>
		private void  DeleteInstance()
		{
			GarlaDor.AnalysisInternal.DotAnalysisArea objDotAnalysisArea = new GarlaDor.AnalysisInternal.DotAnalysisArea();
			objDotAnalysisArea.ToStruct(this);

			// The delete round trip also copies the struct back and reloads related data, so this
			// object ends up showing whatever the host returns after the delete.
			if (AnalysisDelegateProxy.Delegate.ExportDeleteAnalysisArea(ref objDotAnalysisArea) <= 0)
			{
				throw new Exception("ExportDeleteAnalysisArea failed");
			}

			objDotAnalysisArea.FromStruct(this);

			// Collect the rest of the object data to fromStruct...
			CollectData();
		}

		/// <summary>
		/// CreateAreaHoleEnumerator
		/// </summary>
		/// <returns>AnalysisObjectEnumerator</returns>
		private AnalysisObjectEnumerator CreateAreaHoleEnumerator()
		{
			// Copies the hole references into a new ArrayList, so adding or removing holes
			// afterwards does not change an enumerator already handed out.
			ArrayList enumeratedObjectList = new ArrayList();
			foreach (AnalysisAreaPolygon areaHoleObject in AreaHoles)
			{
				enumeratedObjectList.Add(areaHoleObject);
			}
			return new AnalysisObjectEnumerator(enumeratedObjectList);
		}

		/// <summary>
		/// CreateInnerPositionEnumerator
		/// </summary>
		/// <returns>AnalysisObjectEnumerator</returns>
		private AnalysisObjectEnumerator CreateInnerPositionEnumerator()
		{
			// Same snapshot approach as for holes, applied to the inner position list.
			ArrayList enumeratedObjectList = new ArrayList();
			foreach (AnalysisPosition innerPositionObject in InnerPositions)
			{
				enumeratedObjectList.Add(innerPositionObject);
			}
			return new AnalysisObjectEnumerator(enumeratedObjectList);
		}


        /// <summary>
		/// CollectData
		/// </summary>
		private void  CollectData()
        {
            // The outline polygon is recreated on every reload. Its first parent is the part, and
            // its second parent is this area's ID with the area type, which its CollectData uses
            // as the area key for edge and position queries.
            Area = new AnalysisAreaPolygon(AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA_POLYGON);
            Area.AnalysisModelName = AnalysisModelName;
            Area.AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA_POLYGON;
            Area.FatherObjectID = FatherObjectID;
            Area.FatherObjectType = FatherObjectType;
            Area.FatherObject2ID = ID;
            Area.FatherObject2Type = AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA;
            Area.Select();

            // Only the name survives from the material the struct returned; a fresh material
            // carrying that name is re-read from the host.
            string strMaterialName = Material.Name;

            Material = new AnalysisMaterial();
            Material.AnalysisModelName = AnalysisModelName;
            Material.Name = strMaterialName;

            // With no name the material stays as a blank default and no host read is made; the
            // same applies to the profile below.
            if ( !String.IsNullOrEmpty(Material.Name) )
            {
                Material.Select();
            }

            string strProfileName = Profile.Name;

            Profile = new AnalysisCrossSection();
            Profile.AnalysisModelName = AnalysisModelName;
            Profile.Name = strProfileName;

            if ( !String.IsNullOrEmpty(Profile.Name) )
            {
                Profile.Select();
			}

            // Holes are looked up by part ID and this area's ID; the list is cleared first so
            // repeated selects do not duplicate entries.
            AnalysisObjectEnumerator areaIterator = new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE, AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA_HOLE, AnalysisModelName, FatherObjectID.ID, AnalysisObject.AnalysisObjectEnum.ANALYSIS_PART, ID.ID, AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA, 0, 0, 0);

			AreaHoles.Clear();

			// The foreach casts each enumerated item to AnalysisAreaPolygon, so an item of another
			// class would throw InvalidCastException.
			foreach (AnalysisAreaPolygon holeArea in areaIterator)
			{
				AreaHoles.Add(holeArea);
			}

			// Inner positions use the same part-and-area key as the holes, with the inner-position
			// type code.
			AnalysisObjectEnumerator innerPositionIterator = new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE, AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_AREA_INNER, AnalysisModelName, FatherObjectID.ID, AnalysisObject.AnalysisObjectEnum.ANALYSIS_PART, ID.ID, AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA, 0, 0, 0);

			InnerPositions.Clear();

			foreach (AnalysisPosition innerPosition in innerPositionIterator)
			{
				InnerPositions.Add(innerPosition);
			}

			// Set after the material is re-read, so the design code uses the material type the
			// host holds. The design parameter query is keyed by this area's ID and also receives
			// that material type as an int.
			AnalysisDesignCode.materialType = this.Material.MaterialType;
			AnalysisDesignCode.DesignParameters = new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE, AnalysisObject.AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER, AnalysisModelName, ID.ID, AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA, 0, 0, (int)Material.MaterialType);
        }

		/// <summary>
		/// AddPosition
		/// </summary>
		/// <param name="analysisPosition">Position</param>
		private void AddPosition(AnalysisPosition analysisPosition)
		{
			// Area.Add goes on to overwrite the type and parent IDs from the outline polygon's own
			// parents, and it also appends a matching edge to the polygon.
			analysisPosition.AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_AREA;
			analysisPosition.FatherObjectID = FatherObjectID;
			analysisPosition.FatherObject2ID = ID;
			Area.Add(analysisPosition);
		}

		/// <summary>
		/// AddHoleAreaPolygon
		/// </summary>
		/// <param name="holeAreaPolygon">Hole area polygon</param>
		private void AddHoleAreaPolygon(AnalysisAreaPolygon holeAreaPolygon)
		{
			// The count taken before adding becomes the new hole's index; for example, with two
			// holes already present the new hole is index 2.
			int areaHoleCount = AreaHoles.Count;

			//positions
			foreach (AnalysisPosition analysisPosition in holeAreaPolygon.Positions)
			{
				analysisPosition.AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_AREA_HOLE;
				analysisPosition.FatherObjectID = ID;
				// Writes into the position's existing second-parent identifier rather than
				// assigning a new one.
				analysisPosition.FatherObject2ID.ID = areaHoleCount;
			}

			//edges
			foreach (AnalysisEdge analysisEdge in holeAreaPolygon.Edges)
			{
				// The edge number is read before the edge is re-tagged, because it feeds the
				// split-position key below.
				int edgeNumber = analysisEdge.ID.ID;
				analysisEdge.AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_EDGE_HOLE;
				analysisEdge.FatherObjectID = ID;
				// The first parent is assigned from this area's ID and its numeric ID is then set
				// to the hole index.
				analysisEdge.FatherObjectID.ID = areaHoleCount;

				//positions
				foreach (AnalysisPosition analysisPosition in analysisEdge.SplitPositions)
				{
					analysisPosition.AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_EDGE_SPLIT_HOLE;
					analysisPosition.FatherObjectID = ID;
					// Encodes hole and edge in one number; for hole 2 and edge 5 the key is 2005.
					// Keys stay distinct only while edge numbers are below 1000.
					analysisPosition.FatherObject2ID.ID = 1000 * areaHoleCount + edgeNumber;
				}
			}

			// Added last, so areaHoleCount above matched this hole's position in the list.
			AreaHoles.Add(holeAreaPolygon);
		}

		/// <summary>
		/// AddInnerPosition
		/// </summary>
		/// <param name="analysisPosition">Position</param>
		private void AddInnerPosition(AnalysisPosition analysisPosition)
		{
			// Inner points are tagged with the inner type and placed in InnerPositions, not in the
			// outline polygon. CollectData later refills InnerPositions from the host.
			analysisPosition.AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_AREA_INNER;
			analysisPosition.FatherObjectID = FatherObjectID;
			analysisPosition.FatherObject2ID = ID;
			InnerPositions.Add(analysisPosition);
		}
		#endregion
	}
	#endregion

	#region AnalysisAreaPolygon
	/// <summary>
	/// class AnalysisAreaPolygon
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("904BDFC8-CA30-4D0F-A5C0-184BC218FDF2")]
	public class AnalysisAreaPolygon : AnalysisObject
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="ObjectType">ObjectType</param>
		public AnalysisAreaPolygon(AnalysisObject.AnalysisObjectEnum ObjectType)
		{
			// The type fixed here selects the outline or hole branch in CollectData and
			// AddAnalysisPosition.
			AnalysisObjectType = ObjectType;
		}
		#region Fields
		
		/// <summary>
		/// Both lists start empty rather than null; the public setters can replace them, including
		/// with null.
		/// </summary>
		private List<AnalysisPosition> _Positions = new List<AnalysisPosition>();
		private List<AnalysisEdge> _Edges = new List<AnalysisEdge>();

		#endregion

		#region Properties

		/// <summary>
		/// Positions
		/// </summary>
		public List<AnalysisPosition> Positions
		{
			get { return _Positions; }
			set { _Positions = value; }
		}
		
		/// <summary>
		/// Edges
		/// </summary>
		public List<AnalysisEdge> Edges
		{
			get { return _Edges; }
			set { _Edges = value; }
		}

		#endregion

		#region Functions

		/// <summary>
		/// Insert
		/// </summary>
		public void Insert()
		{
			// Equals is called on the name, so a null AnalysisModelName throws
			// NullReferenceException instead of this message.
			if (AnalysisModelName.Equals(""))
			{
				throw new System.Exception("AnalysisModelName is not valid");
			}

			InsertInstance();
		}

		/// <summary>
		/// Select
		/// </summary>
		public override void Select()
		{
			// Only a defined type is required; the lookup keys come from the parent IDs set
			// beforehand, as CollectData in AnalysisArea does.
			if (AnalysisObjectType == AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED)
			{
				throw new System.Exception("AnalysisObjectType is not valid");
			}

			SelectInstance();
		}

		/// <summary>
		/// Create positions collection enumerator.
		/// </summary>
		/// <returns>AnalysisObjectEnumerator</returns>
		public AnalysisObjectEnumerator GetPositions()
		{
			return CreatePositionEnumerator();
		}

		/// <summary>
		/// Create edges collection enumerator.
		/// </summary>
		/// <returns>AnalysisObjectEnumerator</returns>
		public AnalysisObjectEnumerator GetEdges()
		{
			return CreateEdgeEnumerator();
		}

		#endregion

		#region Private functions

		/// <summary>
		/// Add
		/// </summary>
		/// <param name="AnalysisPosition">Position</param>
		public void Add(AnalysisPosition AnalysisPosition)
		{
			AddAnalysisPosition(AnalysisPosition);
		}

		/// <summary>
		/// InsertInstance
		/// </summary>
		private void InsertInstance()
		{

		}

		/// <summary>
		/// SelectInstance
		/// </summary>
		private void SelectInstance()
		{
			// Collect the rest of the object data
			CollectData();
		}

		/// <summary>
		/// Create position inumerator
		/// </summary>
		/// <returns>AnalysisObjectEnumerator</returns>
		private AnalysisObjectEnumerator CreatePositionEnumerator()
		{
			ArrayList enumeratedObjectList = new ArrayList();
			foreach (AnalysisPosition analysisPositionObject in _Positions)
			{
				enumeratedObjectList.Add(analysisPositionObject);
			}
			return new AnalysisObjectEnumerator(enumeratedObjectList);
		}

		/// <summary>
		/// Create edge inumerator
		/// </summary>
		/// <returns>AnalysisObjectEnumerator</returns>
		private AnalysisObjectEnumerator CreateEdgeEnumerator()
		{
			ArrayList enumeratedObjectList = new ArrayList();
			foreach (AnalysisEdge analysisEdgeObject in _Edges)
			{
				enumeratedObjectList.Add(analysisEdgeObject);
			}
			return new AnalysisObjectEnumerator(enumeratedObjectList);
		}

		/// <summary>
		/// CollectData
		/// </summary>
		private void CollectData()
        {
			AnalysisObjectEnumerator edgeIterator;
			try
			{
				// Outline edges are keyed by the area ID held in FatherObject2ID alone. Hole edges
				// are keyed by that area ID plus this hole's own ID.
				edgeIterator = (AnalysisObjectType == AnalysisObjectEnum.ANALYSIS_AREA_POLYGON) ?
					new AnalysisObjectEnumerator(
					AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
					AnalysisObjectEnum.ANALYSIS_EDGE, AnalysisModelName,
					FatherObject2ID.ID, AnalysisObjectEnum.ANALYSIS_AREA, 0, AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, 0, 0) :
						new AnalysisObjectEnumerator(
					AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
					AnalysisObjectEnum.ANALYSIS_EDGE_HOLE, AnalysisModelName,
					FatherObject2ID.ID, AnalysisObjectEnum.ANALYSIS_AREA, ID.ID, AnalysisObjectEnum.ANALYSIS_AREA_HOLE, 0, 0, 0);
				// Cleared only after the enumerator has been created, so a failure while creating
				// it leaves the previous edges in place.
				_Edges.Clear();

				foreach (AnalysisEdge analysisEdgeObject in edgeIterator)
				{
					_Edges.Add(analysisEdgeObject);
				}
			}
			catch (Exception e)
			{
				// Rethrows as a plain Exception whose message is the full text of the original,
				// stack trace included; the original exception type is not kept.
				throw new Exception(e.ToString());
			}

			try
			{
				// Outline positions are keyed by part ID and area ID; hole positions by area ID
				// and this hole's ID, matching the keys used for edges.
				AnalysisObjectEnumerator positionIterator = (AnalysisObjectType == AnalysisObjectEnum.ANALYSIS_AREA_POLYGON) ?
					new AnalysisObjectEnumerator(
					AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
					AnalysisObjectEnum.ANALYSIS_POSITION_AREA,
					AnalysisModelName,
					FatherObjectID.ID,
					AnalysisObjectEnum.ANALYSIS_PART,
					FatherObject2ID.ID,
					AnalysisObjectEnum.ANALYSIS_AREA, 0, 0, 0) :
			  new AnalysisObjectEnumerator(
					  AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
					  AnalysisObjectEnum.ANALYSIS_POSITION_AREA_HOLE,
					  AnalysisModelName,
					  FatherObject2ID.ID,
					  AnalysisObjectEnum.ANALYSIS_AREA,
					  ID.ID,
					  AnalysisObjectEnum.ANALYSIS_AREA_HOLE, 0, 0, 0);

				_Positions.Clear();
				foreach (AnalysisPosition analysisPositionObject in positionIterator)
				{
					_Positions.Add(analysisPositionObject);
				}
			}
			catch (Exception e)
			{
				throw new Exception(e.ToString());
			}
		}

		/// <summary>
		/// AddAnalysisPosition
		/// </summary>
		/// <param name="analysisPosition">Position</param>
		private void AddAnalysisPosition(AnalysisPosition analysisPosition)
		{
			// Hole positions take the area as first parent and this hole as second; outline
			// positions inherit both of this polygon's parents.
			if (AnalysisObjectType == AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA_HOLE)
			{
				analysisPosition.AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_AREA_HOLE;
				analysisPosition.FatherObjectID = FatherObject2ID;
				analysisPosition.FatherObject2ID = ID;

			}
			else
			{
				analysisPosition.AnalysisObjectType = AnalysisObject.AnalysisObjectEnum.ANALYSIS_POSITION_AREA;
				analysisPosition.FatherObjectID = FatherObjectID;
				analysisPosition.FatherObject2ID = FatherObject2ID;
			}
			_Positions.Add(analysisPosition);

			// Each added position appends one edge, so edges and positions grow in step. The edge
			// ID is the index it receives; for example, the third position added creates edge 2.
			AnalysisEdge analysisEdge = new AnalysisEdge((AnalysisObjectType == AnalysisObject.AnalysisObjectEnum.ANALYSIS_AREA_HOLE) ? AnalysisObject.AnalysisObjectEnum.ANALYSIS_EDGE_HOLE : AnalysisObject.AnalysisObjectEnum.ANALYSIS_EDGE);
			analysisEdge.ID.ID = _Edges.Count;
			// The edge's first parent is the area.
			analysisEdge.FatherObjectID = FatherObject2ID;
			// The edge's second parent is this polygon's ID.
			analysisEdge.FatherObject2ID = ID;
			_Edges.Add(analysisEdge);
		}

		#endregion
	}
	#endregion
}
