using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Drawing;

namespace GarlaDor.Geometry3d
{
	/// <summary>
	/// A 3D polyline class, collection of Points <see cref="Point"/>.
	/// </summary>
	[Serializable()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class PolyLine
	{
		/// <summary>
		/// The setter can replace this with any list; items are cast to Point when compared or
		/// measured.
		/// </summary>
		ArrayList _Points;
		/// <summary>
		/// Polyline points
		/// </summary>
		public ArrayList Points
		{
			get { return _Points;}
			set { _Points = value;}
		}
		/// <summary>
		/// Creates an instance of the PolyLine class and initializes the PolyLine from a list of points.
		/// </summary>
		public PolyLine(IEnumerable Points)
		{
			this.Points = new ArrayList();
			if (Points != null)
			{
				// The foreach casts each item to Point, so a non-Point item throws
				// InvalidCastException. A null argument gives an empty polyline.
				foreach (Point po in Points)
				{
					this.Points.Add(po);
				}
			}
		}
		/// <summary>
		/// Overrides object.Equals method.
		/// </summary>
		public override bool Equals(object O)
		{
			// The types must match exactly, so a subclass instance never equals a PolyLine.
			if (O== null || GetType() != O.GetType())
				return false;

			PolyLine PolyLineCompared = (PolyLine)O;
			return this == PolyLineCompared;
		}
		/// <summary>
		/// Returns the Length of the PolyLine
		/// </summary>
		public double Length()
		{
			double PolyLineLength = 0.0;
			// This is the sum of consecutive distances, zero for fewer than two points:
			// (0,0,0),(3,4,0),(3,4,12) gives 5 + 12 = 17.
			for (int i = 0; i < Points.Count - 1; i++)
			{
				PolyLineLength += Distance.PointToPoint((Point)Points[i], (Point)Points[i+1]);
			}
			return PolyLineLength;
		}
		/// <summary>
		/// Overrides object.GetHashCode.
		/// </summary>
		public override int GetHashCode()
		{
			int HashCode = 0;
			for (int i = 0; i < Points.Count; i++)
			{
				// XOR ignores order, so a reversed point list hashes the same while == still tells
				// the two apart.
				HashCode ^= Points[i].GetHashCode();
			}
			return HashCode;
		}
		/// <summary>
		/// Overloads == operator for PolyLine. Two polylines are equal if all the points defining them are equal
		/// </summary>
		public static bool operator== (PolyLine PolyLine1, PolyLine PolyLine2)
		{
			// The casts to object keep these null tests from calling this operator again.
			bool IsNullPolyLine1 = ((object) PolyLine1 == null);
			bool IsNullPolyLine2 = ((object) PolyLine2 == null);
			bool IsPolyLineEqual = true;

			if (IsNullPolyLine1 && IsNullPolyLine2)
				return true;
			
			if (IsNullPolyLine1 || IsNullPolyLine2)
				return false;

			if (PolyLine1.Points.Count != PolyLine2.Points.Count)
				return false;

			for (int i = 0; i < PolyLine1.Points.Count; i++)
			{
				IsPolyLineEqual = IsPolyLineEqual && (PolyLine1.Points[i] as Point == PolyLine2.Points[i] as Point);
			}

			return IsPolyLineEqual;
		}
		/// <summary>
		/// Overloads != operator for PolyLine.
		/// </summary>
		public static bool operator!= (PolyLine PolyLine1, PolyLine PolyLine2)
		{
			return !(PolyLine1 == PolyLine2);
		}
	}
}
