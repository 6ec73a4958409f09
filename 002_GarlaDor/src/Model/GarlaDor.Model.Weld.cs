/*
 * Describes a weld with lengths above and below the line plus a direction that also sets a
 * position along one axis. Setting Direction stores a unit vector scaled to 1000 and recomputes
 * Position from its largest component. The four model operations go through dotWeld_t and the
 * exported weld functions, in the same way as the other weld types.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("11D8C7C1-90EE-4989-85E3-B980DAE37055")]
	public sealed class Weld : BaseWeld
	{
		public enum WeldPositionEnum
		{
			WELD_POSITION_PLUS_X = 1,
			WELD_POSITION_MINUS_X = 2,
			WELD_POSITION_PLUS_Y = 3,
			WELD_POSITION_MINUS_Y = 4,
			WELD_POSITION_PLUS_Z = 5,
			WELD_POSITION_MINUS_Z = 6
		}

		private WeldPositionEnum _Position;

		private Vector _Direction;

		public WeldPositionEnum Position
		{
			get
			{
				return _Position;
			}
			set
			{
				_Position = value;
			}
		}

		public Vector Direction
		{
			get
			{
				return _Direction;
			}
			set
			{
				// A vector whose squared length is at or below Point.EPSILON_SQUARED resets
				// Direction to zero and keeps the current Position.
				if (value.Dot(value) > Point.EPSILON_SQUARED)
				{
					Func<Vector, WeldPositionEnum> func = delegate(Vector v)
					{
						// Picks the axis with the largest absolute component, with ties going to X
						// and then Y; a zero component counts as negative. For example, (0,-3,2)
						// gives Y because 3 is at least 2, and MINUS_Y because Y is negative.
						if (Math.Abs(v.X) >= Math.Abs(v.Y) && Math.Abs(v.X) >= Math.Abs(v.Z))
						{
							return (!(v.X > 0.0)) ? WeldPositionEnum.WELD_POSITION_MINUS_X : WeldPositionEnum.WELD_POSITION_PLUS_X;
						}
						return (!(Math.Abs(v.Y) >= Math.Abs(v.Z))) ? ((!(v.Z > 0.0)) ? WeldPositionEnum.WELD_POSITION_MINUS_Z : WeldPositionEnum.WELD_POSITION_PLUS_Z) : ((!(v.Y > 0.0)) ? WeldPositionEnum.WELD_POSITION_MINUS_Y : WeldPositionEnum.WELD_POSITION_PLUS_Y);
					};
					// Stored at length 1000 whatever the input length; Position is computed from
					// this stored value.
					_Direction = value.GetNormal() * 1000.0;
					Position = func(Direction);
				}
				else
				{
					_Direction = new Vector();
				}
			}
		}

		public Weld()
		{
			base.LengthAbove = 0.0;
			base.LengthBelow = 0.0;
			// Position is set before Direction, and a zero Direction does not change it, so a new
			// weld keeps PLUS_Y.
			Position = WeldPositionEnum.WELD_POSITION_PLUS_Y;
			Direction = new Vector();
		}

		public override bool Insert()
		{
			bool result;
			if (MainObject != null && SecondaryObject != null)
			{
				result = CreateInstance();
			}
			else
			{
				throw new ArgumentException("Weld is not valid for insert, required info missing");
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
				throw new ArgumentException("Weld is not valid for modify, required info missing");
			}
			return result;
		}

		public override bool Delete()
		{
			bool result = false;
			if (Identifier.IsValid())
			{
				result = DeleteInstance();
			}
			return result;
		}

		private bool CreateInstance()
		{
			int result = 0;
			ModuleManager.CheckModules(ModelObjectEnum.WELD);
			dotWeld_t dotObject = default(dotWeld_t);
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
			dotWeld_t dotObject = default(dotWeld_t);
			ToStruct(ref dotObject);
			if (DelegateProxy.Delegate.ExportSelectWeld(ref dotObject) > 0)
			{
				result = 1;
				FromStruct(ref dotObject);
			}
			return result != 0;
		}

		private bool ModifyInstance()
		{
			int result = 0;
			ModuleManager.CheckModules(ModelObjectEnum.WELD);
			dotWeld_t dotObject = default(dotWeld_t);
			ToStruct(ref dotObject);
			if (DelegateProxy.Delegate.ExportModifyWeld(ref dotObject) > 0)
			{
				result = 1;
			}
			return result != 0;
		}

		internal override void ToStruct(ref dotWeld_t p)
		{
			p.ModelObject.Type.PrimaryType = ModelObjectEnum.WELD;
			p.LengthAbove = LengthAbove;
			p.LengthBelow = LengthBelow;
			// The position enum is sent as its integer value 1 to 6.
			p.Position = (int)Position;
			p.Direction.ToStruct(Direction);
			base.ToStruct(ref p);
		}

		internal override void FromStruct(ref dotWeld_t p)
		{
			LengthBelow = p.LengthBelow;
			LengthAbove = p.LengthAbove;
			Position = (WeldPositionEnum)p.Position;
			p.Direction.FromStruct(Direction);
			base.FromStruct(ref p);
		}

		/// <summary>
		/// Returns false without selecting when this weld has no valid logical weld ID; the
		/// LogicalWeld passed in is filled in place, not replaced.
		/// </summary>
		public bool GetLogicalWeld(ref LogicalWeld LogicalWeld)
		{
			bool result = false;
			LogicalWeld.Identifier.ID = GetLogicalWeldID();
			if (LogicalWeld.Identifier.IsValid())
			{
				result = LogicalWeld.Select();
			}
			return result;
		}
	}
}
