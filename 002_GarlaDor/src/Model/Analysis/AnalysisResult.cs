/*
 * Wraps one analysis result lookup. The caller sets object type, object id, load case, position or
 * coordinates with a tolerance, and value type, then calls QueryAnalysisResult. That method copies
 * every field into a dotADResultKey_t and sends it through
 * DelegateProxy.Delegate.ExportQueryAnalysisResult. On a positive return it copies the whole
 * struct back, which is the only way Value and ModId change. The nested enums supply the integer
 * codes sent for object type, position and value type.
 */
using System.Runtime.InteropServices;
using System;
using GarlaDor.Model;
using GarlaDor.Internal;

namespace GarlaDor.Model.Analysis
{
	/// <summary>
	/// Exposed to COM through an automatically generated dual interface under a fixed GUID.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), GuidAttribute("A97E751C-12A2-49BF-8719-CE5670847388")]
	public sealed class AnalysisResult
	{
		/// <summary>
		/// Defaults are model name "CURRENT", part object type, load case 1, beam start point,
		/// tolerance 0.1 and zero coordinates. The object id stays 0 until it is set.
		/// </summary>
		public AnalysisResult()
		{
			_AnalysisModelName = "CURRENT";
			_PositionCoordX = 0.0;
			_PositionCoordY = 0.0;
			_PositionCoordZ = 0.0;
			_PositionTolerance = 0.1;
			_ObjectType = ObjectTypeEnum.OBJECT_TYPE_PART;
			_ObjectId = 0;
			_LoadCase = 1;
			_Position = ResultPositionEnum.POSITION_BEAM_START_POINT;
			_Value = 0.0;
			// (ValueTypeEnum)0 matches none of the named members; ToStruct sends it as the integer
			// 0.
			_ValueType = (ValueTypeEnum)0;
			_ModId = 0;
		}

		/// <summary>
		/// Same defaults, but the id comes from the part. A null BasePart throws
		/// NullReferenceException at the Identifier access, and the id is stored without the
		/// positive check the ObjectId setter applies.
		/// </summary>
		public AnalysisResult(Part BasePart)
		{
			_AnalysisModelName = "CURRENT";
			_PositionCoordX = 0.0;
			_PositionCoordY = 0.0;
			_PositionCoordZ = 0.0;
			_PositionTolerance = 0.1;
			_ObjectType = ObjectTypeEnum.OBJECT_TYPE_PART;
			_ObjectId = BasePart.Identifier.ID;
			_LoadCase = 1;
			_Position = ResultPositionEnum.POSITION_BEAM_START_POINT;
			_Value = 0.0;
			_ValueType = (ValueTypeEnum)0;
			_ModId = 0;
		}
		
		public ObjectTypeEnum ObjectType {
			get{ return _ObjectType; }
			set { 
				// Values of zero or below are ignored without error, so the previous type stays;
				// for example, setting (ObjectTypeEnum)0 leaves OBJECT_TYPE_PART in place.
				if( ((int)(value) > 0) )
				{
					_ObjectType = value;
				}
			}
		}
		
		public int ObjectId {
			get{ return _ObjectId; }
			set { 
				// Zero and negative ids are ignored, so once set the id cannot be cleared back to
				// 0 here; FromStruct bypasses this check.
				if(value > 0)
				{
					_ObjectId = value;
				}
			}
		}
		
		public int LoadCase {
			get{ return _LoadCase; }
			set { _LoadCase = value; }
		}
		
		public ResultPositionEnum Position {
			get{ return _Position; }
			set { _Position = value; }
		}
		
		public double PositionCoordX {
			get{ return _PositionCoordX; }
			set { _PositionCoordX = value; }
		}
		
		public double PositionCoordY {
			get{ return _PositionCoordY; }
			set { _PositionCoordY = value; }
		}
		
		public double PositionCoordZ {
			get{ return _PositionCoordZ; }
			set { _PositionCoordZ = value; }
		}
		
		public double PositionTolerance {
			get{ return _PositionTolerance; }
			set { _PositionTolerance = value; }
		}
		
		/// <summary>
		/// Read-only; it stays 0.0 until FromStruct copies a successful reply.
		/// </summary>
		public double Value {
			get{ return _Value; }
		}
		
