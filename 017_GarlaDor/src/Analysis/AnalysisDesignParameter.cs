/*
 * Represents a single-valued design parameter that is read from and written to the analysis model
 * through the delegate's export calls. Select and Modify each build a DotAnalysisDesignParameter
 * from this object with ToStruct and pass it by reference. They throw on a result of zero or less
 * and otherwise copy the struct back with FromStruct. Modify first refuses any parameter whose
 * second parent is a member or a bar.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;
using static GarlaDor.Analysis.AnalysisObject;

namespace GarlaDor.Analysis
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("DAEF6C8D-D193-45D5-A0A9-028C0C9D9E11")]
	public sealed class AnalysisDesignParameter : AnalysisDesignParameterBase
	{
		public AnalysisDesignParameter(int materialType)
		{
			base.MaterialType = materialType;
		}

		/// <summary>
		/// Ties the parameter to a member part: both parent IDs get partId and both parent types
		/// get ANALYSIS_MEMBER, so Modify always refuses a parameter made this way. Unlike the
		/// multi-valued constructor, this one does not select from the model.
		/// </summary>
		public AnalysisDesignParameter(string analysisModelName, int parameterId, Identifier partId, double value)
		{
			base.AnalysisModelName = analysisModelName;
			base.ID.ID = parameterId;
			base.FatherObjectID = (base.FatherObject2ID = partId);
			base.FatherObjectType = (base.FatherObject2Type = AnalysisObjectEnum.ANALYSIS_MEMBER);
			this.value = value;
		}

		public double Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}

		public override void Select()
		{
			this.SelectInstance();
		}

		public override void Modify()
		{
			this.ModifyInstance();
		}

		private void SelectInstance()
		{
			DotAnalysisDesignParameter dotAnalysisDesignParameter = default(DotAnalysisDesignParameter);
			dotAnalysisDesignParameter.ToStruct(this);
			if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisDesignParameter(ref dotAnalysisDesignParameter) <= 0)
			{
				throw new Exception("ExportSelectAnalysisDesignParameter failed");
			}
			dotAnalysisDesignParameter.FromStruct(this);
		}

		private void ModifyInstance()
		{
			// The check runs before any export call, so a refused parameter leaves both the model
			// and this object untouched.
			if (base.FatherObject2Type == AnalysisObjectEnum.ANALYSIS_MEMBER || base.FatherObject2Type == AnalysisObjectEnum.ANALYSIS_BAR)
			{
				throw new Exception("Bar/member design parameters cannot be modified");
			}
			DotAnalysisDesignParameter dotAnalysisDesignParameter = default(DotAnalysisDesignParameter);
			dotAnalysisDesignParameter.ToStruct(this);
			if (AnalysisDelegateProxy.Delegate.ExportModifyAnalysisDesignParameter(ref dotAnalysisDesignParameter) <= 0)
			{
				throw new Exception("ExportModifyAnalysisDesignParameter failed");
			}
			dotAnalysisDesignParameter.FromStruct(this);
		}

		private double value;
	}
}
