/*
 * Holds the analysis method and iteration settings as plain get/set values, with no remote calls.
 * The constructor sets all three fields to zero, so AnalysisMethod starts at 0, which is not a
 * named member because the enum starts at 1.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
	[Guid("3900EEFF-0306-47C2-9879-1FE18508BA25")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class AnalysisModelAnalysisProperties
	{
		public enum AnalysisMethodEnum
		{
			FIRST_ORDER = 1,
			P_DELTA = 2,
			NON_LINEAR = 3
		}

		private AnalysisMethodEnum _AnalysisMethod;
		private int _MaxIterations;
		private double _AccuracyOfIterations;

		public AnalysisMethodEnum AnalysisMethod
		{
			get { return _AnalysisMethod; }
			set { _AnalysisMethod = value; }
		}
		public int MaxIterations
		{
			get { return _MaxIterations; }
			set { _MaxIterations = value; }
		}
		public double AccuracyOfIterations
		{
			get { return _AccuracyOfIterations; }
			set { _AccuracyOfIterations = value; }
		}

		public AnalysisModelAnalysisProperties()
		{
			_AnalysisMethod         = 0;
			_MaxIterations          = 0;
			_AccuracyOfIterations   = 0;
		}
	}
}
