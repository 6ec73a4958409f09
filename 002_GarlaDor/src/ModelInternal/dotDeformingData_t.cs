/*
 * Four doubles make up the sequential native layout in declaration order, so reordering them
 * changes which value the native side reads.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("BFA0A4DD-56C8-49B6-994F-DF21A5298BFD")]
	public struct dotDeformingData_t
	{
		public double Angle;
		public double Angle2;
		public double Cambering;
		public double Shortening;
	}
}
