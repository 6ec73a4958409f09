/*
 * Sequential interop struct reporting one object's check result: a guid, status, current and
 * preliminary marks, submittal number, a width, and paired old and new length, profile and
 * material.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("612149E7-9A18-4539-B153-D07106FC229D")]
	public struct dotCheckABMResult_t
	{
		/// <summary>
		/// Each of the seven text fields takes a 512-character inline buffer, so one instance
		/// carries 3584 characters of text.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
		public string Guid;
		public int AbmStatus;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
		public string AbmMark;
		public int SubmittalNumber;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
		public string PreliminaryAbmMark;
		public double Length;
		public double OldLength;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
		public string Profile;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
		public string OldProfile;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
		public string Material;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=512)]
		public string OldMaterial;
		public double Width;
	}
}