		public ValueTypeEnum ValueType {
			get{ return _ValueType; }
			set { _ValueType = value; }
		}
		
		/// <summary>
		/// Read-only like Value and filled the same way.
		/// </summary>
		public int ModId {
			get{ return _ModId; }
		}

		/// <summary>
		/// Returns true only when the host returns a positive status; otherwise every field keeps
		/// its previous value. The _ObjectType check holds after construction because the setter
		/// rejects non-positive values, so it can fail only if FromStruct stored one.
		/// </summary>
		public bool QueryAnalysisResult()
		{
			bool Result = false;

			if(_ObjectType > 0)
			{
				dotADResultKey_t aAnalysisResult = new dotADResultKey_t();
				ToStruct(ref aAnalysisResult);
				int Value = DelegateProxy.Delegate.ExportQueryAnalysisResult(ref aAnalysisResult);

				// On success the whole reply replaces local state, including object type, id and
				// model name, not just Value.
				if(Value > 0)
				{
					FromStruct(ref aAnalysisResult);
					Result = true;
				}
			}

			return Result;
		}

		//*****************************************************************************
		//       Manage Functions
		//*****************************************************************************
		internal void ToStruct(ref dotADResultKey_t P)
		{
			// The name goes into a 128-character inline buffer, so a longer name is cut there.
			P.aAnalysisModelName = _AnalysisModelName;
			// Convert.ToInt32 on an enum yields its underlying number; for example,
			// OBJECT_TYPE_PART becomes 4 and POSITION_BEAM_START_POINT becomes 1.
			P.ObjectType = Convert.ToInt32(_ObjectType);
			P.ObjectId = Convert.ToInt32(_ObjectId);
			P.LoadCase = Convert.ToInt32(_LoadCase);
			P.Position = Convert.ToInt32(_Position);
			P.PositionCoordX = Convert.ToDouble(_PositionCoordX);
			P.PositionCoordY = Convert.ToDouble(_PositionCoordY);
			P.PositionCoordZ = Convert.ToDouble(_PositionCoordZ);
			P.PositionTolerance = Convert.ToDouble(_PositionTolerance);
			P.Value = Convert.ToDouble(_Value);
			P.ValueType = Convert.ToInt32(_ValueType);
			P.ModId = Convert.ToInt32(_ModId);
		}

		internal void FromStruct(ref dotADResultKey_t P)
		{
			_AnalysisModelName = P.aAnalysisModelName;
			// Integers are cast back to the enums without range checks, so a code that matches no
			// named member is kept as it is.
			_ObjectType = (ObjectTypeEnum)P.ObjectType;
			_ObjectId = Convert.ToInt32(P.ObjectId);
			_LoadCase = Convert.ToInt32(P.LoadCase);
			_Position = (ResultPositionEnum)P.Position;
			_PositionCoordX = Convert.ToDouble(P.PositionCoordX);
			_PositionCoordY = Convert.ToDouble(P.PositionCoordY);
			_PositionCoordZ = Convert.ToDouble(P.PositionCoordZ);
			_PositionTolerance = Convert.ToDouble(P.PositionTolerance);
			_Value = Convert.ToDouble(P.Value);
			_ValueType = (ValueTypeEnum)P.ValueType;
			_ModId = Convert.ToInt32(P.ModId);
		}

		/// <summary>
		/// Codes start at 1; the setters and QueryAnalysisResult treat anything not above zero as
		/// unset.
		/// </summary>
		public enum ObjectTypeEnum
		{
			OBJECT_TYPE_MODEL = 1,
			OBJECT_TYPE_MEMBER = 2,
			OBJECT_TYPE_NODE = 3,
			OBJECT_TYPE_PART = 4
		}
		
		/// <summary>
		/// POSITION_BY_COORDINATES is 0 while the fixed beam points are 1 to 3; unlike ObjectType,
		/// the Position setter accepts any value.
		/// </summary>
		public enum ResultPositionEnum
		{
			POSITION_BY_COORDINATES = 0,
			POSITION_BEAM_START_POINT = 1,
			POSITION_BEAM_END_POINT = 2,
			POSITION_BEAM_MID_POINT = 3,
			POSITION_MAX_NO_COORDINATES = 201,
			POSITION_MIN_NO_COORDINATES = 203
		}
		
