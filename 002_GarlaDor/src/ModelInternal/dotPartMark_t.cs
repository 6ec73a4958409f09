/*
 * Pairs a part identifier with its part-mark text for exchange with native code. The text sits in
 * an 80-byte inline ANSI buffer and keeps at most 79 characters.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using GarlaDor.Internal;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
    #region dotPartMark_t
    [Serializable][Guid("722F5135-F2E9-4660-83BB-BD6EB89E98C5")]
    public struct dotPartMark_t {
        public dotIdentifier_t PartID; /* dotIdentifier_t in GarlaDor.Internal.dotTypes.h */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aPartMark;
	};
    #endregion
} // namespace GarlaDor.ModelInternal
