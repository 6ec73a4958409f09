/*
 * Part whose shape follows a contour of ContourPoints, with a sub-type (beam, panel, strip
 * footing, column) stored in a private field. Insert and Modify first validate contour, profile
 * and material, then send the part struct and the contour point list to the native side. Select
 * gets both back and rebuilds the contour and every field, the sub-type too. The sub-type can be
 * set only by the constructor or by a successful Select, and travels as SubType in the struct.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.Model.Internal;
using GarlaDor.ModelInternal;
using GarlaDor.Internal;

namespace GarlaDor.Model
{
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("C9FD74A6-E34F-4D07-B21E-09EDEA7C21FB")]
	public sealed class PolyBeam : Part
	{
		/// <summary>
		/// The default constructor leaves this at BEAM, the enum's zero value.
		/// </summary>
		private PolyBeam.PolyBeamTypeEnum type;

		public Contour Contour { get; set; }

		public PolyBeam.PolyBeamTypeEnum Type
		{
			get
			{
				return this.type;
			}
		}

		public enum PolyBeamTypeEnum
		{
			BEAM,
			PANEL,
			STRIP_FOOTING,
			COLUMN
		}

		/// <summary>
		/// Overrides the base's empty Class and Name with "1" and "BEAM". The type stays BEAM.
		/// </summary>
		public PolyBeam()
		{
			this.Contour = new Contour();
			this.Class = "1";
			this.Name = "BEAM";
		}

		public PolyBeam(PolyBeam.PolyBeamTypeEnum polyBeamType)
		{
			this.type = polyBeamType;
			this.Contour = new Contour();
			this.Class = "1";
			this.Name = "BEAM";
		}

		/// <summary>
		/// Caps the contour at 1000 points. With 999 points a call adds one and returns true; the
		/// next call returns false and drops the point.
		/// </summary>
		public bool AddContourPoint(ContourPoint contourPoint)
		{
			bool result = false;
			if (this.Contour.ContourPoints.Count < 1000)
			{
				this.Contour.ContourPoints.Add(contourPoint);
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Needs no identifier. Success stores the native identifier, which makes Select, Modify
		/// and Delete usable.
		/// </summary>
		public override bool Insert()
		{
			return this.CreateInstance();
		}

		/// <summary>
		/// Select, Modify and Delete throw on an invalid identifier instead of returning false.
		/// </summary>
		public override bool Select()
		{
			if (!this.Identifier.IsValid())
			{
				throw new ArgumentException("Identifier not valid");
			}
			return this.SelectInstance();
		}

		public override bool Modify()
		{
			if (!this.Identifier.IsValid())
			{
				throw new ArgumentException("Identifier not valid");
			}
			return this.ModifyInstance();
		}

		public override bool Delete()
		{
			if (!this.Identifier.IsValid())
			{
				throw new ArgumentException("Identifier not valid");
			}
			return this.DeleteInstance();
		}

		/// <summary>
		/// Asks for coordinate systems at index 1, 2, … until the native call returns 0, with at
		/// most 10000 entries. Each answer is an origin plus two points, and the axes are those
		/// points minus the origin. Origin (0,0,0) with points (100,0,0) and (0,50,0) gives AxisX
		/// (100,0,0) and AxisY (0,50,0).
		/// </summary>
		public ArrayList GetPolybeamCoordinateSystems()
		{
			if (!this.Identifier.IsValid())
			{
				throw new ArgumentException("Identifier not valid");
			}
			ArrayList arrayList = new ArrayList();
			int num = 1;
			dotPoint_t dotPoint_t = default(dotPoint_t);
			dotPoint_t dotPoint_t2 = default(dotPoint_t);
			dotPoint_t dotPoint_t3 = default(dotPoint_t);
			ICDelegate @delegate = DelegateProxy.Delegate;
			while (@delegate.ExportGetPolybeamCoordinateSystem(this.Identifier.ID, num, 1, ref dotPoint_t, ref dotPoint_t2, ref dotPoint_t3) != 0)
			{
				arrayList.Add(new CoordinateSystem(new Point(dotPoint_t.X, dotPoint_t.Y, dotPoint_t.Z), new Vector(dotPoint_t2.X - dotPoint_t.X, dotPoint_t2.Y - dotPoint_t.Y, dotPoint_t2.Z - dotPoint_t.Z), new Vector(dotPoint_t3.X - dotPoint_t.X, dotPoint_t3.Y - dotPoint_t.Y, dotPoint_t3.Z - dotPoint_t.Z)));
				if (++num > 10000)
				{
					break;
				}
			}
			return arrayList;
		}

		public Polycurve GetCenterLinePolycurve()
		{
			return ContourOperation.GetPartContour(this.Identifier);
		}

		/// <summary>
		/// Collects every missing item before throwing, so a null contour and an empty profile
		/// string give "Required information missing - Contour - Profile". A contour with fewer
		/// than 3 points also fails.
		/// </summary>
		private void PolyBeamParametersCheck()
		{
			string text = string.Empty;
			if (this.Contour == null)
			{
				text += " - Contour";
			}
			else if (this.Contour.ContourPoints.Count < 3)
			{
				text += " - ContourPoints";
			}
			if (this.Profile == null || this.Profile.ProfileString == string.Empty)
			{
				text += " - Profile";
			}
			if (this.Material == null)
			{
				text += " - Material";
			}
			if (!string.IsNullOrEmpty(text))
			{
				throw new ArgumentException("Required information missing" + text);
			}
		}

		/// <summary>
		/// The order is validate, check modules, convert the contour, fill the struct, then create.
		/// Only on success is the native identifier copied into this.Identifier.
		/// </summary>
		private bool CreateInstance()
		{
			bool result = false;
			this.PolyBeamParametersCheck();
			ModuleManager.CheckModules(ModelObject.ModelObjectEnum.POLYBEAM);
			List<dotContourPoint_t> list;
			this.Contour.ToList(out list);
			dotPart_t dotPart_t = default(dotPart_t);
			this.ToStruct(ref dotPart_t);
			if (DelegateProxy.Delegate.ExportCreatePart(ref dotPart_t, ref list) > 0)
			{
				result = true;
				dotPart_t.ModelObject.Object.Identifier.FromStruct(this.Identifier);
			}
			return result;
		}

		/// <summary>
		/// The struct carries the identifier, and the native side fills the empty list with contour
		/// points. The contour is rebuilt, then FromStruct restores the fields and the sub-type.
		/// </summary>
		private bool SelectInstance()
		{
			bool result = false;
			dotPart_t dotPart_t = default(dotPart_t);
			this.ToStruct(ref dotPart_t);
			List<dotContourPoint_t> list = new List<dotContourPoint_t>();
			if (DelegateProxy.Delegate.ExportSelectPart(ref dotPart_t, ref list) > 0)
			{
				result = true;
				this.Contour.FromList(list);
				this.FromStruct(ref dotPart_t);
			}
			return result;
		}

		/// <summary>
		/// Same steps as CreateInstance, but it keeps the identifier it already has.
		/// </summary>
		private bool ModifyInstance()
		{
			bool result = false;
			this.PolyBeamParametersCheck();
			ModuleManager.CheckModules(ModelObject.ModelObjectEnum.POLYBEAM);
			List<dotContourPoint_t> list;
			this.Contour.ToList(out list);
			dotPart_t dotPart_t = default(dotPart_t);
			this.ToStruct(ref dotPart_t);
			if (DelegateProxy.Delegate.ExportModifyPart(ref dotPart_t, ref list) > 0)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Sets the primary type and sub-type, then lets the base write the shared fields.
		/// </summary>
		internal override void ToStruct(ref dotPart_t p)
		{
			p.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.POLYBEAM;
			p.SubType = (int)this.Type;
			base.ToStruct(ref p);
		}

		internal override void FromStruct(ref dotPart_t p)
		{
			base.FromStruct(ref p);
			this.type = (PolyBeam.PolyBeamTypeEnum)p.SubType;
		}
	}
}
