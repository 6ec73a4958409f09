/*
 * Hands out AnalysisObjectEnumerator instances set up for model-wide type queries. Each passes the
 * ALL_OBJECTS_WITH_TYPE filter, zero ids and undefined object types to the ten-argument
 * constructor.
 */
using System;
using GarlaDor.AnalysisInternal;
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
	using AnalysisObjectEnum = AnalysisObject.AnalysisObjectEnum;

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("A6BB8418-7E47-487D-89CD-D68A254105E1")]
	public sealed class AnalysisObjectSelector
	{
		/// <summary>
		/// The internal constructor means instances can be created only inside this assembly.
		/// </summary>
		internal AnalysisObjectSelector()
		{
		}

		#region Public methods
		public AnalysisObjectEnumerator GetAnalysisModels()
		{
			// Uses an empty model name with ANALYSIS_MODEL as the type. Each element is then
			// resolved through the model branch of SelectObject, which calls SelectName.
			return new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
				AnalysisObjectEnum.ANALYSIS_MODEL, string.Empty, 0, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, 0, 0);
		}

		public AnalysisObjectEnumerator GetSelectedObjects()
		{
			// OBSOLETED 
			throw new Exception("The method or operation is not implemented");
		}

		public AnalysisObjectEnumerator GetAllObjects(string AnalysisModelName)
		{
			// OBSOLETED 
			throw new Exception("The method or operation is not implemented");
		}

		public AnalysisObjectEnumerator GetAllObjectsWithType(AnalysisObjectEnum ObjectToSelectType, string AnalysisModelName)
		{
			// Objects of the given type in the named model. As with every enumerator, the set is
			// fetched when it is constructed.
			return new AnalysisObjectEnumerator(AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
				ObjectToSelectType, AnalysisModelName, 0, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0, 0, 0);
		}
		#endregion

	}
}
