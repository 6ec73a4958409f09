/*
 * Abstract base for single- and multi-valued design parameters. It adds a general flag, a name and
 * a unit to AnalysisObject, and requires each subclass to implement Modify.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("3292C83B-BE14-4ED1-8513-F0A3790C9B37")]
	public abstract class AnalysisDesignParameterBase : AnalysisObject
	{
		public bool IsGeneral
		{
			get
			{
				return this.isGeneral;
			}
			set
			{
				this.isGeneral = value;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public int Unit
		{
			get
			{
				return this.unit;
			}
			set
			{
				this.unit = value;
			}
		}

		public abstract void Modify();

		/// <summary>
		/// Set by the subclass constructors that take a material type; it has no public accessor.
		/// </summary>
		internal int MaterialType;

		private bool isGeneral;

		private string name;

		private int unit;
	}
}
