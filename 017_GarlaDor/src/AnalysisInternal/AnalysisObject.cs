/*
 * Defines the record that Operation.cs fills for ExportAnalysisObjectOperation: an operation code,
 * three object slots and one point, with unused slots left at their defaults.
 */
namespace GarlaDor.AnalysisInternal
{
	using System;
	using System.Runtime.InteropServices;

	using GarlaDor.AnalysisInternal.Helpers;
	using GarlaDor.Internal;
	using GarlaDor.Geometry3d;

	#region enum AnalysisObjectOperationTypeEnum
	public enum AnalysisObjectOperationTypeEnum
	{
		/// <summary>
		/// Codes start at 1, so a zero-filled OperationType matches no member.
		/// </summary>
		TranslationByVector = 1,
		PartHandleTranslationByVector = 2,
    ResetPartPositions = 3
	}
	#endregion

	#region struct dotAnalysisObjectOperation_t
  [Serializable]
	[Guid("7D0A069C-3861-4C60-AF09-AA312EEFC0A6")]
	public struct dotAnalysisObjectOperation_t
	{
		public AnalysisObjectOperationTypeEnum OperationType;
		public DotAnalysisObject AnalysisObject;
		public DotAnalysisObject AnalysisObject2;
		public DotAnalysisObject AnalysisObject3;
		public dotPoint_t Point1;
	};
	#endregion
}
