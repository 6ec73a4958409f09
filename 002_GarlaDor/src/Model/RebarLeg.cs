namespace GarlaDor.Model
{
	using System;
	using System.Runtime.InteropServices;
	using GarlaDor.Geometry3d;

	/// <summary>
	/// Information for an individual leg in a rebar in a polyline form
	/// </summary>
	[Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("F16E1B7E-88B3-437B-82B1-2BDB487E7155")]
	public sealed class RebarLeg
	{
		/// <summary>
		/// Origin enum - NORMAL, HOOK or CRANK
		/// </summary>
		public enum OriginEnum
		{
			NORMAL = 0,
			HOOK,
			CRANK
		}

		/// <summary>
		/// The constructor is internal and the properties are get-only. Legs are created only
		/// inside this assembly and never change afterwards.
		/// </summary>
		internal RebarLeg(ICurve curve, OriginEnum origin)
		{
			this.Curve = curve;
			this.Origin = origin;
		}

		/// <summary>
		/// A curve with leg information
		/// </summary>
		public ICurve Curve { get; }

		/// <summary>
		/// Origin of the leg = NORMAL, HOOK, CRANK
		/// </summary>
		public OriginEnum Origin { get; }
    }
}
