/*
 * Sequential interop struct embedding dotBoolean_t first, then an int type and the operative part.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("8200D64D-29D8-4328-AC6D-1C07E682D927")]
	public struct dotBooleanPart_t
	{
		public dotBoolean_t Boolean;
		public int Type;
		public dotPart_t OperativePart;
	}
}