		/// <summary>
		/// Signed variants follow their base code: _MINUS adds 10 and _PLUS adds 20. For example,
		/// VALUETYPE_AXIAL 1 gives 11 and 21, and VALUETYPE_MOMENT_Z 6 gives 16 and 26.
		/// </summary>
		public enum ValueTypeEnum
		{
			VALUETYPE_AXIAL = 1,
			VALUETYPE_SHEAR_Y = 2,
			VALUETYPE_SHEAR_Z = 3,
			VALUETYPE_TORSION_MOMENT = 4,
			VALUETYPE_MOMENT_Y = 5,
			VALUETYPE_MOMENT_Z = 6,
			VALUETYPE_AXIAL_MINUS = 11,
			VALUETYPE_SHEAR_Y_MINUS = 12,
			VALUETYPE_SHEAR_Z_MINUS = 13,
			VALUETYPE_TORSION_MOMENT_MINUS = 14,
			VALUETYPE_MOMENT_Y_MINUS = 15,
			VALUETYPE_MOMENT_Z_MINUS = 16,
			VALUETYPE_AXIAL_PLUS = 21,
			VALUETYPE_SHEAR_Y_PLUS = 22,
			VALUETYPE_SHEAR_Z_PLUS = 23,
			VALUETYPE_TORSION_MOMENT_PLUS = 24,
			VALUETYPE_MOMENT_Y_PLUS = 25,
			VALUETYPE_MOMENT_Z_PLUS = 26,
			VALUETYPE_SHEAR_YZ = 51,
			VALUETYPE_MOMENT_YZ = 52,
			VALUETYPE_STEEL_UTILITY_RATIO = 101,
			VALUETYPE_GLOBAL_REACTION_X = 201,
			VALUETYPE_GLOBAL_REACTION_Y = 202,
			VALUETYPE_GLOBAL_REACTION_Z = 203,
			VALUETYPE_DISPLACEMENT_X = 301,
			VALUETYPE_DISPLACEMENT_Y = 302,
			VALUETYPE_DISPLACEMENT_Z = 303,
			VALUETYPE_ROTATION_X = 304,
			VALUETYPE_ROTATION_Y = 305,
			VALUETYPE_ROTATION_Z = 306,
			VALUETYPE_REINFORCEMENT_AREA = 400,
			VALUETYPE_REINFORCEMENT_BOTTOM = 401,
			VALUETYPE_REINFORCEMENT_TOP = 402,
			VALUETYPE_REINFORCEMENT_SHEAR = 403,
			VALUETYPE_SLAB_MAIN_DIRECTION_X = 421,
			VALUETYPE_SLAB_MAIN_DIRECTION_Y = 422,
			VALUETYPE_SLAB_MAIN_DIRECTION_Z = 423,
			VALUETYPE_SLAB_SECONDARY_DIRECTION_X = 424,
			VALUETYPE_SLAB_SECONDARY_MAIN_DIRECTION_Y = 425,
			VALUETYPE_SLAB_SECONDARY_MAIN_DIRECTION_Z = 426,
			VALUETYPE_SLAB_MAIN_REINFORCEMENT_BOTTOM = 427,
			VALUETYPE_SLAB_MAIN_REINFORCEMENT_TOP = 428,
			VALUETYPE_SLAB_SEC_REINFORCEMENT_BOTTOM = 429,
			VALUETYPE_SLAB_SEC_REINFORCEMENT_TOP = 430,
			VALUETYPE_SLAB_SHEAR_REINFORCEMENT = 431
		}

		/// <summary>
		/// Backing fields, each copied both ways by ToStruct and FromStruct.
		/// </summary>
		private string _AnalysisModelName;
		private ObjectTypeEnum _ObjectType;
		private double _PositionCoordX;
		private double _PositionCoordY;
		private double _PositionCoordZ;
		private double _PositionTolerance;
		private int _ObjectId;
		private int _LoadCase;
		private ResultPositionEnum _Position;
		private double _Value;
		private ValueTypeEnum _ValueType;
		private int _ModId;
	}
}
