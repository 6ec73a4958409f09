/*
 * Sequential interop struct that pairs one dotPoint_t with one dotChamfer_t, point first.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("3B50FB2E-EEB5-440D-AC7B-936BE0443659")]
	public struct dotContourPoint_t
	{
		public dotPoint_t Point;
		public dotChamfer_t Chamfer;
	}
}
