/*
 * An exception that carries a SpiralBeam.ErrorStatus beside its message, so handlers can branch on
 * the status rather than the text.
 */
using System;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
	[Serializable]
	public class SpiralBeamDataException : Exception
	{
		public readonly SpiralBeam.ErrorStatus ErrorStatus;
		public SpiralBeamDataException(SpiralBeam.ErrorStatus status, string message) : base(message)
		{
			ErrorStatus = status;
		}
	}
}
