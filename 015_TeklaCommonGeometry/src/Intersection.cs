namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Kinds of intersection results and the clipping shared by the intersection structs.
	/// </summary>
	public static class Intersection
	{
		public enum Type
		{
			Empty,
			Point,
			Segment
		}

		/// <summary>
		/// Clips the parameter interval [t0, t1] of origin + t*direction against the box (Liang-Barsky,
		/// in the box's own axes). A solid box keeps a piece lying wholly inside it; a hollow one
		/// only counts a piece that some box side cut.
		/// </summary>
		internal static bool DoClipping(double t0, double t1, Vector2 origin, UnitVector2 direction, Box2 box, bool solid,
			out int quantity, out Vector2Tuple points, out Type intersectionType)
		{
			Vector2 difference = origin - box.Center;
			Vector2 boxOrigin = new Vector2(box.Axis0.Dot(difference), box.Axis1.Dot(difference));
			Vector2 boxDirection = new Vector2(box.Axis0.Dot(direction), box.Axis1.Dot(direction));

			double saveT0 = t0;
			double saveT1 = t1;
			bool notAllClipped =
				Clip(+boxDirection.X, -boxOrigin.X - box.Extent0, ref t0, ref t1) &&
				Clip(-boxDirection.X, +boxOrigin.X - box.Extent0, ref t0, ref t1) &&
				Clip(+boxDirection.Y, -boxOrigin.Y - box.Extent1, ref t0, ref t1) &&
				Clip(-boxDirection.Y, +boxOrigin.Y - box.Extent1, ref t0, ref t1);

			points = new Vector2Tuple();
			if (notAllClipped && (solid || t0 != saveT0 || t1 != saveT1))
			{
				points[0] = origin + t0 * (Vector2)direction;
				if (t1 > t0)
				{
					intersectionType = Type.Segment;
					quantity = 2;
					points[1] = origin + t1 * (Vector2)direction;
				}
				else
				{
					intersectionType = Type.Point;
					quantity = 1;
				}
			}
			else
			{
				intersectionType = Type.Empty;
				quantity = 0;
			}

			return intersectionType != Type.Empty;
		}

		/// <summary>
		/// Clips [t0, t1] against the half-plane denominator*t >= numerator; false when nothing of
		/// the interval is left.
		/// </summary>
		private static bool Clip(double denominator, double numerator, ref double t0, ref double t1)
		{
			if (denominator > 0.0)
			{
				if (numerator > denominator * t1)
				{
					return false;
				}
				if (numerator > denominator * t0)
				{
					t0 = numerator / denominator;
				}
				return true;
			}

			if (denominator < 0.0)
			{
				if (numerator > denominator * t0)
				{
					return false;
				}
				if (numerator > denominator * t1)
				{
					t1 = numerator / denominator;
				}
				return true;
			}

			return numerator <= 0.0;
		}
	}
}
