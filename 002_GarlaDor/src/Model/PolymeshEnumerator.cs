/*
 * Wraps a list of FacetedBrep objects as a non-generic IEnumerator for COM callers, with guards
 * for a null inner enumerator.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("8534FB02-B2A6-4F17-BD11-0C44C4BA6A1F")]
	public sealed class PolymeshEnumerator : IEnumerator
	{
		private readonly IEnumerator enumerator = null;
		internal PolymeshEnumerator(List<FacetedBrep> polymeshes)
		{
			this.enumerator = polymeshes.GetEnumerator();
		}

		/// <summary>
		/// Yields null when the current item is not a FacetedBrep or there is no inner enumerator.
		/// </summary>
		public object Current
		{
			get
			{
				return this.enumerator == null ? null : this.enumerator.Current as FacetedBrep;
			}
		}


		public bool MoveNext()
		{
			return this.enumerator != null && this.enumerator.MoveNext();
		}

		public void Reset()
		{
			if (this.enumerator != null)
			{
				this.enumerator.Reset();
			}
		}
	}
}
