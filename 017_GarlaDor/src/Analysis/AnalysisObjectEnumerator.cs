/*
 * Gathers analysis objects into a list and hands them out one at a time through the COM-visible
 * IEnumerator contract. A constructor stores the filter kind, the object type to select, the model
 * name, up to five ids and two object types. EnumerateObjects then pulls matching identifiers and
 * types from the analysis delegate in batches. MoveNext and Current walk that list and turn an
 * identifier into an AnalysisObject only when Current is read. A separate constructor wraps an
 * already built ArrayList instead, and then no delegate call is made.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;
using GarlaDor.Internal;

namespace GarlaDor.Analysis
{
	/// <summary>
	/// COM-visible with a fixed Guid. The enumerator is also its own enumerable, because
	/// GetEnumerator returns this, so every foreach over one instance shares the same position.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("CD7060EC-FEE6-4431-A250-8E7C7AB6EAB5")]
	[Serializable]
	public sealed class AnalysisObjectEnumerator : IEnumerator
	{
		/// <summary>
		/// Enum determining the filtering method used in creating the enumerator
		/// </summary>
		public enum AnalysisEnumeratorTypeEnum
		{
			/// <summary>
			/// Select all selected objects of which type is AnalysisObjectEnum (always true)
			/// </summary>
			ALL_SELECTED = 1,
			/// <summary>
			/// Select all objects in given analysis model
			/// </summary>
			ALL_OBJECTS = 2,
			/// <summary>
			/// Select all objects of given type in given analysis model
			/// </summary>
			ALL_OBJECTS_WITH_TYPE = 3,
			/// <summary>
			/// Select all sub analysis parts of an analysis part
			/// </summary>
			SUB_ANALYSIS_PARTS_OF_ANALYSIS_PART = 4,
			/// <summary>
			/// Select all main analysis parts of an analysis part
			/// </summary>
			MAIN_ANALYSIS_PARTS_OF_ANALYSIS_PART = 5,
			/// <summary>
			/// Select all analysis parts defined by given node
			/// </summary>
			ANALYSIS_PARTS_BY_NODE = 6,
			/// <summary>
			/// Select all node links of which one end is given node
			/// </summary>
			ANALYSIS_NODELINKS_BY_NODE = 7
		}

		// Enum default size for new enumerations.
		private const int EnumDefaultSize = 99;

		/// <summary>
		/// Filter and arguments copied from the constructor. EnumerateObjects sends all of them to
		/// the delegate, and SelectObject reuses the model name, the type to select, the first two
		/// ids and types, and objectId5.
		/// </summary>
		private AnalysisEnumeratorTypeEnum type;
		private AnalysisObject.AnalysisObjectEnum objectTypeToSelect;
		private int objectId1;
		private AnalysisObject.AnalysisObjectEnum objectType1;
		private int objectId2;
		private AnalysisObject.AnalysisObjectEnum objectType2;
		private int objectId3;
		private int objectId4;
		private int objectId5;

		/// <summary>
		/// True only for the ArrayList constructor. It switches MoveNext, Current, GetSize and
		/// SelectObject to itemList, and it makes Refresh do nothing.
		/// </summary>
		private bool usingItemList;
		private string modelName = string.Empty;

		/// <summary>
		/// Parallel lists: index i of analysisObjectIDs and of analysisObjectTypes describe the
		/// same object, so both must be appended and replaced together.
		/// </summary>
		private List<Identifier> analysisObjectIDs = new List<Identifier>(EnumDefaultSize);
		private List<AnalysisObject.AnalysisObjectEnum> analysisObjectTypes = new List<AnalysisObject.AnalysisObjectEnum>(EnumDefaultSize);

		private readonly ArrayList itemList = new ArrayList();

		/// <summary>
		/// Cached object for CurrentItem. Null means it is not resolved yet, and MoveNext and Reset
		/// clear it.
		/// </summary>
		public AnalysisObject CurrentSelected { get; set; }

		/// <summary>
		/// For objects that are not models, true uses Analysis.SelectAnalysisObject and false uses
		/// Analysis.GetCorrectInstance. Every constructor sets it to true, and it has no effect in
		/// item-list mode.
		/// </summary>
		public bool SelectInstances { get; set; }


		internal AnalysisObjectEnumerator(AnalysisEnumeratorTypeEnum type, AnalysisObject.AnalysisObjectEnum typeToSelect, string analysisModelName)
		{
			// Only the three model-wide filters are accepted here, because this overload leaves
			// all ids at zero and both object types undefined. Any other filter throws.
			if (type == AnalysisEnumeratorTypeEnum.ALL_OBJECTS || type == AnalysisEnumeratorTypeEnum.ALL_SELECTED || type == AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE)
			{
				this.type = type;
				this.modelName = analysisModelName;
				this.objectTypeToSelect = typeToSelect;
				this.objectId1 = 0;
				this.objectType1 = AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED;
				this.objectId2 = 0;
				this.objectType2 = AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED;
				this.objectId3 = 0;
				this.objectId4 = 0;
				this.objectId5 = 0;

				// Collection happens eagerly in the constructor, so the object set stays fixed
				// until Refresh is called.
				EnumerateObjects();
				SelectInstances = true;
			}
			else
			{
				throw new ArgumentException("Invalid argument type");
			}
		}

		internal AnalysisObjectEnumerator(AnalysisEnumeratorTypeEnum type, AnalysisObject.AnalysisObjectEnum typeToSelect, string analysisModelName,
			int id1, AnalysisObject.AnalysisObjectEnum type1, int id2, AnalysisObject.AnalysisObjectEnum type2, int id3, int id4, int id5)
		{
			// Accepts all seven filter values. Any other value throws ArgumentException before the
			// delegate is called.
			if (type == AnalysisEnumeratorTypeEnum.ALL_OBJECTS || type == AnalysisEnumeratorTypeEnum.ALL_SELECTED ||
				type == AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE || type == AnalysisEnumeratorTypeEnum.SUB_ANALYSIS_PARTS_OF_ANALYSIS_PART ||
				type == AnalysisEnumeratorTypeEnum.MAIN_ANALYSIS_PARTS_OF_ANALYSIS_PART || type == AnalysisEnumeratorTypeEnum.ANALYSIS_PARTS_BY_NODE ||
				type == AnalysisEnumeratorTypeEnum.ANALYSIS_NODELINKS_BY_NODE)
			{
				this.type = type;
				this.modelName = analysisModelName;
				this.objectTypeToSelect = typeToSelect;
				this.objectId1 = id1;
				this.objectType1 = type1;
				this.objectId2 = id2;
				this.objectType2 = type2;
				this.objectId3 = id3;
				this.objectId4 = id4;
				this.objectId5 = id5;

				EnumerateObjects();
				SelectInstances = true;
			}
			else
			{
				throw new ArgumentException("Invalid argument type");
			}
		}

		private void EnumerateObjects()
		{
			CurrentSelected = null;
			// The position starts before the first element, so the first MoveNext lands on index
			// 0.
			CurrentItem = -1;

			DotAnalysisObjectEnumerator dotAnalysisObjectEnumerator = new DotAnalysisObjectEnumerator();

			dotAnalysisObjectEnumerator.Filter = (int)this.type;
			dotAnalysisObjectEnumerator.ObjectTypeToSelect = (int)this.objectTypeToSelect;
			dotAnalysisObjectEnumerator.AnalysisModelName = this.modelName;
			dotAnalysisObjectEnumerator.Id1 = this.objectId1;
			dotAnalysisObjectEnumerator.Object1Type = (int)this.objectType1;
			dotAnalysisObjectEnumerator.Id2 = this.objectId2;
			dotAnalysisObjectEnumerator.Object2Type = (int)this.objectType2;
			dotAnalysisObjectEnumerator.Id3 = this.objectId3;
			dotAnalysisObjectEnumerator.Id4 = this.objectId4;
			dotAnalysisObjectEnumerator.Id5 = this.objectId5;
			// Paging counters start at zero. NumberOfObjectToStart goes up once per received
			// object, so if the first call returns 3 objects with MoreObjectsLeft set, the second
			// call is made with 3.
			dotAnalysisObjectEnumerator.MoreObjectsLeft = 0;
			dotAnalysisObjectEnumerator.NumberOfObjects = 0;
			dotAnalysisObjectEnumerator.NumberOfObjectToStart = 0;

			dotAnalysisObjectEnumerator.ClientId = Analysis.GetClientId();

			bool countinue = true;

			// The loop ends when the export returns zero or less, or after a batch that reports no
			// objects left. A failing first call leaves the lists empty rather than throwing.
			while (countinue && AnalysisDelegateProxy.Delegate.ExportEnumerateAnalysisObjects(ref dotAnalysisObjectEnumerator) > 0)
			{
				for (int i = 0; i < dotAnalysisObjectEnumerator.NumberOfObjects; i++)
				{
					dotIdentifier_t tmp = new dotIdentifier_t();
					tmp.ID = dotAnalysisObjectEnumerator.Objects[i];
					Identifier identifier = new Identifier();
					tmp.FromStruct(identifier);
					this.analysisObjectIDs.Add(identifier);
					this.analysisObjectTypes.Add((AnalysisObject.AnalysisObjectEnum)dotAnalysisObjectEnumerator.ObjectTypes[i]);
					dotAnalysisObjectEnumerator.NumberOfObjectToStart++;
				}
				countinue = dotAnalysisObjectEnumerator.MoreObjectsLeft != 0;
			}
		}

		private void RefreshEnumeration()
		{
			// An item-list enumerator has no delegate query to repeat, so a refresh leaves its
			// items and its position untouched.
			if (this.usingItemList)
				return;

			this.analysisObjectIDs = new List<Identifier>(EnumDefaultSize);
			this.analysisObjectTypes = new List<AnalysisObject.AnalysisObjectEnum>(EnumDefaultSize);

			EnumerateObjects();
		}

		#region IEnumerator Members

		public AnalysisObject Current
		{
			get
			{
				if (!this.usingItemList)
				{
					// In delegate mode an object is resolved at most once per position and then
					// cached. A position out of range returns whatever CurrentSelected holds,
					// which is null after MoveNext or Reset.
					if (CurrentItem >= 0 && (CurrentItem <= (this.analysisObjectIDs.Count - 1)) && CurrentSelected == null)
					{
						CurrentSelected = this.SelectObject(CurrentItem);
					}
				}
				else
				{
					// In item-list mode the item is read again from the list on every access,
					// without the cache check.
					if (CurrentItem >= 0 && (CurrentItem <= (this.itemList.Count - 1)))
					{
						CurrentSelected = this.SelectObject(CurrentItem);
					}
				}
				return CurrentSelected;
			}
		}

		public int CurrentItem { get; set; }

		object System.Collections.IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}

		public bool MoveNext()
		{
			CurrentSelected = null;
			// The position advances even past the end, so further calls keep returning false. Only
			// Reset or Refresh brings it back to -1.
			CurrentItem++;

			if (!this.usingItemList)
			{
				return CurrentItem < this.analysisObjectIDs.Count;
			}
			else
			{
				return CurrentItem < this.itemList.Count;
			}
		}

		public void Reset()
		{
			// Reset only rewinds and does not query the delegate again, so the same collected set
			// is walked a second time.
			CurrentSelected = null;
			CurrentItem = -1;
		}


		internal AnalysisObjectEnumerator(ArrayList items)
		{
			// The caller's list is kept by reference, so later changes to that ArrayList show up
			// while enumerating.
			this.itemList = items;
			this.usingItemList = true;
			CurrentItem = -1;
			CurrentSelected = null;
			this.SelectInstances = true;
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Refreshes the object enumeration.
		/// </summary>
		public void Refresh()
		{
			RefreshEnumeration();
		}

		/// <summary>
		/// Counts what was collected at construction or at the last Refresh, not the live model.
		/// AnalysisPart treats a size above zero as being a main part or a sub part.
		/// </summary>
		public int GetSize()
		{
			if (!usingItemList)
			{
				return this.analysisObjectIDs.Count;
			}
			else
			{
				return this.itemList.Count;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return this;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// The index must lie inside the active list; Current checks this before calling.
		/// </summary>
		private AnalysisObject SelectObject(int index)
		{
			if (this.usingItemList)
			{
				return (AnalysisObject)this.itemList[index];
			}
			else
			{
				// Models are always built with GetCorrectInstance and then get SelectName,
				// whatever SelectInstances says.
				if (objectTypeToSelect == AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL)
				{
					AnalysisModel model = (AnalysisModel)Analysis.GetCorrectInstance(modelName, analysisObjectIDs[index], analysisObjectTypes[index],
						new Identifier(this.objectId1), this.objectType1,
						new Identifier(this.objectId2), this.objectType2, this.objectId5);
					model.SelectName();
					return model;
				}
				else
				{
					if (!this.SelectInstances)
					{
						return Analysis.GetCorrectInstance(modelName, analysisObjectIDs[index], analysisObjectTypes[index],
							new Identifier(this.objectId1), this.objectType1,
							new Identifier(this.objectId2), this.objectType2, this.objectId5);
					}
					else
					{
						return Analysis.SelectAnalysisObject(modelName, analysisObjectIDs[index], analysisObjectTypes[index],
							new Identifier(this.objectId1), this.objectType1,
							new Identifier(this.objectId2), this.objectType2, this.objectId5);
					}
				}
			}
		}
		#endregion
	}
}
