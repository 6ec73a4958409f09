/*
 * Describes one material of an analysis model and fills its properties from the remote analysis
 * side. Select requires both AnalysisModelName and Name to be non-empty, which makes those two the
 * lookup key. SelectInstance then round-trips this object through a DotAnalysisMaterial struct and
 * throws when the export call returns zero or less.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
	[Guid("F7A041F0-3794-419F-8149-8E5C810719DE")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class AnalysisMaterial : AnalysisObject
	{
		/// <summary>
		/// The values are not consecutive (3 and 4 are unused). AnalysisMember passes the value as
		/// an int to its design parameter enumerator, so renumbering changes that query.
		/// </summary>
		public enum MaterialTypeEnum
		{
			STEEL = 1,
			CONCRETE = 2,
			TIMBER = 5
		}

		public string Name { get; set; }
		public MaterialTypeEnum MaterialType { get; set; }
		public double DampingFactor { get; set; }
		public double Density { get; set; }
		public double ModulusOfElasticity { get; set; }
		public double PoissonsRatio { get; set; }
		public double ThermalDilatation { get; set; }

		public AnalysisMaterial()
		{
			Name = string.Empty;
			MaterialType = MaterialTypeEnum.STEEL;
		}

		public override void Select()
		{
			if (string.IsNullOrEmpty(AnalysisModelName))  // If the AnalysisModelName is not valid
			{
				throw new Exception("AnalysisModelName is not valid");
			}

			if (string.IsNullOrEmpty(Name)) // If the Name is not valid -> Exception
			{
				throw new Exception("Name is not valid");
			}

			SelectInstance();
		}

		private void SelectInstance()
		{
			AnalysisInternal.DotAnalysisMaterial dotMaterial = new AnalysisInternal.DotAnalysisMaterial();
			dotMaterial.ToStruct(this);

			if (Remoting.AnalysisDelegateProxy.Delegate.ExportSelectAnalysisMaterial(ref dotMaterial) <= 0)
			{
				throw new Exception("ExportSelectAnalysisMaterial failed");
			}

			dotMaterial.FromStruct(this);
		}
	}
}
