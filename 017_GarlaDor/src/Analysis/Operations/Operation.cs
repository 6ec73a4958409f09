/*
 * Builds one dotAnalysisObjectOperation_t per call and sends it through
 * AnalysisDelegateProxy.Delegate.ExportAnalysisObjectOperation. Each method starts from a fresh
 * default struct, sets the operation code, fills the object slots with ToStruct and puts the
 * translation in Point1. Slots an operation does not use keep their default values. The boolean
 * methods turn a nonzero int reply into true.
 */
namespace GarlaDor.Analysis.Operations
{
	using System;

	using Brimeto.Remoting;
	using Brimeto.Remoting.Proxies;

	using GarlaDor;
	using GarlaDor.Analysis.Remoting;
	using GarlaDor.AnalysisInternal;
	using GarlaDor.AnalysisInternal.Helpers;
	using GarlaDor.Geometry3d;

	public class Operation
  {
    /// <summary>
    /// Only the first object slot is filled, together with the TranslationByVector code.
    /// </summary>
    public static bool MoveObject(AnalysisObject analysisObject, Vector translation)
    {
      dotAnalysisObjectOperation_t dotOperation = new dotAnalysisObjectOperation_t();
      dotOperation.OperationType = AnalysisObjectOperationTypeEnum.TranslationByVector;
      dotOperation.AnalysisObject.ToStruct(analysisObject);
      dotOperation.Point1.ToStruct(translation);
      return AnalysisDelegateProxy.Delegate.ExportAnalysisObjectOperation(ref dotOperation) != 0;
    }

    public static bool MoveAnalysisPartPosition(AnalysisPart analysisPart, AnalysisNode node, Vector translation)
    {
      dotAnalysisObjectOperation_t dotOperation = new dotAnalysisObjectOperation_t();
      dotOperation.OperationType = AnalysisObjectOperationTypeEnum.PartHandleTranslationByVector;
      dotOperation.AnalysisObject.ToStruct(analysisPart);
      dotOperation.AnalysisObject2.ToStruct(node);
      dotOperation.Point1.ToStruct(translation);
      return AnalysisDelegateProxy.Delegate.ExportAnalysisObjectOperation(ref dotOperation) != 0;
    }

    /// <summary>
    /// Sends the same PartHandleTranslationByVector code as MoveAnalysisPartPosition and differs
    /// only in filling AnalysisObject3 with the second edge node, so the receiver can tell the two
    /// requests apart only by whether that third slot is set.
    /// </summary>
    public static bool MoveAnalysisPartAreaEdge(AnalysisPart analysisPart, AnalysisNode edgeNode1, AnalysisNode edgeNode2, Vector translation)
    {
      dotAnalysisObjectOperation_t dotOperation = new dotAnalysisObjectOperation_t();
      dotOperation.OperationType = AnalysisObjectOperationTypeEnum.PartHandleTranslationByVector;
      dotOperation.AnalysisObject.ToStruct(analysisPart);
      dotOperation.AnalysisObject2.ToStruct(edgeNode1);
      dotOperation.AnalysisObject3.ToStruct(edgeNode2);
      dotOperation.Point1.ToStruct(translation);
      return AnalysisDelegateProxy.Delegate.ExportAnalysisObjectOperation(ref dotOperation) != 0;
    }

    public static void ResetAnalysisPartPositions(AnalysisPart analysisPart)
    {
      dotAnalysisObjectOperation_t dotOperation = new dotAnalysisObjectOperation_t();
      dotOperation.OperationType = AnalysisObjectOperationTypeEnum.ResetPartPositions;
      dotOperation.AnalysisObject.ToStruct(analysisPart);
      // The int reply is dropped, so the caller never learns whether the reset succeeded.
      AnalysisDelegateProxy.Delegate.ExportAnalysisObjectOperation(ref dotOperation);
    }
  }
}
