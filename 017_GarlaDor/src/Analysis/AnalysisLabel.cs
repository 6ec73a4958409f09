/*
 * Holds a label as a string prefix and an integer number, defaulting to an empty prefix and zero;
 * it makes no export calls.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("3C5B55E9-693C-4D7C-A930-ECF1605A9654")]
	public sealed class AnalysisLabel
	{
		public string Prefix
		{
			get
			{
				return this._Prefix;
			}
			set
			{
				this._Prefix = value;
			}
		}

		public int Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				this._Number = value;
			}
		}

		private int _Number;

		private string _Prefix = "";
	}
}
