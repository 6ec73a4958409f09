/*
 * Sequential interop struct of a mark prefix, six tolerances and a flag, which XmlSerializer
 * writes and reads under a ProcurementSettings root element.
 */
namespace GarlaDor.ModelInternal
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.InteropServices;

	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[XmlRoot("ProcurementSettings")]
	public struct dotAbmSettings_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string MarkPrefix;
		public double BeamNumberingTolerance;
		public double BeamExtendingTolerance;
		public double BeamShorteningTolerance;
		public double PlateNumberingTolerance;
		public double PlateExtendingTolerance;
		public double PlateShorteningTolerance;
		/// <summary>
		/// I1 marshals this bool as one byte instead of the default four-byte BOOL.
		/// </summary>
		[MarshalAs(UnmanagedType.I1)]
		public bool UseFabricatorSettings;
	}
}
