/*
 * Represents an analysis member and the sub-objects that describe it, and keeps them in step with
 * the remote analysis side. Select and Modify check the model name (Select also checks the ID),
 * round-trip this object through a DotAnalysisMember struct via the remote delegate, and throw on
 * a non-positive return. After a select, CollectData rebuilds both end profiles by name and
 * selects them, then attaches an enumerator of design parameters keyed by this member and its
 * material type. The constructor creates every sub-object so these steps can dereference them.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
	[Guid("F4EF2323-49C5-4F34-812D-09E5FA8D2784")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class AnalysisMember : AnalysisObject
	{
		public AnalysisMaterial Material { get; set; }
		public AnalysisLabel Label { get; set; }
		public AnalysisBeamEnd Start { get; set; }
		public AnalysisBeamEnd End { get; set; }
		public AnalysisCurvature Curvature { get; set; }
		public AnalysisCompositeBeam Composite { get; set; }
		public AnalysisDesignCode AnalysisDesignCode { get; set; }

		public AnalysisMember()
		{
			Material = new AnalysisMaterial();
			Label = new AnalysisLabel();
			Start = new AnalysisBeamEnd();
			End = new AnalysisBeamEnd();
			Curvature = new AnalysisCurvature();
			Composite = new AnalysisCompositeBeam();
			AnalysisDesignCode = new AnalysisDesignCode();
		}

		public void Modify()
		{
			if (string.IsNullOrEmpty(AnalysisModelName)) // If the AnalysisModelName is not valid -> Exception
			{
				throw new Exception("AnalysisModelName is not valid");
			}

			ModifyInstance();
		}

		public override void Select()
		{
			if (string.IsNullOrEmpty(AnalysisModelName))  // If the AnalysisModelName is not valid
			{
				throw new Exception("AnalysisModelName is not valid");
			}
			else if (!this.ID.IsValid())                  // If the ID is not valid
			{
				throw new Exception("ID is not valid");
			}

			SelectInstance();
		}

		/// <summary>
		/// Copies references, not clones: Start, End, Curvature, Composite and AnalysisDesignCode
		/// become shared with the source, so later edits through either member affect both.
		/// Material, Label and the identity stay as they were.
		/// </summary>
		public void CopyData(AnalysisMember AnalysisMember)
		{
			CopyDataFromInstance(AnalysisMember);
		}


		/// <summary>
		/// Unlike SelectInstance, this does not call CollectData afterward, so the end profiles and
		/// design parameters are not reloaded after a modify.
		/// </summary>
		private void ModifyInstance()
		{
			AnalysisInternal.DotAnalysisMember dotAnalysisMember = new AnalysisInternal.DotAnalysisMember();
			dotAnalysisMember.ToStruct(this);

			if (Remoting.AnalysisDelegateProxy.Delegate.ExportModifyAnalysisMember(ref dotAnalysisMember) <= 0)
			{
				throw new Exception("ExportModifyAnalysisMember failed");
			}

			dotAnalysisMember.FromStruct(this);
		}

		private void SelectInstance()
		{
			AnalysisInternal.DotAnalysisMember dotAnalysisMember = new AnalysisInternal.DotAnalysisMember();
			dotAnalysisMember.ToStruct(this);

			if (Remoting.AnalysisDelegateProxy.Delegate.ExportSelectAnalysisMember(ref dotAnalysisMember) <= 0)
			{
				throw new Exception("ExportSelectAnalysisMember failed");
			}

			dotAnalysisMember.FromStruct(this);
			CollectData();
		}

		private void CollectData()
		{
			// Only the profile name is kept from the selected data. A fresh AnalysisCrossSection
			// gets the model name and that name so its own Select can look it up. An empty name
			// leaves a blank, unselected profile, because Select would otherwise fail on it.
			string startProfileName = Start.Profile.Name;
			Start.Profile = new AnalysisCrossSection();
			Start.Profile.AnalysisModelName = AnalysisModelName;
			Start.Profile.Name = startProfileName;

			if (!string.IsNullOrEmpty(Start.Profile.Name))
			{
				Start.Profile.Select();
			}

			string endProfileName = End.Profile.Name;
			End.Profile = new AnalysisCrossSection();
			End.Profile.AnalysisModelName = AnalysisModelName;
			End.Profile.Name = endProfileName;

			if (!string.IsNullOrEmpty(End.Profile.Name))
			{
				End.Profile.Select();
			}

			// The design code receives the material type before the enumerator is built. The same
			// type is also the enumerator's last argument, next to the model name,
			// FatherObject2ID.ID and this member's ID.
			AnalysisDesignCode.materialType = Material.MaterialType;

			AnalysisDesignCode.DesignParameters  = new AnalysisObjectEnumerator(
																AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
																AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER,
																AnalysisModelName,
																this.FatherObject2ID.ID,
																AnalysisObjectEnum.ANALYSIS_BAR,
																this.ID.ID,
																AnalysisObjectEnum.ANALYSIS_MEMBER,
																0,
																0,
																(int)Material.MaterialType);
		}
		private void CopyDataFromInstance(AnalysisMember analysisMember)
		{
			Start         = analysisMember.Start;
			End           = analysisMember.End;
			Curvature     = analysisMember.Curvature;
			Composite     = analysisMember.Composite;
			AnalysisDesignCode = analysisMember.AnalysisDesignCode;
		}
	}
}
