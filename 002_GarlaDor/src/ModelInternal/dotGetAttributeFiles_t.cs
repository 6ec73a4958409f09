/*
 * Carries a prefix and a suffix, each cut to 126 characters, together with a client id.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("F4B907D6-8CD8-4D7F-A979-B279CA48756D")]
	public struct dotGetAttributeFiles_t
	{
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=127 )]
		public string Prefix;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=127 )]
		public string Suffix;
		
		public dotClientId_t ClientId;
	}
}
