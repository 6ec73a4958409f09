/*
 * Declares one selection entry (an id, a type and a model id) that is passed in lists to
 * ExportUISetSelectedAnalysisObjects.
 */
namespace GarlaDor.AnalysisInternal
{
	using System;
	using System.Runtime.InteropServices;

	#region struct dotADSelectedObject_t
	[Guid("3BD336E7-356F-472F-8319-C9C9A63F322D")]
	[Serializable]
	public struct dotADSelectedObject_t
	{
		public int Id;
		public int Type;
		public int AnalysisModelId;
	}
	#endregion
}
