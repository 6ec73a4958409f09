/*
 * Pairs a client id with an integer input type, in sequential layout, for exchange with native
 * code.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
    #region InputGeometryStructs
	[Serializable]
	[Guid("5E623376-DABC-4573-ABB0-AF3E0769402B")]
	public struct dotInputGeometry_t {
        public dotClientId_t ClientId;
        public int InputTypeEnum;
    };
    #endregion
} // namespace GarlaDor.ModelInternal
