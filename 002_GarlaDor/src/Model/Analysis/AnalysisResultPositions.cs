/*
 * Asks the host for the result positions available on one analysis object. GetResultPositions
 * copies the name, object type, id and current position lists into a dotADResultPositions_t and
 * calls ExportGetAnalysisResultPositions. On a positive status it rebuilds the four lists from the
 * reply. The lists are parallel: index i in aPositions, aPositionsX, aPositionsY and aPositionsZ
 * describes the same position, and nPositions says how many entries are valid.
 */
using System.Runtime.InteropServices;
using System;
using GarlaDor.Model;
using GarlaDor.Internal;

namespace GarlaDor.Model.Analysis
{
	[ClassInterface(ClassInterfaceType.AutoDual), GuidAttribute("1428FDE4-DA2F-47EE-B85F-D19CD149F78A")]
	public sealed class AnalysisResultPositions
	{
		/// <summary>
		/// Starts with no positions, so a first query sends arrays with nPositions 0 and nothing
		/// copied into them.
		/// </summary>
		public AnalysisResultPositions() 
		{
			_AnalysisModelName = "CURRENT";
			_ObjectType = AnalysisResult.ObjectTypeEnum.OBJECT_TYPE_PART;
			_ObjectId = 0;
			_nPositions = 0;
			_Positions = new System.Collections.ArrayList();
			_PositionsX = new System.Collections.ArrayList();
			_PositionsY = new System.Collections.ArrayList();
			_PositionsZ = new System.Collections.ArrayList();
		}

		public AnalysisResult.ObjectTypeEnum ObjectType {
			get{ return _ObjectType; }
			set { 
				// Same rule as AnalysisResult.ObjectType: non-positive values are ignored.
				if((int)(value) > 0)
				{
					_ObjectType = value;
				}
			}
		}

		public int ObjectId {
			get{ return _ObjectId; }
			set { 
				// Zero and negative ids are ignored; only FromStruct can store them.
				if(value > 0)
				{
					_ObjectId = value;
				}
			}
		}

		/// <summary>
		/// Set only by FromStruct, so after a successful query it matches the count of every list.
		/// </summary>
		public int nPositions { 
			get { return _nPositions; } 
		}

		/// <summary>
		/// Returns the stored list itself, which is never replaced, so a reference kept by a caller
		/// sees each later refill. ToStruct casts the first nPositions entries back to int, so
		/// changing one of them to another type makes the next query throw InvalidCastException.
		/// </summary>
		public System.Collections.ArrayList aPositions {
			get{ return _Positions; }
		}

		/// <summary>
		/// Holds boxed doubles in the same order as aPositions, and likewise for the Y and Z lists.
		/// </summary>
		public System.Collections.ArrayList aPositionsX {
			get{ return _PositionsX; }
		}

		public System.Collections.ArrayList aPositionsY {
			get{ return _PositionsY; }
		}

		public System.Collections.ArrayList aPositionsZ {
			get{ return _PositionsZ; }
		}

		/// <summary>
		/// Returns true only on a positive status; on failure the lists and nPositions keep their
		/// previous contents.
		/// </summary>
		public bool GetResultPositions()
		{
			bool Result = false;

			if(_ObjectType > 0)
			{
				dotADResultPositions_t aAnalysisResultPositions = new dotADResultPositions_t();
				ToStruct(ref aAnalysisResultPositions);
				int Value = DelegateProxy.Delegate.ExportGetAnalysisResultPositions(ref aAnalysisResultPositions);

				if(Value > 0)
				{
					FromStruct(ref aAnalysisResultPositions);
					Result = true;
				}
			}

			return Result;
		}

		//*****************************************************************************
		//       Manage Functions
		//*****************************************************************************
		internal void ToStruct(ref dotADResultPositions_t P)
		{
			P.aAnalysisModelName = _AnalysisModelName;
			P.ObjectType = Convert.ToInt32(_ObjectType);
			P.ObjectId = Convert.ToInt32(_ObjectId);
			P.nPositions = Convert.ToInt32(_nPositions);

			// Each array gets exactly 20 slots to match SizeConst, and only the first nPositions
			// are filled; a count above 20 would index past the end and throw
			// IndexOutOfRangeException.
			P.aPositions = new int[20];
			for(int i=0; i<nPositions; i++)
			{
				P.aPositions[i] = (int)(_Positions[i]);
			}

			P.aPositionsX = new double[20];
			for(int i=0; i<nPositions; i++)
			{
				P.aPositionsX[i] = (double)(_PositionsX[i]);
			}

			P.aPositionsY = new double[20];
			for(int i=0; i<nPositions; i++)
			{
				P.aPositionsY[i] = (double)(_PositionsY[i]);
			}

			P.aPositionsZ = new double[20];
			for(int i=0; i<nPositions; i++)
			{
				P.aPositionsZ[i] = (double)(_PositionsZ[i]);
			}
		}

		internal void FromStruct(ref dotADResultPositions_t P)
		{
			_AnalysisModelName = P.aAnalysisModelName;
			_ObjectType = (AnalysisResult.ObjectTypeEnum)P.ObjectType;
			_ObjectId = Convert.ToInt32(P.ObjectId);
			_nPositions = Convert.ToInt32(P.nPositions);

			// Clearing first keeps each list at exactly P.nPositions entries rather than appending
			// to the previous reply; for example, a reply with 3 positions after one with 5 leaves
			// 3.
			aPositions.Clear();
			for(int i=0; i<P.nPositions; i++)
			{
				aPositions.Add(P.aPositions[i]);
			}

			aPositionsX.Clear();
			for(int i=0; i<P.nPositions; i++)
			{
				aPositionsX.Add(P.aPositionsX[i]);
			}

			aPositionsY.Clear();
			for(int i=0; i<P.nPositions; i++)
			{
				aPositionsY.Add(P.aPositionsY[i]);
			}

			aPositionsZ.Clear();
			for(int i=0; i<P.nPositions; i++)
			{
				aPositionsZ.Add(P.aPositionsZ[i]);
			}
		}

		/// <summary>
		/// The lists are readonly, so FromStruct refills them in place rather than swapping them.
		/// </summary>
		private string _AnalysisModelName;
		private int _ObjectId;
		private AnalysisResult.ObjectTypeEnum _ObjectType;
		private int _nPositions;
		private readonly System.Collections.ArrayList _PositionsX;
		private readonly System.Collections.ArrayList _PositionsY;
		private readonly System.Collections.ArrayList _PositionsZ;
		private readonly System.Collections.ArrayList _Positions;
	}
}
