/*
 * Serves remote calls on an ICDelegate object. InvokeMemberCore maps an incoming member token from
 * 1 to 89 to the Invoke_NNNN handler of the same number. That handler reads the member's arguments
 * from the connection, casts RealObject to ICDelegate and calls the matching Export method. Every
 * handler answers on the same connection with an InvokeMemberResponse header. On success it then
 * writes the int return code and each ref argument as the call left it; on any exception it sends
 * only the header carrying that exception. Signatures lists the members in token order, and the
 * nested SimpleStructSerializer reads and writes five struct types field by field behind a version
 * check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GarlaDor.AnalysisInternal;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.Analysis.Remoting.RemotingPrivate.Hosts
{
    internal class ICDelegateRemotingHost : RemotingHost
    {
        /// <summary>
        /// One entry per exposed member: the method name with its fully qualified parameter types
        /// (ref where the handler passes by reference), then the return type, then the declaring
        /// interface, separated by semicolons. Entry n names the method that case n of
        /// InvokeMemberCore reaches. The first entry is ExportGetDotType for token 1, and the 89th
        /// is ExportAnalysisEngineOperation for token 89. Adding, removing or reordering an entry
        /// therefore has to be matched by the same change to the switch and the handlers, or entry
        /// and handler stop describing the same member.
        /// </summary>
        protected override string[] Signatures { get; } = new []{
            "ExportGetDotType(ref GarlaDor.AnalysisInternal.DotAnalysisObject);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportEnumerateAnalysisObjects(ref GarlaDor.AnalysisInternal.DotAnalysisObjectEnumerator);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportInsertAnalysisModel(ref GarlaDor.AnalysisInternal.DotAnalysisModel);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisModel(ref GarlaDor.AnalysisInternal.DotAnalysisModel);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisModel(ref GarlaDor.AnalysisInternal.DotAnalysisModel);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportDeleteAnalysisModel(ref GarlaDor.AnalysisInternal.DotAnalysisModel);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportFetchAnalysisModelIssue(ref GarlaDor.AnalysisInternal.DotAnalysisModelIssue);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportAnalysisModelObjectOperation(ref GarlaDor.Analysis.DotAnalysisModelObjectOperation);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSetActiveAnalysisModel(ref GarlaDor.AnalysisInternal.DotAnalysisModel);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportGetActiveAnalysisModel(ref GarlaDor.AnalysisInternal.DotAnalysisModel);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportInsertAnalysisPart(ref GarlaDor.AnalysisInternal.DotAnalysisPart);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisPart(ref GarlaDor.AnalysisInternal.DotAnalysisPart);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisPart(ref GarlaDor.AnalysisInternal.DotAnalysisPart);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportDeleteAnalysisPart(ref GarlaDor.AnalysisInternal.DotAnalysisPart);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportInsertAnalysisNode(ref GarlaDor.AnalysisInternal.DotAnalysisNode);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisNode(ref GarlaDor.AnalysisInternal.DotAnalysisNode);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisNode(ref GarlaDor.AnalysisInternal.DotAnalysisNode);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportDeleteAnalysisNode(ref GarlaDor.AnalysisInternal.DotAnalysisNode);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportInsertAnalysisNodeLink(ref GarlaDor.AnalysisInternal.DotAnalysisNodeLink);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisNodeLink(ref GarlaDor.AnalysisInternal.DotAnalysisNodeLink);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisNodeLink(ref GarlaDor.AnalysisInternal.DotAnalysisNodeLink);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportDeleteAnalysisNodeLink(ref GarlaDor.AnalysisInternal.DotAnalysisNodeLink);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportInsertAnalysisBar(ref GarlaDor.AnalysisInternal.DotAnalysisBar);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisBar(ref GarlaDor.AnalysisInternal.DotAnalysisBar);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisBar(ref GarlaDor.AnalysisInternal.DotAnalysisBar);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportDeleteAnalysisBar(ref GarlaDor.AnalysisInternal.DotAnalysisBar);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportInsertAnalysisArea(ref GarlaDor.AnalysisInternal.DotAnalysisArea);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisArea(ref GarlaDor.AnalysisInternal.DotAnalysisArea);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisArea(ref GarlaDor.AnalysisInternal.DotAnalysisArea);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportDeleteAnalysisArea(ref GarlaDor.AnalysisInternal.DotAnalysisArea);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisVolume(ref GarlaDor.AnalysisInternal.DotAnalysisVolume);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisMember(ref GarlaDor.AnalysisInternal.DotAnalysisMember);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisMember(ref GarlaDor.AnalysisInternal.DotAnalysisMember);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisDecomposedNodeLoad(ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedNodeLoad);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisDecomposedBarLoad(ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedBarLoad);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisDecomposedAreaLoad(ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedAreaLoad);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisDecomposedMemberLoad(ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedMemberLoad);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisDecomposedSelfweightLoad(ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedSelfweightLoad);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisDecomposedTemperatureLoad(ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedTemperatureLoad);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisEdge(ref GarlaDor.AnalysisInternal.DotAnalysisEdge);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisEdge(ref GarlaDor.AnalysisInternal.DotAnalysisEdge);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportInsertAnalysisPosition(ref GarlaDor.AnalysisInternal.DotAnalysisPosition);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisPosition(ref GarlaDor.AnalysisInternal.DotAnalysisPosition);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportMoveAnalysisPosition(ref GarlaDor.AnalysisInternal.DotAnalysisPositionMove);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisModelDesignProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelDesignProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisModelDesignProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelDesignProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisModelJobProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelJobProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisModelJobProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelJobProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisModelModalAnalysisProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelModalAnalysisProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisModelModalAnalysisProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelModalAnalysisProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisModelOutputProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelOutputProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisModelOutputProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelOutputProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisModelSeismicProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelSeismicProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisModelSeismicProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelSeismicProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisModelSpectrumProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelSpectrumProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisModelSpectrumProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelSpectrumProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisDesignParameter(ref GarlaDor.AnalysisInternal.DotAnalysisDesignParameter);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisDesignParameter(ref GarlaDor.AnalysisInternal.DotAnalysisDesignParameter);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisDesignParameterMulti(ref GarlaDor.AnalysisInternal.DotAnalysisDesignParameterMulti);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisDesignParameterMulti(ref GarlaDor.AnalysisInternal.DotAnalysisDesignParameterMulti);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisModelConnectivityRule(ref GarlaDor.AnalysisInternal.DotAnalysisModelConnectivityRule);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisFace(ref GarlaDor.AnalysisInternal.DotAnalysisFace);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisVolumeItem(ref GarlaDor.AnalysisInternal.DotAnalysisVolumeItem);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportInsertAnalysisCrossSection(ref GarlaDor.AnalysisInternal.DotAnalysisCrossSection);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportDeleteAnalysisCrossSection(ref GarlaDor.AnalysisInternal.DotAnalysisCrossSection);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisCrossSection(ref GarlaDor.AnalysisInternal.DotAnalysisCrossSection);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportInsertAnalysisSubSection(ref GarlaDor.AnalysisInternal.DotAnalysisSubSection,System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisSubSection(ref GarlaDor.AnalysisInternal.DotAnalysisSubSection,ref System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisMaterial(ref GarlaDor.AnalysisInternal.DotAnalysisMaterial);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisRigidDiaphragm(ref GarlaDor.AnalysisInternal.DotAnalysisRigidDiaphragm);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisLoadGroup(ref GarlaDor.AnalysisInternal.DotAnalysisLoadGroup);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportQueryAnalysisLoadGroup(ref GarlaDor.AnalysisInternal.DotAnalysisLoadGroupQuery);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportInsertAnalysisLoadCombination(ref GarlaDor.AnalysisInternal.DotAnalysisLoadCombination);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportSelectAnalysisLoadCombination(ref GarlaDor.AnalysisInternal.DotAnalysisLoadCombination);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportModifyAnalysisLoadCombination(ref GarlaDor.AnalysisInternal.DotAnalysisLoadCombination);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportDeleteAnalysisLoadCombination(ref GarlaDor.AnalysisInternal.DotAnalysisLoadCombination);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportInsertAnalysisResult(ref GarlaDor.AnalysisInternal.dotADResultCase_t,ref GarlaDor.AnalysisInternal.dotADResultValue_t);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportDeleteAnalysisResults(ref GarlaDor.AnalysisInternal.dotADResultCase_t,ref GarlaDor.AnalysisInternal.dotADResultValue_t);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportGetAnalysisResults(GarlaDor.AnalysisInternal.dotADResultValue_t,System.Int32,ref System.Collections.Generic.List<GarlaDor.AnalysisInternal.dotADResultValue_t>);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportGetAnalysisResultCase(ref GarlaDor.AnalysisInternal.dotADResultCase_t);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportQueryAnalysisResult(ref GarlaDor.AnalysisInternal.dotADResultCase_t,ref GarlaDor.AnalysisInternal.dotADResultValue_t);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportUISetSelectedAnalysisObjects(System.Collections.Generic.List<GarlaDor.AnalysisInternal.dotADSelectedObject_t>,System.Int32);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportAnalysisObjectOperation(ref GarlaDor.AnalysisInternal.dotAnalysisObjectOperation_t);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportAnalysisChangeManagementObjectsTimes(ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementObjectsTimes);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportAnalysisChangeManagementTime(ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementTime);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportAnalysisChangeManagementPartBarData(ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementPartBarData);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportAnalysisChangeManagementOperation(ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementOperation);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportAnalysisChangeManagementPartDiff(ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementPartDiff);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate", 
            "ExportAnalysisEngineOperation(ref GarlaDor.AnalysisInternal.DotAnalysisEngine);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate"
        };
        /// <summary>
        /// Hands the setup to RemotingHost. The class declares no fields of its own, so every
        /// handler reaches the target only through the inherited RealObject.
        /// </summary>
        public ICDelegateRemotingHost(RemotingHostSetup setup) : base(setup)
        {}
        /// <summary>
        /// Token 1 reads one DotAnalysisObject, passes it by reference to ExportGetDotType and
        /// replies with the int result followed by the object as the call left it. The
        /// single-argument handlers below repeat these steps exactly; only the argument type and
        /// the Export method differ.
        /// </summary>
        private void Invoke_0001(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisObject objectIn;
            try
            {
                // The argument is read inside the try, so a malformed or unexpected payload is
                // reported back through the error header and does not escape this method.
                c.DeserializeAny<DotAnalysisObject>(out objectIn);
                // The cast goes through object so it compiles whatever static type RealObject has.
                // If the target is not an ICDelegate, the InvalidCastException is raised inside
                // the try and returned like any other failure.
                result = ((ICDelegate)(object)RealObject).ExportGetDotType(ref objectIn);
            }
            catch (Exception e)
            {
                // On the failure path the header carries the exception and nothing follows it, so
                // the caller receives neither a return code nor the argument.
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                // Flushing before the early return sends the error reply now instead of leaving it
                // buffered on the connection.
                c.Flush();
                return;
            }
            // A null exception marks this as a normal reply. The header must come before any
            // payload value.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // Each value is preceded by a control tag naming its format. The int result is always
            // the first value after the header, so the caller reads it first.
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            // The result is sent exactly as returned. This handler treats no value as a failure,
            // so a nonzero code still comes with the argument.
            c.SerializeUnmanaged(in result);
            // The argument follows the result with an Object tag and carries whatever the callee
            // wrote through the ref parameter.
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            // A single flush after the last value sends the whole response at once.
            c.Flush();
        }
        /// <summary>
        /// Token 2 hands a DotAnalysisObjectEnumerator to ExportEnumerateAnalysisObjects and
        /// returns it after the int result. This host keeps no enumerator state between calls, so
        /// anything the next call needs must travel in the returned value and come back in the next
        /// request.
        /// </summary>
        private void Invoke_0002(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisObjectEnumerator objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisObjectEnumerator>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportEnumerateAnalysisObjects(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 3 passes a DotAnalysisModel to ExportInsertAnalysisModel and sends the model back
        /// after the result. Any value the callee fills in reaches the caller only through that
        /// returned model. Tokens 3 to 6 follow the order insert, select, modify, delete, which
        /// several later groups repeat.
        /// </summary>
        private void Invoke_0003(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModel objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModel>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportInsertAnalysisModel(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 4 sends its DotAnalysisModel to ExportSelectAnalysisModel. Tokens 3 to 6, 9 and 10
        /// share this argument type, so their requests and replies have the same shape and only the
        /// token decides which Export method runs.
        /// </summary>
        private void Invoke_0004(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModel objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModel>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisModel(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 5 calls ExportModifyAnalysisModel. The model read from the request is passed by
        /// reference and returned after the int result, so the caller sees the model as the method
        /// left it, not as it was sent.
        /// </summary>
        private void Invoke_0005(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModel objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModel>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisModel(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 6 calls ExportDeleteAnalysisModel. The model is still written back on success, as
        /// for every handler with a ref argument, so the reply has the same shape as for tokens 3
        /// to 5.
        /// </summary>
        private void Invoke_0006(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModel objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModel>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportDeleteAnalysisModel(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 7 passes a DotAnalysisModelIssue to ExportFetchAnalysisModelIssue and returns it.
        /// It is the only member that takes this type. An exception from the call or from reading
        /// the issue produces only the error header.
        /// </summary>
        private void Invoke_0007(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelIssue objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelIssue>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportFetchAnalysisModelIssue(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 8 runs ExportAnalysisModelObjectOperation. Its signature string names the type
        /// under GarlaDor.Analysis rather than AnalysisInternal. That string must keep
        /// naming the namespace the type is declared in, or it stops matching the member.
        /// </summary>
        private void Invoke_0008(IRemoteConnection c, int memberToken)
        {
            int result;
            // The type resolves without a using directive because the enclosing namespace is
            // nested inside GarlaDor.Analysis.
            DotAnalysisModelObjectOperation objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelObjectOperation>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportAnalysisModelObjectOperation(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 9 calls ExportSetActiveAnalysisModel. This host keeps no record of which model is
        /// active; it only forwards the DotAnalysisModel and returns it after the result.
        /// </summary>
        private void Invoke_0009(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModel objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModel>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSetActiveAnalysisModel(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 10 calls ExportGetActiveAnalysisModel. The request still has to carry a
        /// DotAnalysisModel, because the parameter is ref and is read before the call. The reply
        /// returns it as the method left it.
        /// </summary>
        private void Invoke_0010(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModel objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModel>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportGetActiveAnalysisModel(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 11 calls ExportInsertAnalysisPart and opens the four DotAnalysisPart members, 11
        /// to 14, in the order insert, select, modify, delete. Nodes (15 to 18), node links (19 to
        /// 22), bars (23 to 26) and areas (27 to 30) use the same order.
        /// </summary>
        private void Invoke_0011(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisPart objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisPart>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportInsertAnalysisPart(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 12 calls ExportSelectAnalysisPart, the twelfth Signatures entry. The part read
        /// from the request is its only input, and the reply returns it after the int result.
        /// </summary>
        private void Invoke_0012(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisPart objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisPart>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisPart(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 13 calls ExportModifyAnalysisPart. If reading the part or the call itself fails,
        /// only the error header is sent; the modified part goes out only when the call returns
        /// normally.
        /// </summary>
        private void Invoke_0013(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisPart objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisPart>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisPart(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 14 calls ExportDeleteAnalysisPart and closes the part group. Like the other three
        /// part handlers, it sends the DotAnalysisPart back after the int result even though the
        /// call deletes.
        /// </summary>
        private void Invoke_0014(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisPart objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisPart>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportDeleteAnalysisPart(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 15 calls ExportInsertAnalysisNode, the first of four DotAnalysisNode members. The
        /// node goes in by reference and comes back after the result, so values set by the callee
        /// reach the caller.
        /// </summary>
        private void Invoke_0015(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisNode objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisNode>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportInsertAnalysisNode(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 16 calls ExportSelectAnalysisNode. The request must already hold a
        /// DotAnalysisNode, since it is read before the call; the reply returns it after the int
        /// result.
        /// </summary>
        private void Invoke_0016(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisNode objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisNode>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisNode(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 17 calls ExportModifyAnalysisNode. The int result is forwarded unchanged, so any
        /// error code the method returns reaches the caller together with the node.
        /// </summary>
        private void Invoke_0017(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisNode objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisNode>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisNode(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 18 calls ExportDeleteAnalysisNode and ends the node group. An unknown token in
        /// this range cannot occur, because every number from 1 to 89 has its own case.
        /// </summary>
        private void Invoke_0018(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisNode objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisNode>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportDeleteAnalysisNode(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 19 calls ExportInsertAnalysisNodeLink and starts the DotAnalysisNodeLink group, 19
        /// to 22. The link is read, passed by reference and written back with an Object tag after
        /// the int result.
        /// </summary>
        private void Invoke_0019(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisNodeLink objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisNodeLink>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportInsertAnalysisNodeLink(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 20 calls ExportSelectAnalysisNodeLink. It has the same request and reply layout as
        /// tokens 19, 21 and 22; only the called method differs.
        /// </summary>
        private void Invoke_0020(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisNodeLink objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisNodeLink>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisNodeLink(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 21 calls ExportModifyAnalysisNodeLink. Any exception, including one thrown by the
        /// method itself, is caught here and returned in the reply header instead of propagating to
        /// the connection loop.
        /// </summary>
        private void Invoke_0021(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisNodeLink objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisNodeLink>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisNodeLink(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 22 calls ExportDeleteAnalysisNodeLink, the last node link member. Like its
        /// neighbours, it replies with the result and then the link.
        /// </summary>
        private void Invoke_0022(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisNodeLink objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisNodeLink>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportDeleteAnalysisNodeLink(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 23 calls ExportInsertAnalysisBar and begins the DotAnalysisBar group, 23 to 26, in
        /// the usual insert, select, modify, delete order.
        /// </summary>
        private void Invoke_0023(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisBar objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisBar>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportInsertAnalysisBar(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 24 calls ExportSelectAnalysisBar. The bar from the request goes in by reference,
        /// and the reply sends back the int result and then the bar.
        /// </summary>
        private void Invoke_0024(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisBar objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisBar>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisBar(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 25 calls ExportModifyAnalysisBar. The modified bar is written only after a normal
        /// return; a failing call leaves the caller with just the error header.
        /// </summary>
        private void Invoke_0025(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisBar objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisBar>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisBar(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 26 calls ExportDeleteAnalysisBar and closes the bar group. Its reply has the same
        /// shape as tokens 23 to 25.
        /// </summary>
        private void Invoke_0026(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisBar objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisBar>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportDeleteAnalysisBar(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 27 calls ExportInsertAnalysisArea, the first DotAnalysisArea member. The area is
        /// read with DeserializeAny and returned through the Object path.
        /// </summary>
        private void Invoke_0027(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisArea objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisArea>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportInsertAnalysisArea(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 28 calls ExportSelectAnalysisArea. The request carries a DotAnalysisArea, and the
        /// reply returns it after the result.
        /// </summary>
        private void Invoke_0028(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisArea objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisArea>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisArea(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 29 calls ExportModifyAnalysisArea. The result code is sent first and the area
        /// second, the order every single-argument handler keeps.
        /// </summary>
        private void Invoke_0029(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisArea objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisArea>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisArea(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 30 calls ExportDeleteAnalysisArea and ends the area group, the last full insert,
        /// select, modify, delete set before the selection-only members that follow.
        /// </summary>
        private void Invoke_0030(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisArea objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisArea>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportDeleteAnalysisArea(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 31 calls ExportSelectAnalysisVolume. It is the only member that takes
        /// DotAnalysisVolume, and there is no insert, modify or delete for volumes in this host.
        /// </summary>
        private void Invoke_0031(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisVolume objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisVolume>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisVolume(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 32 calls ExportModifyAnalysisMember. For DotAnalysisMember the modify comes before
        /// the select (token 33), the reverse of the part, node, bar and area groups; the edge pair
        /// at 40 and 41 uses the same order.
        /// </summary>
        private void Invoke_0032(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisMember objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisMember>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisMember(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 33 calls ExportSelectAnalysisMember. It has the same argument type as token 32, so
        /// the two differ on the wire only in the token.
        /// </summary>
        private void Invoke_0033(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisMember objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisMember>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisMember(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 34 calls ExportSelectAnalysisDecomposedNodeLoad. Tokens 34 to 39 each select one
        /// kind of decomposed load (node, bar, area, member, selfweight, temperature, in that
        /// order), each with its own struct type, and none has an insert, modify or delete here.
        /// </summary>
        private void Invoke_0034(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisDecomposedNodeLoad objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisDecomposedNodeLoad>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisDecomposedNodeLoad(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 35 calls ExportSelectAnalysisDecomposedBarLoad with a DotAnalysisDecomposedBarLoad
        /// and returns that value after the int result.
        /// </summary>
        private void Invoke_0035(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisDecomposedBarLoad objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisDecomposedBarLoad>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisDecomposedBarLoad(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 36 calls ExportSelectAnalysisDecomposedAreaLoad. The load struct goes in by
        /// reference, so the returned value carries whatever the method filled in.
        /// </summary>
        private void Invoke_0036(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisDecomposedAreaLoad objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisDecomposedAreaLoad>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisDecomposedAreaLoad(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 37 calls ExportSelectAnalysisDecomposedMemberLoad, the fourth of the six
        /// decomposed-load handlers, with the same flow as the other five.
        /// </summary>
        private void Invoke_0037(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisDecomposedMemberLoad objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisDecomposedMemberLoad>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisDecomposedMemberLoad(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 38 calls ExportSelectAnalysisDecomposedSelfweightLoad. A failure while reading its
        /// DotAnalysisDecomposedSelfweightLoad is reported through the error header before the
        /// method runs.
        /// </summary>
        private void Invoke_0038(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisDecomposedSelfweightLoad objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisDecomposedSelfweightLoad>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisDecomposedSelfweightLoad(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 39 calls ExportSelectAnalysisDecomposedTemperatureLoad and closes the
        /// decomposed-load range.
        /// </summary>
        private void Invoke_0039(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisDecomposedTemperatureLoad objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisDecomposedTemperatureLoad>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisDecomposedTemperatureLoad(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 40 calls ExportModifyAnalysisEdge. As with members, the DotAnalysisEdge modify
        /// precedes the select at token 41, and no insert or delete exists for edges.
        /// </summary>
        private void Invoke_0040(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisEdge objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisEdge>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisEdge(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 41 calls ExportSelectAnalysisEdge. The edge is read, passed by reference and
        /// returned after the int result.
        /// </summary>
        private void Invoke_0041(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisEdge objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisEdge>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisEdge(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 42 calls ExportInsertAnalysisPosition, the first of three position members. Tokens
        /// 42 and 43 take DotAnalysisPosition, while token 44 takes a separate
        /// DotAnalysisPositionMove.
        /// </summary>
        private void Invoke_0042(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisPosition objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisPosition>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportInsertAnalysisPosition(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 43 calls ExportSelectAnalysisPosition. Its request and reply have the same form as
        /// token 42.
        /// </summary>
        private void Invoke_0043(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisPosition objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisPosition>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisPosition(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 44 calls ExportMoveAnalysisPosition with a DotAnalysisPositionMove. That type
        /// differs from the one tokens 42 and 43 use, so a request built for them would not read
        /// correctly here.
        /// </summary>
        private void Invoke_0044(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisPositionMove objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisPositionMove>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportMoveAnalysisPosition(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 45 calls ExportSelectAnalysisModelDesignProperties. Tokens 45 to 56 form six
        /// select-then-modify pairs over model property structs: design, job, modal analysis,
        /// output, seismic and spectrum.
        /// </summary>
        private void Invoke_0045(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelDesignProperties objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelDesignProperties>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisModelDesignProperties(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 46 calls ExportModifyAnalysisModelDesignProperties. It shares its
        /// DotAnalysisModelDesignProperties layout with token 45; the reply returns the struct
        /// after the call.
        /// </summary>
        private void Invoke_0046(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelDesignProperties objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelDesignProperties>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisModelDesignProperties(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 47 calls ExportSelectAnalysisModelJobProperties, the select half of the job
        /// properties pair.
        /// </summary>
        private void Invoke_0047(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelJobProperties objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelJobProperties>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisModelJobProperties(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 48 calls ExportModifyAnalysisModelJobProperties. The properties return by
        /// reference, so the caller sees them as the method left them.
        /// </summary>
        private void Invoke_0048(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelJobProperties objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelJobProperties>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisModelJobProperties(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 49 calls ExportSelectAnalysisModelModalAnalysisProperties with a
        /// DotAnalysisModelModalAnalysisProperties.
        /// </summary>
        private void Invoke_0049(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelModalAnalysisProperties objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelModalAnalysisProperties>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisModelModalAnalysisProperties(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 50 calls ExportModifyAnalysisModelModalAnalysisProperties. The result code is
        /// forwarded unchanged ahead of the struct.
        /// </summary>
        private void Invoke_0050(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelModalAnalysisProperties objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelModalAnalysisProperties>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisModelModalAnalysisProperties(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 51 calls ExportSelectAnalysisModelOutputProperties, the select half of the output
        /// properties pair.
        /// </summary>
        private void Invoke_0051(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelOutputProperties objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelOutputProperties>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisModelOutputProperties(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 52 calls ExportModifyAnalysisModelOutputProperties. An exception from the method
        /// yields only the error header, so no properties are returned in that case.
        /// </summary>
        private void Invoke_0052(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelOutputProperties objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelOutputProperties>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisModelOutputProperties(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 53 calls ExportSelectAnalysisModelSeismicProperties with a
        /// DotAnalysisModelSeismicProperties.
        /// </summary>
        private void Invoke_0053(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelSeismicProperties objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelSeismicProperties>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisModelSeismicProperties(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 54 calls ExportModifyAnalysisModelSeismicProperties. It has the same layout as
        /// token 53; only the called method differs.
        /// </summary>
        private void Invoke_0054(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelSeismicProperties objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelSeismicProperties>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisModelSeismicProperties(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 55 calls ExportSelectAnalysisModelSpectrumProperties, the select half of the last
        /// property pair.
        /// </summary>
        private void Invoke_0055(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelSpectrumProperties objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelSpectrumProperties>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisModelSpectrumProperties(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 56 calls ExportModifyAnalysisModelSpectrumProperties and closes the property range
        /// from 45 to 56.
        /// </summary>
        private void Invoke_0056(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelSpectrumProperties objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelSpectrumProperties>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisModelSpectrumProperties(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 57 calls ExportSelectAnalysisDesignParameter. Tokens 57 and 58 handle a single
        /// DotAnalysisDesignParameter, and tokens 59 and 60 the separate
        /// DotAnalysisDesignParameterMulti type.
        /// </summary>
        private void Invoke_0057(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisDesignParameter objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisDesignParameter>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisDesignParameter(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 58 calls ExportModifyAnalysisDesignParameter. The parameter goes in and comes back
        /// by reference after the int result.
        /// </summary>
        private void Invoke_0058(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisDesignParameter objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisDesignParameter>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisDesignParameter(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 59 calls ExportSelectAnalysisDesignParameterMulti. This type is not the one used
        /// by tokens 57 and 58, so the request must carry a DotAnalysisDesignParameterMulti.
        /// </summary>
        private void Invoke_0059(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisDesignParameterMulti objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisDesignParameterMulti>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisDesignParameterMulti(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 60 calls ExportModifyAnalysisDesignParameterMulti, the modify half of the multi
        /// pair.
        /// </summary>
        private void Invoke_0060(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisDesignParameterMulti objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisDesignParameterMulti>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisDesignParameterMulti(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 61 calls ExportSelectAnalysisModelConnectivityRule. It is the only member taking
        /// DotAnalysisModelConnectivityRule, and this host offers no other operation on it.
        /// </summary>
        private void Invoke_0061(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisModelConnectivityRule objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisModelConnectivityRule>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisModelConnectivityRule(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 62 calls ExportSelectAnalysisFace. The DotAnalysisFace is read and returned
        /// through the Object path.
        /// </summary>
        private void Invoke_0062(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisFace objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisFace>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisFace(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 63 calls ExportSelectAnalysisVolumeItem with a DotAnalysisVolumeItem, a type
        /// separate from the DotAnalysisVolume of token 31.
        /// </summary>
        private void Invoke_0063(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisVolumeItem objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisVolumeItem>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisVolumeItem(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 64 calls ExportInsertAnalysisCrossSection. The cross-section group runs insert,
        /// delete, select (64, 65, 66), the same order as its Signatures entries.
        /// </summary>
        private void Invoke_0064(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisCrossSection objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisCrossSection>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportInsertAnalysisCrossSection(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 65 calls ExportDeleteAnalysisCrossSection. On success the cross section is still
        /// returned after the int result.
        /// </summary>
        private void Invoke_0065(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisCrossSection objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisCrossSection>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportDeleteAnalysisCrossSection(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 66 calls ExportSelectAnalysisCrossSection, the last of the three
        /// DotAnalysisCrossSection members.
        /// </summary>
        private void Invoke_0066(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisCrossSection objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisCrossSection>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisCrossSection(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 67 reads two arguments in signature order, the subsection then the point list, and
        /// passes the list by value, matching the signature entry without ref. Only the subsection
        /// comes back after the result. Changes the callee makes to the list are never sent to the
        /// caller.
        /// </summary>
        private void Invoke_0067(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisSubSection aSubSection;
            List<dotPoint_t> aPointList;
            try
            {
                c.DeserializeAny<DotAnalysisSubSection>(out aSubSection);
                // Reads must follow parameter order. Swapping these two would try to decode the
                // point list where the subsection stands.
                c.DeserializeAny<List<dotPoint_t>>(out aPointList);
                result = ((ICDelegate)(object)RealObject).ExportInsertAnalysisSubSection(ref aSubSection, aPointList);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref aSubSection);
            c.Flush();
        }
        /// <summary>
        /// Token 68 differs from 67 in passing the point list by reference, so
        /// ExportSelectAnalysisSubSection may fill or replace it. The reply carries both arguments,
        /// subsection first, each with its own Object tag.
        /// </summary>
        private void Invoke_0068(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisSubSection aSubSection;
            List<dotPoint_t> aPointList;
            try
            {
                c.DeserializeAny<DotAnalysisSubSection>(out aSubSection);
                c.DeserializeAny<List<dotPoint_t>>(out aPointList);
                // Both ref arguments need initial values, which is why the request must include a
                // list even for a select.
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisSubSection(ref aSubSection, ref aPointList);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref aSubSection);
            // This is the second tagged value of the reply. The caller reads the list only after
            // the subsection.
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref aPointList);
            c.Flush();
        }
        /// <summary>
        /// Token 69 calls ExportSelectAnalysisMaterial. It is the only member taking
        /// DotAnalysisMaterial, and it goes through the Object path in both directions.
        /// </summary>
        private void Invoke_0069(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisMaterial objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisMaterial>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisMaterial(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 70 calls ExportSelectAnalysisRigidDiaphragm with a DotAnalysisRigidDiaphragm and
        /// returns it after the int result.
        /// </summary>
        private void Invoke_0070(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisRigidDiaphragm objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisRigidDiaphragm>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisRigidDiaphragm(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 71 calls ExportSelectAnalysisLoadGroup with a DotAnalysisLoadGroup. Token 72 works
        /// on load groups too, but through a separate query type.
        /// </summary>
        private void Invoke_0071(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisLoadGroup objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisLoadGroup>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisLoadGroup(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 72 calls ExportQueryAnalysisLoadGroup. It takes DotAnalysisLoadGroupQuery, not
        /// DotAnalysisLoadGroup, and returns the query struct after the result.
        /// </summary>
        private void Invoke_0072(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisLoadGroupQuery objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisLoadGroupQuery>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportQueryAnalysisLoadGroup(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 73 calls ExportInsertAnalysisLoadCombination and opens the
        /// DotAnalysisLoadCombination group, 73 to 76, in the order insert, select, modify, delete.
        /// </summary>
        private void Invoke_0073(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisLoadCombination objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisLoadCombination>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportInsertAnalysisLoadCombination(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 74 calls ExportSelectAnalysisLoadCombination. Its request and reply have the same
        /// shape as tokens 73, 75 and 76.
        /// </summary>
        private void Invoke_0074(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisLoadCombination objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisLoadCombination>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportSelectAnalysisLoadCombination(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 75 calls ExportModifyAnalysisLoadCombination. The combination goes in by reference
        /// and returns as the method left it.
        /// </summary>
        private void Invoke_0075(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisLoadCombination objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisLoadCombination>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportModifyAnalysisLoadCombination(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 76 calls ExportDeleteAnalysisLoadCombination and is the last handler that uses
        /// only DeserializeAny and the Object path before the result-case handlers.
        /// </summary>
        private void Invoke_0076(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisLoadCombination objectIn;
            try
            {
                c.DeserializeAny<DotAnalysisLoadCombination>(out objectIn);
                result = ((ICDelegate)(object)RealObject).ExportDeleteAnalysisLoadCombination(ref objectIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref objectIn);
            c.Flush();
        }
        /// <summary>
        /// Token 77 mixes formats. The result case arrives as a SimpleStruct body, read after
        /// checking its tag, while the result value is read with DeserializeAny. Both return by
        /// reference after the int result: the case again as a SimpleStruct and the value with an
        /// Unmanaged tag.
        /// </summary>
        private void Invoke_0077(IRemoteConnection c, int memberToken)
        {
            int result;
            dotADResultCase_t caseIn;
            dotADResultValue_t resultIn;
            try
            {
                // The tag is checked here because SimpleStructSerializer.Deserialize reads only
                // the body, starting with the version int.
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out caseIn);
                // The case is read before the value because that is the parameter order of
                // ExportInsertAnalysisResult.
                c.DeserializeAny<dotADResultValue_t>(out resultIn);
                result = ((ICDelegate)(object)RealObject).ExportInsertAnalysisResult(ref caseIn, ref resultIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            // The tag and the body are written separately for the same reason: Serialize emits the
            // version and fields but not the SimpleStruct marker.
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in caseIn);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            // The value goes back as raw unmanaged data, not through the Object path the
            // single-argument handlers use.
            c.SerializeUnmanaged(in resultIn);
            c.Flush();
        }
        /// <summary>
        /// Token 78 calls ExportDeleteAnalysisResults. It has the same wire layout as token 77 in
        /// both directions, so the two requests and replies are identical in form and only the
        /// token tells them apart.
        /// </summary>
        private void Invoke_0078(IRemoteConnection c, int memberToken)
        {
            int result;
            dotADResultCase_t caseIn;
            dotADResultValue_t resultIn;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out caseIn);
                c.DeserializeAny<dotADResultValue_t>(out resultIn);
                result = ((ICDelegate)(object)RealObject).ExportDeleteAnalysisResults(ref caseIn, ref resultIn);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in caseIn);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in resultIn);
            c.Flush();
        }
        /// <summary>
        /// Token 79 takes three arguments: a result value and the int aMax, both by value, then a
        /// result list by reference. The reply carries the int result and the list only; resultIn
        /// and aMax are not echoed back. aMax is passed through as read, and this handler never
        /// compares it with the list.
        /// </summary>
        private void Invoke_0079(IRemoteConnection c, int memberToken)
        {
            int result;
            dotADResultValue_t resultIn;
            int aMax;
            List<dotADResultValue_t> aResultList;
            try
            {
                c.DeserializeAny<dotADResultValue_t>(out resultIn);
                c.DeserializeAny<int>(out aMax);
                // The list is read from the request because a ref parameter needs an initial
                // value. Whatever the call leaves in it is what gets returned.
                c.DeserializeAny<List<dotADResultValue_t>>(out aResultList);
                result = ((ICDelegate)(object)RealObject).ExportGetAnalysisResults(resultIn, aMax, ref aResultList);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref aResultList);
            c.Flush();
        }
        /// <summary>
        /// Token 80 carries only a result case, as a SimpleStruct body in both directions.
        /// ExportGetAnalysisResultCase receives it by reference, and the reply returns it after the
        /// int result.
        /// </summary>
        private void Invoke_0080(IRemoteConnection c, int memberToken)
        {
            int result;
            dotADResultCase_t aCase;
            try
            {
                // A missing SimpleStruct tag or a wrong version in the body throws here, so the
                // method is never called and only the error header is sent.
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out aCase);
                result = ((ICDelegate)(object)RealObject).ExportGetAnalysisResultCase(ref aCase);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in aCase);
            c.Flush();
        }
        /// <summary>
        /// Token 81 has the layout of tokens 77 and 78 but calls ExportQueryAnalysisResult. aResult
        /// comes back with an Unmanaged tag after the case.
        /// </summary>
        private void Invoke_0081(IRemoteConnection c, int memberToken)
        {
            int result;
            dotADResultCase_t aCase;
            dotADResultValue_t aResult;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out aCase);
                c.DeserializeAny<dotADResultValue_t>(out aResult);
                result = ((ICDelegate)(object)RealObject).ExportQueryAnalysisResult(ref aCase, ref aResult);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in aCase);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in aResult);
            c.Flush();
        }
        /// <summary>
        /// Token 82 is the only handler whose reply holds just the int result. Both the
        /// selected-object list and the int aMaxObject are passed by value, so nothing follows the
        /// return code.
        /// </summary>
        private void Invoke_0082(IRemoteConnection c, int memberToken)
        {
            int result;
            List<dotADSelectedObject_t> aObject;
            int aMaxObject;
            try
            {
                c.DeserializeAny<List<dotADSelectedObject_t>>(out aObject);
                c.DeserializeAny<int>(out aMaxObject);
                result = ((ICDelegate)(object)RealObject).ExportUISetSelectedAnalysisObjects(aObject, aMaxObject);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.Flush();
        }
        /// <summary>
        /// Token 83 reads a dotAnalysisObjectOperation_t through DeserializeAny and returns it
        /// through the Object path. It is a different member from token 8:
        /// ExportAnalysisModelObjectOperation takes DotAnalysisModelObjectOperation, and the two
        /// names differ only by the word Model.
        /// </summary>
        private void Invoke_0083(IRemoteConnection c, int memberToken)
        {
            int result;
            dotAnalysisObjectOperation_t aObjectOperation;
            try
            {
                c.DeserializeAny<dotAnalysisObjectOperation_t>(out aObjectOperation);
                result = ((ICDelegate)(object)RealObject).ExportAnalysisObjectOperation(ref aObjectOperation);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref aObjectOperation);
            c.Flush();
        }
        /// <summary>
        /// Token 84 is the only change-management call that does not use SimpleStructSerializer.
        /// Its argument is read with DeserializeAny and written back with SerializeObject.
        /// </summary>
        private void Invoke_0084(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisChangeManagementObjectsTimes aChangeManagementObjectsTimes;
            try
            {
                c.DeserializeAny<DotAnalysisChangeManagementObjectsTimes>(out aChangeManagementObjectsTimes);
                result = ((ICDelegate)(object)RealObject).ExportAnalysisChangeManagementObjectsTimes(ref aChangeManagementObjectsTimes);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref aChangeManagementObjectsTimes);
            c.Flush();
        }
        /// <summary>
        /// Token 85 sends a DotAnalysisChangeManagementTime as a SimpleStruct body. A version
        /// mismatch in that body throws inside the try and becomes an error reply before
        /// ExportAnalysisChangeManagementTime runs.
        /// </summary>
        private void Invoke_0085(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisChangeManagementTime aChangeManagementTime;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out aChangeManagementTime);
                result = ((ICDelegate)(object)RealObject).ExportAnalysisChangeManagementTime(ref aChangeManagementTime);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            // The struct returns through the same serializer that read it, so the caller gets the
            // version first and then the fields in read order.
            SimpleStructSerializer.Serialize(c, in aChangeManagementTime);
            c.Flush();
        }
        /// <summary>
        /// Token 86 carries a DotAnalysisChangeManagementPartBarData as a SimpleStruct body, passes
        /// it by reference to ExportAnalysisChangeManagementPartBarData and writes it back the same
        /// way after the int result.
        /// </summary>
        private void Invoke_0086(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisChangeManagementPartBarData aChangeManagementPartBarData;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out aChangeManagementPartBarData);
                result = ((ICDelegate)(object)RealObject).ExportAnalysisChangeManagementPartBarData(ref aChangeManagementPartBarData);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in aChangeManagementPartBarData);
            c.Flush();
        }
        /// <summary>
        /// Token 87 reads a DotAnalysisChangeManagementOperation body, including its enum and eight
        /// int fields, and hands it to ExportAnalysisChangeManagementOperation. The reply repeats
        /// the SimpleStruct tag and body after the result.
        /// </summary>
        private void Invoke_0087(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisChangeManagementOperation operation;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out operation);
                result = ((ICDelegate)(object)RealObject).ExportAnalysisChangeManagementOperation(ref operation);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in operation);
            c.Flush();
        }
        /// <summary>
        /// Token 88 carries a DotAnalysisChangeManagementPartDiff, the largest of the SimpleStruct
        /// bodies, with seventeen fields after the version. Like tokens 85 to 87, it checks the tag
        /// here and leaves the body to SimpleStructSerializer.
        /// </summary>
        private void Invoke_0088(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisChangeManagementPartDiff aChangeManagementPartDiff;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out aChangeManagementPartDiff);
                result = ((ICDelegate)(object)RealObject).ExportAnalysisChangeManagementPartDiff(ref aChangeManagementPartDiff);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in aChangeManagementPartDiff);
            c.Flush();
        }
        /// <summary>
        /// Token 89 is the last case in the switch and the last Signatures entry. It passes a
        /// DotAnalysisEngine by reference to ExportAnalysisEngineOperation and returns it through
        /// the Object path. A new member would need a 90th entry, a new handler and a matching
        /// case, all at the same position.
        /// </summary>
        private void Invoke_0089(IRemoteConnection c, int memberToken)
        {
            int result;
            DotAnalysisEngine engine;
            try
            {
                c.DeserializeAny<DotAnalysisEngine>(out engine);
                result = ((ICDelegate)(object)RealObject).ExportAnalysisEngineOperation(ref engine);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in result);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref engine);
            c.Flush();
        }
    
        /// <summary>
        /// Dispatches on the token alone. Cases 1 to 89 each call the handler with the same number
        /// and return, and that handler writes its own reply. For example, token 44 reaches
        /// Invoke_0044, which reads a DotAnalysisPositionMove and calls ExportMoveAnalysisPosition.
        /// </summary>
        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
        {
            switch (memberToken)
            {
                case 1: Invoke_0001(c, memberToken); return;
                case 2: Invoke_0002(c, memberToken); return;
                case 3: Invoke_0003(c, memberToken); return;
                case 4: Invoke_0004(c, memberToken); return;
                case 5: Invoke_0005(c, memberToken); return;
                case 6: Invoke_0006(c, memberToken); return;
                case 7: Invoke_0007(c, memberToken); return;
                case 8: Invoke_0008(c, memberToken); return;
                case 9: Invoke_0009(c, memberToken); return;
                case 10: Invoke_0010(c, memberToken); return;
                case 11: Invoke_0011(c, memberToken); return;
                case 12: Invoke_0012(c, memberToken); return;
                case 13: Invoke_0013(c, memberToken); return;
                case 14: Invoke_0014(c, memberToken); return;
                case 15: Invoke_0015(c, memberToken); return;
                case 16: Invoke_0016(c, memberToken); return;
                case 17: Invoke_0017(c, memberToken); return;
                case 18: Invoke_0018(c, memberToken); return;
                case 19: Invoke_0019(c, memberToken); return;
                case 20: Invoke_0020(c, memberToken); return;
                case 21: Invoke_0021(c, memberToken); return;
                case 22: Invoke_0022(c, memberToken); return;
                case 23: Invoke_0023(c, memberToken); return;
                case 24: Invoke_0024(c, memberToken); return;
                case 25: Invoke_0025(c, memberToken); return;
                case 26: Invoke_0026(c, memberToken); return;
                case 27: Invoke_0027(c, memberToken); return;
                case 28: Invoke_0028(c, memberToken); return;
                case 29: Invoke_0029(c, memberToken); return;
                case 30: Invoke_0030(c, memberToken); return;
                case 31: Invoke_0031(c, memberToken); return;
                case 32: Invoke_0032(c, memberToken); return;
                case 33: Invoke_0033(c, memberToken); return;
                case 34: Invoke_0034(c, memberToken); return;
                case 35: Invoke_0035(c, memberToken); return;
                case 36: Invoke_0036(c, memberToken); return;
                case 37: Invoke_0037(c, memberToken); return;
                case 38: Invoke_0038(c, memberToken); return;
                case 39: Invoke_0039(c, memberToken); return;
                case 40: Invoke_0040(c, memberToken); return;
                case 41: Invoke_0041(c, memberToken); return;
                case 42: Invoke_0042(c, memberToken); return;
                case 43: Invoke_0043(c, memberToken); return;
                case 44: Invoke_0044(c, memberToken); return;
                case 45: Invoke_0045(c, memberToken); return;
                case 46: Invoke_0046(c, memberToken); return;
                case 47: Invoke_0047(c, memberToken); return;
                case 48: Invoke_0048(c, memberToken); return;
                case 49: Invoke_0049(c, memberToken); return;
                case 50: Invoke_0050(c, memberToken); return;
                case 51: Invoke_0051(c, memberToken); return;
                case 52: Invoke_0052(c, memberToken); return;
                case 53: Invoke_0053(c, memberToken); return;
                case 54: Invoke_0054(c, memberToken); return;
                case 55: Invoke_0055(c, memberToken); return;
                case 56: Invoke_0056(c, memberToken); return;
                case 57: Invoke_0057(c, memberToken); return;
                case 58: Invoke_0058(c, memberToken); return;
                case 59: Invoke_0059(c, memberToken); return;
                case 60: Invoke_0060(c, memberToken); return;
                case 61: Invoke_0061(c, memberToken); return;
                case 62: Invoke_0062(c, memberToken); return;
                case 63: Invoke_0063(c, memberToken); return;
                case 64: Invoke_0064(c, memberToken); return;
                case 65: Invoke_0065(c, memberToken); return;
                case 66: Invoke_0066(c, memberToken); return;
                case 67: Invoke_0067(c, memberToken); return;
                case 68: Invoke_0068(c, memberToken); return;
                case 69: Invoke_0069(c, memberToken); return;
                case 70: Invoke_0070(c, memberToken); return;
                case 71: Invoke_0071(c, memberToken); return;
                case 72: Invoke_0072(c, memberToken); return;
                case 73: Invoke_0073(c, memberToken); return;
                case 74: Invoke_0074(c, memberToken); return;
                case 75: Invoke_0075(c, memberToken); return;
                case 76: Invoke_0076(c, memberToken); return;
                case 77: Invoke_0077(c, memberToken); return;
                case 78: Invoke_0078(c, memberToken); return;
                case 79: Invoke_0079(c, memberToken); return;
                case 80: Invoke_0080(c, memberToken); return;
                case 81: Invoke_0081(c, memberToken); return;
                case 82: Invoke_0082(c, memberToken); return;
                case 83: Invoke_0083(c, memberToken); return;
                case 84: Invoke_0084(c, memberToken); return;
                case 85: Invoke_0085(c, memberToken); return;
                case 86: Invoke_0086(c, memberToken); return;
                case 87: Invoke_0087(c, memberToken); return;
                case 88: Invoke_0088(c, memberToken); return;
                case 89: Invoke_0089(c, memberToken); return;
                // Any other token, including 0 or a negative value, throws here, outside every
                // handler's try, so this class writes no reply header for it. Handling is left to
                // whatever called InvokeMemberCore.
                default: throw new InvalidOperationException("Target member not found.");
            }
        }
        /// <summary>
        /// Reads and writes the body of five struct types field by field: dotADResultCase_t and
        /// four change-management structs. The handlers write or expect the SimpleStruct tag
        /// themselves before calling in. Each body starts with an int version followed by the
        /// fields in a fixed order, and on output every field is preceded by its own format tag.
        /// Serialize and Deserialize for one type must list the same fields in the same order and
        /// formats, or the peer reads one field as another.
        /// </summary>
        private static class SimpleStructSerializer
        {
            /// <summary>
            /// Written first in every body this class serializes and compared with the first int of
            /// every body it reads. A mismatch rejects the whole struct before any field is read.
            /// </summary>
            private static readonly int ApiVersion;
            /// <summary>
            /// Reads a dotADResultCase_t body in this order: version, model name, LoadCaseId,
            /// LoadCase, load case name, LoadCaseType, info. Strings are checked for a String tag
            /// before reading, and ints are read with DeserializeAny. The handlers for tokens 77,
            /// 78, 80 and 81 use it.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotADResultCase_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                // The throw lands in the calling handler's catch, which turns it into an error
                // reply, so the ICDelegate method never runs.
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                // Each string must arrive with a String tag, which DeserializeSpecialExpected
                // expects before DeserializeString reads the text.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aAnalysisModelName);
                c.DeserializeAny<int>(out value.LoadCaseId);
                c.DeserializeAny<int>(out value.LoadCase);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aLoadCaseName);
                c.DeserializeAny<int>(out value.LoadCaseType);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aLoadCaseInfo);
            }
            /// <summary>
            /// Mirrors the read above: the same seven items in the same order, each preceded by an
            /// Unmanaged or String tag. That makes fourteen values on the wire, version included:
            /// seven tags and seven payloads.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotADResultCase_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aAnalysisModelName);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LoadCaseId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LoadCase);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aLoadCaseName);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LoadCaseType);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aLoadCaseInfo);
            }
            /// <summary>
            /// Reads a DotAnalysisChangeManagementOperation body for token 87: version, the
            /// OperationEnum, the model name, then eight ints from ObjectId through AnalysisClass.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out DotAnalysisChangeManagementOperation value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                // The enum is read as its own type here but written with an Unmanaged tag in
                // Serialize, so both ends must agree on its layout.
                c.DeserializeAny<DotAnalysisChangeManagementOperation.OperationEnum>(out value.Operation);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisModelName);
                c.DeserializeAny<int>(out value.ObjectId);
                c.DeserializeAny<int>(out value.ObjectId2);
                c.DeserializeAny<int>(out value.DiffType);
                c.DeserializeAny<int>(out value.PositionIndex);
                c.DeserializeAny<int>(out value.Status);
                c.DeserializeAny<int>(out value.ResetMode);
                c.DeserializeAny<int>(out value.Automation);
                c.DeserializeAny<int>(out value.AnalysisClass);
            }
            /// <summary>
            /// Writes the same eleven items in the same order (version, Operation, model name and
            /// the eight ints), so twenty-two values go out in total, tags included.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in DotAnalysisChangeManagementOperation value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Operation);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.AnalysisModelName);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ObjectId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ObjectId2);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.DiffType);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PositionIndex);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Status);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ResetMode);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Automation);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.AnalysisClass);
            }
            /// <summary>
            /// Reads a DotAnalysisChangeManagementPartBarData body for token 86: version, model
            /// name, PartId, TimeId, Index and IsLastIndex. Then come the physical coordinate
            /// system, profile and material, followed by the analysis coordinate system, profile
            /// and material.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out DotAnalysisChangeManagementPartBarData value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisModelName);
                c.DeserializeAny<int>(out value.PartId);
                c.DeserializeAny<int>(out value.TimeId);
                c.DeserializeAny<int>(out value.Index);
                c.DeserializeAny<int>(out value.IsLastIndex);
                // Coordinate systems are read with DeserializeAny and written with an Unmanaged
                // tag, so they travel as plain values without a version of their own.
                c.DeserializeAny<dotCoordinateSystem_t>(out value.PhysicalCoordSys);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.PhysicalProfile);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.PhysicalMaterial);
                c.DeserializeAny<dotCoordinateSystem_t>(out value.AnalysisCoordSys);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisProfile);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisMaterial);
            }
            /// <summary>
            /// Mirrors the read above: the physical group first and then the analysis group, each
            /// written as coordinate system, profile, material.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in DotAnalysisChangeManagementPartBarData value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.AnalysisModelName);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PartId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.TimeId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Index);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IsLastIndex);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PhysicalCoordSys);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.PhysicalProfile);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.PhysicalMaterial);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.AnalysisCoordSys);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.AnalysisProfile);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.AnalysisMaterial);
            }
            /// <summary>
            /// Reads a DotAnalysisChangeManagementPartDiff body for token 88. After the version and
            /// model name come seven ints, three points, two doubles and four strings. The strings
            /// come as both profiles, then both materials, unlike the PartBarData body, which
            /// groups by physical then analysis.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out DotAnalysisChangeManagementPartDiff value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisModelName);
                c.DeserializeAny<int>(out value.PartId);
                c.DeserializeAny<int>(out value.TimeId);
                c.DeserializeAny<int>(out value.ComparisonTimeId);
                c.DeserializeAny<int>(out value.Index);
                c.DeserializeAny<int>(out value.IsLastIndex);
                c.DeserializeAny<int>(out value.Type);
                c.DeserializeAny<int>(out value.PosIndex);
                // Three dotPoint_t values follow in the order delta, physical, analysis, then the
                // two rotations as doubles.
                c.DeserializeAny<dotPoint_t>(out value.PositionDelta);
                c.DeserializeAny<dotPoint_t>(out value.PhysicalPosition);
                c.DeserializeAny<dotPoint_t>(out value.AnalysisPosition);
                c.DeserializeAny<double>(out value.PhysicalRotation);
                c.DeserializeAny<double>(out value.AnalysisRotation);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.PhysicalProfile);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisProfile);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.PhysicalMaterial);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisMaterial);
            }
            /// <summary>
            /// Writes the seventeen fields after the version in the order they are read. Moving one
            /// line here without moving the matching read shifts every later field on the peer.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in DotAnalysisChangeManagementPartDiff value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.AnalysisModelName);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PartId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.TimeId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ComparisonTimeId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Index);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IsLastIndex);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Type);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PosIndex);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PositionDelta);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PhysicalPosition);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.AnalysisPosition);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PhysicalRotation);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.AnalysisRotation);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.PhysicalProfile);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.AnalysisProfile);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.PhysicalMaterial);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.AnalysisMaterial);
            }
            /// <summary>
            /// Reads a DotAnalysisChangeManagementTime body for token 85: version, OperationEnum,
            /// model name, TimeId, TimeSeconds and ComparisonTimeId.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out DotAnalysisChangeManagementTime value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersion}, Expected: {ApiVersion}.");
                }
                c.DeserializeAny<DotAnalysisChangeManagementTime.OperationEnum>(out value.Operation);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisModelName);
                c.DeserializeAny<int>(out value.TimeId);
                c.DeserializeAny<int>(out value.TimeSeconds);
                c.DeserializeAny<int>(out value.ComparisonTimeId);
            }
            /// <summary>
            /// Writes six items, each with its tag, twelve values in all, in the read order above.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in DotAnalysisChangeManagementTime value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Operation);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.AnalysisModelName);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.TimeId);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.TimeSeconds);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ComparisonTimeId);
            }
        }
    }
}
