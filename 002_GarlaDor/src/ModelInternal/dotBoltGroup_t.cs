/*
 * Sequential interop struct describing a bolt group: size, standard and type, lengths, tolerance
 * and hole settings, position and end offsets, washer, nut, bolt and hole int fields, the parts it
 * joins and two defining points.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("BBDE6113-275C-4DC8-B8B1-D28428694860")]
	public struct dotBoltGroup_t
	{
		public dotModelObject_t ModelObject;
		public double BoltSize;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aBoltStandard;
		public int BoltType;
		public int ThreadInMaterial;
		public double Length;
		public double CutLength;
		public double ExtraLength;
		public int Shape;
		public double Tolerance;
		public int PlainHoleType;
		public double BlindHoleDepth;
		public dotPosition_t Position;
		/// <summary>
		/// Five inline hole-attribute entries; each is an int then four doubles, so default packing
		/// pads it to 40 bytes, 200 bytes in all.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
		public dotBoltHoleAttributes_t[] aBoltHolesAttributes;
		public dotOffset_t StartPointOffset;
		public dotOffset_t EndPointOffset;
		public int Washer1;
		public int Washer2;
		public int Washer3;
		public int Nut1;
		public int Nut2;
		public int Bolt;
		public int Hole1;
		public int Hole2;
		public int Hole3;
		public int Hole4;
		public int Hole5;
		public dotIdentifier_t PartToBoltToId;
		public dotIdentifier_t PartToBeBoltedId;
		public int nOtherPartsToBolt;
		/// <summary>
		/// 99 inline uint slots, 396 bytes, regardless of the value in nOtherPartsToBolt.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=99)]
		public uint[] aOtherPartsToBolt;
		public dotPoint_t FirstPosition;
		public dotPoint_t SecondPosition;
		public int ConnectAssemblies;
	}
}
