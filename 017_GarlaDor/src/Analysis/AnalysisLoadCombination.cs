/*
 * Represents a load combination: a name, a combination type and four parallel lists that pair each
 * load group ID with its scaling, reduction and partial safety factors. Insert, Select, Modify and
 * Delete check the model name, and all but Insert also check the ID. Each then round-trips the
 * object through a DotAnalysisLoadCombination and the delegate's export calls. Insert, Modify and
 * Delete throw on a result of zero or less, while Select leaves the object unchanged instead.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;

namespace GarlaDor.Analysis
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("C8FC264C-D571-4A19-BE74-DD7526979B93")]
	public sealed class AnalysisLoadCombination : AnalysisObject
	{
		/// <summary>
		/// Starts with an empty name, the NOT_DEFINED type and four empty lists, so the lists have
		/// equal lengths until changed.
		/// </summary>
		public AnalysisLoadCombination()
		{
			this.Name = string.Empty;
			this.Type = AnalysisLoadCombination.LoadCombinationEnum.NOT_DEFINED;
			this.GroupIDs = new List<Identifier>();
			this.ScalingFactors = new List<double>();
			this.ReductionFactors = new List<double>();
			this.PartialSafetyFactors = new List<double>();
		}

		public string Name { get; set; }

		public AnalysisLoadCombination.LoadCombinationEnum Type { get; set; }

		/// <summary>
		/// The property setters bypass SetLoads' count check, so equal list lengths are enforced
		/// only when SetLoads is used.
		/// </summary>
		public List<Identifier> GroupIDs { get; set; }

		public List<double> ScalingFactors { get; set; }

		public List<double> ReductionFactors { get; set; }

		public List<double> PartialSafetyFactors { get; set; }

		/// <summary>
		/// Unlike Select, Modify and Delete, no ID validity check is made before inserting.
		/// </summary>
		public void Insert()
		{
			if (string.IsNullOrEmpty(base.AnalysisModelName))
			{
				throw new Exception("AnalysisModelName is not valid");
			}
			this.InsertInstance();
		}

		/// <summary>
		/// When the export returns zero or less, no exception is raised and the object keeps its
		/// previous values.
		/// </summary>
		public override void Select()
		{
			if (string.IsNullOrEmpty(base.AnalysisModelName))
			{
				throw new Exception("AnalysisModelName is not valid");
			}
			if (!base.ID.IsValid())
			{
				throw new Exception("Load combination ID is not valid");
			}
			this.SelectInstance();
		}

		public void Modify()
		{
			if (string.IsNullOrEmpty(base.AnalysisModelName))
			{
				throw new Exception("AnalysisModelName is not valid");
			}
			if (!base.ID.IsValid())
			{
				throw new Exception("Load combination ID is not valid");
			}
			this.ModifyInstance();
		}

		public void Delete()
		{
			if (string.IsNullOrEmpty(base.AnalysisModelName))
			{
				throw new Exception("AnalysisModelName is not valid");
			}
			if (!base.ID.IsValid())
			{
				throw new Exception("Load combination ID is not valid");
			}
			this.DeleteInstance();
		}

		/// <summary>
		/// All four counts are compared before any list is stored, so a mismatch leaves the
		/// existing lists in place. The lists are stored by reference, not copied, so the caller's
		/// later changes show through. A null argument throws a NullReferenceException at the count
		/// check.
		/// </summary>
		public void SetLoads(List<Identifier> groupIDs, List<double> scalingFactors, List<double> reductionFactors, List<double> partialSafetyFactors)
		{
			if (groupIDs.Count != scalingFactors.Count || groupIDs.Count != reductionFactors.Count || groupIDs.Count != partialSafetyFactors.Count)
			{
				throw new Exception("List counts do not match");
			}
			this.GroupIDs = groupIDs;
			this.ScalingFactors = scalingFactors;
			this.ReductionFactors = reductionFactors;
			this.PartialSafetyFactors = partialSafetyFactors;
		}

		private void InsertInstance()
		{
			DotAnalysisLoadCombination dotAnalysisLoadCombination = default(DotAnalysisLoadCombination);
			dotAnalysisLoadCombination.ToStruct(this);
			if (AnalysisDelegateProxy.Delegate.ExportInsertAnalysisLoadCombination(ref dotAnalysisLoadCombination) > 0)
			{
				dotAnalysisLoadCombination.FromStruct(this);
			}
			else
			{
				throw new Exception("Load combination insert failed");
			}
		}

		private void SelectInstance()
		{
			DotAnalysisLoadCombination dotAnalysisLoadCombination = default(DotAnalysisLoadCombination);
			dotAnalysisLoadCombination.ToStruct(this);
			if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisLoadCombination(ref dotAnalysisLoadCombination) > 0)
			{
				dotAnalysisLoadCombination.FromStruct(this);
			}
		}

		private void ModifyInstance()
		{
			DotAnalysisLoadCombination dotAnalysisLoadCombination = default(DotAnalysisLoadCombination);
			dotAnalysisLoadCombination.ToStruct(this);
			if (AnalysisDelegateProxy.Delegate.ExportModifyAnalysisLoadCombination(ref dotAnalysisLoadCombination) > 0)
			{
				dotAnalysisLoadCombination.FromStruct(this);
			}
			else
			{
				throw new Exception("Load combination modify failed");
			}
		}

		private void DeleteInstance()
		{
			DotAnalysisLoadCombination dotAnalysisLoadCombination = default(DotAnalysisLoadCombination);
			dotAnalysisLoadCombination.ToStruct(this);
			if (AnalysisDelegateProxy.Delegate.ExportDeleteAnalysisLoadCombination(ref dotAnalysisLoadCombination) > 0)
			{
				dotAnalysisLoadCombination.FromStruct(this);
			}
			else
			{
				throw new Exception("Load combination delete failed");
			}
		}

		/// <summary>
		/// Members take integer values in declaration order from zero, so inserting or reordering
		/// members changes the values of those after them.
		/// </summary>
		public enum LoadCombinationEnum
		{
			NOT_DEFINED,
			LG,
			ULS,
			SLSRC,
			SLSQP,
			ULSAC,
			USLEQ,
			SLS,
			SLSFC,
			ULSNL,
			ULSEL,
			SLSD,
			ACC,
			SLSNL,
			ULSUL,
			ACCUL,
			LFPSS,
			LFPSSWS,
			LFSS,
			LFSSWS,
			LFPCS,
			LFPCSWS,
			LFCS,
			LFCSWS,
			LFPS,
			LFPSWS,
			LFNPS,
			LFNPSWS,
			ACITABLE1,
			ACITABLE2,
			ACITABLE3,
			ACITABLE4,
			ACITABLE5,
			ACITABLE6,
			ACITABLE7,
			ACITABLE8
		}
	}
}
