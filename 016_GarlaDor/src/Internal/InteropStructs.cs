using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;

namespace GarlaDor.Internal
{
	/// <summary>The marshalled form of a point.</summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	public struct dotPoint_t
	{
		public double X;
		public double Y;
		public double Z;

		public dotPoint_t(Point Point)
		{
			X = Point.X;
			Y = Point.Y;
			Z = Point.Z;
		}

		public void ToStruct(Point Point)
		{
			X = Point.X;
			Y = Point.Y;
			Z = Point.Z;
		}

		/// <summary>Writes the stored coordinates into the given point.</summary>
		public void FromStruct(Point Point)
		{
			Point.X = X;
			Point.Y = Y;
			Point.Z = Z;
		}
	}

	/// <summary>The marshalled form of an identifier: both ids and the GUID as text.</summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct dotIdentifier_t
	{
		public int ID;
		public int ID2;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string aGUID;

		public dotIdentifier_t(Identifier Identifier) : this()
		{
			ToStruct(Identifier);
		}

		public void ToStruct(Identifier Identifier)
		{
			ID = Identifier.ID;
			ID2 = Identifier.ID2;
			aGUID = Identifier.GUID == Guid.Empty ? string.Empty : Identifier.GUID.ToString().ToUpperInvariant();
		}

		/// <summary>Writes both ids and the GUID into the given identifier.</summary>
		public void FromStruct(Identifier Identifier)
		{
			Identifier.ID = ID;
			Identifier.ID2 = ID2;
			Identifier.SetGuid(GetGuidFromMaybeTsGuid(aGUID));
		}

		/// <summary>
		/// Reads a GUID that may carry the host's legacy "ID" prefix; text that is no GUID gives Guid.Empty.
		/// </summary>
		internal static Guid GetGuidFromMaybeTsGuid(string guid)
		{
			if (string.IsNullOrEmpty(guid))
				return Guid.Empty;
			string text = guid.Trim();
			if (text.StartsWith(dotIdentifierToGUID_t.legacyGuidPrefix, StringComparison.OrdinalIgnoreCase))
				text = text.Substring(dotIdentifierToGUID_t.legacyGuidPrefix.Length);
			return Guid.TryParse(text, out Guid result) ? result : Guid.Empty;
		}
	}
}
