namespace Tekla.Common.Geometry
{
	/// <summary>
	/// Distance between two points of 3-space.
	/// </summary>
	public static class DistanceVector3
	{
		public static double DistanceTo(Vector3 vector0, Vector3 vector1)
		{
			return (vector1 - vector0).Length;
		}
	}
}
