/*
 * Groups up to 100 welds, stored by ID, into one logical weld whose weld properties are taken from
 * the first weld added. Index 0 of the ID list is the main weld, and every later weld must match
 * the stored properties. The create, select and modify calls each copy the ID list into or out of
 * a fixed 100-slot array on a dotWeld_t struct before or after calling the exported weld function.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("E1DC2D9A-8407-498E-8FF1-01FA9C7A2471")]
	public sealed class LogicalWeld : BaseWeld
	{
		/// <summary>
		/// Weld IDs, unboxed with (int) wherever they are read; index 0 is the main weld, and the
		/// 100-entry cap matches the struct array size.
		/// </summary>
		private readonly ArrayList _LogicalWeldList;

		public LogicalWeld(BaseWeld MainWeld)
		{
			_LogicalWeldList = new ArrayList();
			_LogicalWeldList.Clear();
			// The given weld becomes the main weld, and its properties become the values that
			// later welds are checked against.
			_LogicalWeldList.Add(MainWeld.Identifier.ID);
			CopyPrimaryProperties(MainWeld);
		}

		/// <summary>
		/// Adds a weld; throws rather than returning false when the list is full or the properties
		/// differ.
		/// </summary>
		public bool AddWeld(BaseWeld Weld)
		{
			bool result;
			// An empty list (for example after RemoveWeld took the last ID) is treated like the
			// constructor: the weld becomes main and its properties are copied.
			if (_LogicalWeldList.Count == 0)
			{
				_LogicalWeldList.Add(Weld.Identifier.ID);
				result = CopyPrimaryProperties(Weld);
			}
			else if (_LogicalWeldList.Contains(Weld.Identifier.ID))
			{
				// Adding a duplicate ID changes nothing but still reports success.
				result = true;
			}
			else
			{
				if (_LogicalWeldList.Count >= 100)
				{
					throw new ArgumentException("Array too long for this type");
				}
				bool flag = AddWeldCheck(Weld);
				if (flag)
				{
					_LogicalWeldList.Add(Weld.Identifier.ID);
					result = true;
				}
				else
				{
					throw new ArgumentException("Primary properties must be the same to add Weld");
				}
			}
			return result;
		}

		/// <summary>
		/// Loads the main weld from the model as a Weld, whatever the type of the stored object.
		/// </summary>
		public BaseWeld GetMainWeld()
		{
			if (_LogicalWeldList.Count > 0)
			{
				BaseWeld baseWeld = new Weld();
				baseWeld.Identifier.ID = (int)_LogicalWeldList[0];
				if (baseWeld.Identifier.IsValid() && baseWeld.Select())
				{
					return baseWeld;
				}
			}
			// Also reached when the stored ID is invalid or the select fails, not only when the
			// list is empty.
			throw new InvalidOperationException("This Logical Weld is empty, it doesn't contain any child weld");
		}

		public bool SetMainWeld(BaseWeld Weld)
		{
			bool result;
			if (_LogicalWeldList.Contains(Weld.Identifier.ID))
			{
				// Reorders without growing the list. For example, with [5,7,9], setting 9 removes
				// it to give [5,7]; old main 5 is saved and removed to give [7]; 9 is put at the
				// front to give [9,7]; 5 is appended to give [9,7,5].
				if (Weld.Identifier.ID != GetMainWeldId())
				{
					_LogicalWeldList.RemoveAt(_LogicalWeldList.IndexOf(Weld.Identifier.ID));
					int mainWeldId = GetMainWeldId();
					_LogicalWeldList.RemoveAt(0);
					_LogicalWeldList.Insert(0, Weld.Identifier.ID);
					_LogicalWeldList.Add(mainWeldId);
				}
				result = true;
			}
			else
			{
				if (_LogicalWeldList.Count >= 100)
				{
					throw new ArgumentException("Array too long for this type");
				}
				// AddWeld either adds the ID or throws, so the recursive call always finds the ID
				// and runs the reorder branch; on an empty list the new weld becomes main
				// directly.
				AddWeld(Weld);
				result = SetMainWeld(Weld);
			}
			return result;
		}

		/// <summary>
		/// Removing the main weld makes the next ID the new main, because GetMainWeldId only reads
		/// index 0.
		/// </summary>
		public bool RemoveWeld(BaseWeld Weld)
		{
			bool result = false;
			if (_LogicalWeldList.Contains(Weld.Identifier.ID))
			{
				_LogicalWeldList.RemoveAt(_LogicalWeldList.IndexOf(Weld.Identifier.ID));
				result = true;
			}
			return result;
		}

		public bool Explode()
		{
			bool result = false;
			// The list is emptied before Modify, so the model is sent an empty ID array before the
			// logical weld is deleted.
			_LogicalWeldList.Clear();
			if (Modify() && Delete())
			{
				result = true;
			}
			return result;
		}

		public override bool Insert()
		{
			bool result;
			// Modify does not repeat the non-empty list check, so only Insert rejects an empty
			// group.
			if (MainObject != null && SecondaryObject != null && _LogicalWeldList.Count > 0)
			{
				result = CreateInstance();
			}
			else
			{
				throw new ArgumentException("LogicalWeld is not valid for insert, required info missing");
			}
			return result;
		}

		public override bool Select()
		{
			bool result;
			if (Identifier.IsValid())
			{
				result = SelectInstance();
			}
			else
			{
				throw new ArgumentException("Identifier not valid");
			}
			return result;
		}

		public bool Select(BaseWeld ChildWeld)
		{
			bool result = false;
			// Returns false and leaves Identifier unchanged when the child reports no logical weld
			// ID above zero.
			if (ChildWeld.GetLogicalWeldID() > 0)
			{
				Identifier.ID = ChildWeld.GetLogicalWeldID();
				result = Select();
			}
			return result;
		}

		public override bool Modify()
		{
			bool result;
			if (MainObject != null && SecondaryObject != null)
			{
				if (Identifier.IsValid())
				{
					result = ModifyInstance();
				}
				else
				{
					throw new ArgumentException("Identifier not valid");
				}
			}
			else
			{
				throw new ArgumentException("LogicalWeld is not valid for modify, required info missing");
			}
			return result;
		}

		public override bool Delete()
		{
			bool result = false;
			// Unlike Select and Modify, an invalid identifier gives false instead of an exception.
			if (Identifier.IsValid())
			{
				result = DeleteInstance();
			}
			return result;
		}

		internal override void ToStruct(ref dotWeld_t p)
		{
			p.ModelObject.Type.PrimaryType = ModelObjectEnum.LOGICAL_WELD;
			base.ToStruct(ref p);
		}

		private bool CreateInstance()
		{
			int result = 0;
			ModuleManager.CheckModules(ModelObjectEnum.LOGICAL_WELD);
			// Slots after the listed IDs stay zero, and SelectInstance reads a zero as the end of
			// the list.
			dotWeld_t dotObject = new dotWeld_t { LogicalWeld = new int[100] };
			for (int i = 0; i < _LogicalWeldList.Count; i++)
			{
				dotObject.LogicalWeld[i] = (int)_LogicalWeldList[i];
			}
			ToStruct(ref dotObject);
			if (DelegateProxy.Delegate.ExportCreateWeld(ref dotObject) > 0)
			{
				result = 1;
				dotObject.ModelObject.Object.Identifier.FromStruct(Identifier);
			}
			return result != 0;
		}

		private bool SelectInstance()
		{
			int result = 0;
			dotWeld_t dotObject = new dotWeld_t { LogicalWeld = new int[100] };
			ToStruct(ref dotObject);
			if (DelegateProxy.Delegate.ExportSelectWeld(ref dotObject) > 0)
			{
				result = 1;
				_LogicalWeldList.Clear();
				// Reads IDs up to the first zero or all 100 slots; the list is replaced only when
				// the select succeeds.
				for (int i = 0; i < dotObject.LogicalWeld.Length && dotObject.LogicalWeld[i] != 0; i++)
				{
					_LogicalWeldList.Add(dotObject.LogicalWeld[i]);
				}
				FromStruct(ref dotObject);
			}
			return result != 0;
		}

		private bool ModifyInstance()
		{
			int result = 0;
			ModuleManager.CheckModules(ModelObjectEnum.LOGICAL_WELD);
			dotWeld_t dotObject = new dotWeld_t { LogicalWeld = new int[100] };
			for (int i = 0; i < _LogicalWeldList.Count; i++)
			{
				dotObject.LogicalWeld[i] = (int)_LogicalWeldList[i];
			}
			ToStruct(ref dotObject);
			if (DelegateProxy.Delegate.ExportModifyWeld(ref dotObject) > 0)
			{
				result = 1;
			}
			return result != 0;
		}

		private bool AddWeldCheck(BaseWeld Weld)
		{
			bool result = false;
			if (_LogicalWeldList.Count < 100)
			{
				// Compared with ==, so numeric sizes must match exactly. MainObject,
				// SecondaryObject, NDTInspection and the line prefixes are copied from the first
				// weld but are not compared here.
				result = Weld.StitchWeld == StitchWeld && Weld.SizeAbove == SizeAbove && Weld.SizeBelow == SizeBelow && Weld.TypeAbove == TypeAbove && Weld.TypeBelow == TypeBelow && Weld.AngleAbove == AngleAbove && Weld.AngleBelow == AngleBelow && Weld.ContourAbove == ContourAbove && Weld.ContourBelow == ContourBelow && Weld.FinishAbove == FinishAbove && Weld.FinishBelow == FinishBelow && Weld.ReferenceText == ReferenceText && Weld.RootFaceAbove == RootFaceAbove && Weld.EffectiveThroatAbove == EffectiveThroatAbove && Weld.RootOpeningAbove == RootOpeningAbove && Weld.RootFaceBelow == RootFaceBelow && Weld.EffectiveThroatBelow == EffectiveThroatBelow && Weld.RootOpeningBelow == RootOpeningBelow && Weld.AroundWeld == AroundWeld && Weld.ShopWeld == ShopWeld && Weld.Standard == Standard && Weld.ElectrodeClassification == ElectrodeClassification && Weld.ElectrodeStrength == ElectrodeStrength && Weld.ElectrodeCoefficient == ElectrodeCoefficient && Weld.ProcessType == ProcessType && Weld.PitchAbove == PitchAbove && Weld.PitchBelow == PitchBelow;
			}
			return result;
		}

		/// <summary>
		/// Returns 0 for an empty list.
		/// </summary>
		private int GetMainWeldId()
		{
			int result = 0;
			if (_LogicalWeldList.Count > 0)
			{
				result = (int)_LogicalWeldList[0];
			}
			return result;
		}

		private bool CopyPrimaryProperties(BaseWeld MainWeld)
		{
			MainObject = MainWeld.MainObject;
			SecondaryObject = MainWeld.SecondaryObject;
			SizeAbove = MainWeld.SizeAbove;
			SizeBelow = MainWeld.SizeBelow;
			TypeAbove = MainWeld.TypeAbove;
			TypeBelow = MainWeld.TypeBelow;
			AngleAbove = MainWeld.AngleAbove;
			AngleBelow = MainWeld.AngleBelow;
			ContourAbove = MainWeld.ContourAbove;
			ContourBelow = MainWeld.ContourBelow;
			FinishAbove = MainWeld.FinishAbove;
			FinishBelow = MainWeld.FinishBelow;
			ReferenceText = MainWeld.ReferenceText;
			RootFaceAbove = MainWeld.RootFaceAbove;
			EffectiveThroatAbove = MainWeld.EffectiveThroatAbove;
			RootOpeningAbove = MainWeld.RootOpeningAbove;
			StitchWeld = MainWeld.StitchWeld;
			RootFaceBelow = MainWeld.RootFaceBelow;
			EffectiveThroatBelow = MainWeld.EffectiveThroatBelow;
			RootOpeningBelow = MainWeld.RootOpeningBelow;
			AroundWeld = MainWeld.AroundWeld;
			ShopWeld = MainWeld.ShopWeld;
			Standard = MainWeld.Standard;
			ElectrodeClassification = MainWeld.ElectrodeClassification;
			PitchAbove = MainWeld.PitchAbove;
			PitchBelow = MainWeld.PitchBelow;
			ElectrodeCoefficient = MainWeld.ElectrodeCoefficient;
			ElectrodeStrength = MainWeld.ElectrodeStrength;
			NDTInspection = MainWeld.NDTInspection;
			PrefixAboveLine = MainWeld.PrefixAboveLine;
			PrefixBelowLine = MainWeld.PrefixBelowLine;
			ProcessType = MainWeld.ProcessType;
			return true;
		}
	}
}
