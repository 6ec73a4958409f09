/*
 * Header record for one part: identifying strings, a quantity, profile dimensions and lengths,
 * four web and flange angles and four info texts, all in one sequential block.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("EB5594D8-C99A-4B49-95A2-3B414EC53522")]
	public struct dotDstvHeader
	{
		/// <summary>
		/// Each string is cut to its SizeConst minus one character, so a 128 limit keeps 127
		/// characters and a 64 limit keeps 63.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=128 )]
		public string Filename;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=64 )]
		public string ProjectNumber;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=64 )]
		public string PhaseNumber;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=64 )]
		public string PartMark;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=64 )]
		public string DrawingMark;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=128 )]
		public string Material;

		/// <summary>
		/// Quantity is the only integer in the header; every measurement after Profile is a double.
		/// </summary>
		public int Quantity;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=128 )]
		public string Profile;

		/// <summary>
		/// With one slot kept for the terminator, ProfileType holds at most three characters.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=4 )]
		public string ProfileType;

		public double NetLength;
		public double GrossLength;
		public double ProfileHeight;
		public double FlangeHeight;
		public double FlangeThickness;
		public double WebThickness;
		public double Radius;
		public double MeterWeight;
		public double FinishArea;

		public double WebAngleFront;
		public double WebAngleBack;
		public double FlangeAngleFront;
		public double FlangeAngleBack;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=128 )]
		public string InfoText1;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=128 )]
		public string InfoText2;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=128 )]
		public string InfoText3;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=128 )]
		public string InfoText4;
	}
}
