/*
 * Describes a design code by a name and a material type, both read-only outside the assembly, plus
 * a settable identifier and design-parameter enumerator; it makes no export calls.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;

namespace GarlaDor.Analysis
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("C0F89FF1-DBFA-4463-92E4-4E2626C9031E")]
	public sealed class AnalysisDesignCode
	{
		public string Name
		{
			get
			{
				return this.name;
			}
		}

		public AnalysisMaterial.MaterialTypeEnum MaterialType
		{
			get
			{
				return this.materialType;
			}
		}

		public Identifier ID
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public AnalysisObjectEnumerator DesignParameters
		{
			get
			{
				return this.designParameters;
			}
			set
			{
				this.designParameters = value;
			}
		}

		internal string name = string.Empty;

		private Identifier id = new Identifier();

		/// <summary>
		/// Defaults to steel until code in the assembly sets another type.
		/// </summary>
		internal AnalysisMaterial.MaterialTypeEnum materialType = AnalysisMaterial.MaterialTypeEnum.STEEL;

		/// <summary>
		/// Stays null until a caller assigns it; no default enumerator is created.
		/// </summary>
		private AnalysisObjectEnumerator designParameters;
	}
}
