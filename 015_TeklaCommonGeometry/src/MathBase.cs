using System;

namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Shared checks and tolerances of the geometry types.
	/// </summary>
	public static class MathBase
	{
		/// <summary>
		/// Lengths below this count as zero; the same absolute tolerance the Transform3 axis
		/// checks use.
		/// </summary>
		public const double ZeroTolerance = 1e-08;

		/// <summary>
		/// Throws InvalidOperationException with the message when the condition does not hold.
		/// </summary>
		public static void Assert(bool condition, string message)
		{
			if (!condition)
			{
				throw new InvalidOperationException(message);
			}
		}
	}
}
