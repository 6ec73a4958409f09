using System;
using System.Runtime.InteropServices;
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;
using GarlaDor.Geometry3d;

namespace GarlaDor.Analysis
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("449F42F1-6DEF-4C9F-858B-6EFFE37698EC")]
	public sealed class AnalysisDecomposedTemperatureLoad : AnalysisDecomposedLoad
	{
		public double AxialTemperatureDifference
		{
			get
			{
				return this._AxialTemperatureDifference;
			}
		}

		public double VerticalTemperatureDifference
		{
			get
			{
				return this._VerticalTemperatureDifference;
			}
		}

		public double HorizontalTemperatureDifference
		{
			get
			{
				return this._HorizontalTemperatureDifference;
			}
		}

		public double Strain
		{
			get
			{
				return this._Strain;
			}
		}

		public override void Select()
		{
			this.SelectInstance();
		}

		private void SelectInstance()
		{
			DotAnalysisDecomposedTemperatureLoad dotAnalysisDecomposedTemperatureLoad = default(DotAnalysisDecomposedTemperatureLoad);
			dotAnalysisDecomposedTemperatureLoad.ToStruct(this);
			// A result of zero or less counts as failure and throws before FromStruct runs, so the
			// object keeps its earlier values.
			if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisDecomposedTemperatureLoad(ref dotAnalysisDecomposedTemperatureLoad) <= 0)
			{
				throw new Exception("ExportSelectAnalysisDecomposedTemperatureLoad failed");
			}
			dotAnalysisDecomposedTemperatureLoad.FromStruct(this);
		}

		internal double _AxialTemperatureDifference;

		internal double _VerticalTemperatureDifference;

		internal double _HorizontalTemperatureDifference;

		internal double _Strain;
	}
}
