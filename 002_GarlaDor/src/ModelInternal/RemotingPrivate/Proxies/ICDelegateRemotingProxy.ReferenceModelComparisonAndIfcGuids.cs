/*
 * Forwards ICDelegate calls to a remote object, one request/response exchange per call, over a
 * command opened with NewCommand(CommandType.Invoke). The calls cover reference-model layers,
 * coloring, change detection, selections, comparison settings and GUID conversion. Each method
 * writes an invoke header naming ObjectId with its own member token and signature. It then writes
 * each argument behind a format marker, flushes, and reads the reply in a fixed order: response
 * header, int result, then new values for by-ref arguments. The per-member token fields are shared
 * state: each request sends the current value and the response header overwrites it. Write and
 * read order must match the remote side exactly, because one dropped or reordered item shifts
 * every later value.
 */
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        #region Methods
        /// <summary>
        /// Sends the string, then the ref struct. After the int result it reads a dotClientId_t
        /// from the reply into _1, so the caller's variable holds the remote side's value on
        /// return, not the one passed in.
        /// </summary>
        int ICDelegate.GetExternalReferenceModelLayers(string _0, ref dotClientId_t _1)
        {
            // The using block disposes the command when the method returns and also when any write
            // or read below throws partway through the exchange.
            using (var connection = NewCommand(CommandType.Invoke))
            {
                // The header carries ObjectId plus this method's 0272 token and signature. Pairing
                // a method with another number's token and signature fields would send a different
                // member identity than the one this method implements.
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0272, _signature0272);
                // Every argument goes behind a control marker. In this file PrimitiveTypedRef
                // precedes strings, PrimitiveTypedValue precedes unmanaged values (int, double,
                // dotClientId_t), and DynamicTypedRef precedes lists.
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _1);
                // Flush sends the buffered request before the reply is read, so nothing is
                // deserialized until the whole argument list has been written.
                connection.Flush();
                // The response header writes into _memberToken0272 through out, so the next call
                // of this method sends whatever token the previous reply carried.
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0272);
                // The int result comes first in the reply, ahead of any by-ref value, which is why
                // it is read before _1.
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _1);
                return retVal;
            }
        }

        /// <summary>
        /// Same exchange as GetExternalReferenceModelLayers but bound to the 0273 token and
        /// signature. The string is input only, while _1 is sent and then replaced from the reply.
        /// </summary>
        int ICDelegate.SetExternalReferenceModelLayerVisibilities(string _0, ref dotClientId_t _1)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0273, _signature0273);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _1);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0273);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _1);
                return retVal;
            }
        }

        /// <summary>
        /// Writes the string, four doubles in parameter order _1 to _4, then the ref struct _5,
        /// with a PrimitiveTypedValue marker before each value. Only _5 is read back, so the four
        /// doubles are input only.
        /// </summary>
        int ICDelegate.SetExternalReferenceModelObjectColoring(string _0, double _1, double _2, double _3, double _4, ref dotClientId_t _5)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0274, _signature0274);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                // SerializeUnmanaged takes its argument by ref, but _1 to _4 are value parameters
                // here, so nothing the writer does to them reaches the caller.
                connection.SerializeUnmanaged(ref _1);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _2);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _3);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _4);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _5);
                connection.Flush();
                // Reads the header into the 0274 token before the result. Swapping these two reads
                // would misinterpret the reply stream.
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0274);
                connection.DeserializeAny(out int retVal);
                // _5 is the last item written and the only one read back after the result.
                connection.DeserializeAny(out _5);
                return retVal;
            }
        }

        /// <summary>
        /// Same shape as the other string-plus-ref-struct calls, using the 0275 token and
        /// signature. _1 is overwritten from the reply.
        /// </summary>
        int ICDelegate.ResetExternalReferenceModelColoring(string _0, ref dotClientId_t _1)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0275, _signature0275);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _1);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0275);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _1);
                return retVal;
            }
        }

        /// <summary>
        /// Sends eight inputs in order: two strings, four ints, then two more strings, each with
        /// its own marker. Nothing is passed by ref, so the reply carries only the header and the
        /// int result.
        /// </summary>
        int ICDelegate.StartExternalReferenceModelChangeDetection(string _0, string _1, int _2, int _3, int _4, int _5, string _6, string _7)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0276, _signature0276);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_1);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                // The four ints are written by ref into the writer, but they are local copies of
                // value parameters, so the caller is unaffected.
                connection.SerializeUnmanaged(ref _2);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _3);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _4);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _5);
                // The trailing strings _6 and _7 go after the ints. The remote side reads by
                // position, so their place in the sequence matters as well as their marker.
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_6);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_7);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0276);
                connection.DeserializeAny(out int retVal);
                return retVal;
            }
        }

        /// <summary>
        /// With no arguments the request is only the header. The reply is read as header then int
        /// result.
        /// </summary>
        int ICDelegate.StopExternalReferenceModelChangeDetection()
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0277, _signature0277);
                // Flush still runs even though only the header was written, so the header-only
                // request goes out before the read.
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0277);
                connection.DeserializeAny(out int retVal);
                return retVal;
            }
        }

        /// <summary>
        /// The single ref struct is the only argument written and the only value read after the
        /// result.
        /// </summary>
        int ICDelegate.GetExternalReferenceModelSelections(ref dotClientId_t _0)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0278, _signature0278);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0278);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _0);
                return retVal;
            }
        }

        /// <summary>
        /// The string goes behind a PrimitiveTypedRef marker and the list behind DynamicTypedRef
        /// through SerializeObject. After the result, DeserializeAny assigns _1 from the reply, so
        /// the variable passed by ref holds the deserialized list on return.
        /// </summary>
        int ICDelegate.GetOverlayModelSelectedEntityGuids(string _0, ref List<string> _1)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0279, _signature0279);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                // DynamicTypedRef, rather than the primitive markers, is the marker this file uses
                // before every list argument.
                connection.SerializeControlData(FormatSpecifier.DynamicTypedRef);
                connection.SerializeObject(ref _1);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0279);
                connection.DeserializeAny(out int retVal);
                // _1 is read after the int result, mirroring the order in which the reply lays out
                // the result and the by-ref values.
                connection.DeserializeAny(out _1);
                return retVal;
            }
        }

        /// <summary>
        /// An int followed by a ref struct. _0 is input only, and _1 is replaced from the reply
        /// after the result.
        /// </summary>
        int ICDelegate.SelectObjectsFromModel(int _0, ref dotClientId_t _1)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0280, _signature0280);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _0);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _1);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0280);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _1);
                return retVal;
            }
        }

        /// <summary>
        /// A header-only request bound to the 0281 token. The reply yields just the int result.
        /// </summary>
        int ICDelegate.LaunchExternalReferenceModelComparisonTolerancesDialog()
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0281, _signature0281);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0281);
                connection.DeserializeAny(out int retVal);
                return retVal;
            }
        }

        /// <summary>
        /// A header-only request bound to the 0282 token, with the same header-then-result read
        /// sequence as the other argument-less calls.
        /// </summary>
        int ICDelegate.LaunchExternalReferenceModelComparisonSetsDialog()
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0282, _signature0282);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0282);
                connection.DeserializeAny(out int retVal);
                return retVal;
            }
        }

        /// <summary>
        /// Sends the ref struct and reads it back after the result, using the 0283 token and
        /// signature.
        /// </summary>
        int ICDelegate.GetExternalReferenceModelComparisonTolerances(ref dotClientId_t _0)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0283, _signature0283);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0283);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _0);
                return retVal;
            }
        }

        /// <summary>
        /// Same single ref-struct exchange as the previous method but bound to 0284. Confusing the
        /// two token fields would send the other member's identity.
        /// </summary>
        int ICDelegate.GetExternalReferenceModelComparisonSets(ref dotClientId_t _0)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0284, _signature0284);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0284);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _0);
                return retVal;
            }
        }

        /// <summary>
        /// A header-only request bound to 0285. The int result is the only data returned.
        /// </summary>
        int ICDelegate.ChangeDetectionInitInProgress()
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0285, _signature0285);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0285);
                connection.DeserializeAny(out int retVal);
                return retVal;
            }
        }

        /// <summary>
        /// A header-only request bound to 0286. Like the other argument-less calls, it refreshes
        /// its token from the response header before reading the result.
        /// </summary>
        int ICDelegate.CancelChangeDetectionInit()
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0286, _signature0286);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0286);
                connection.DeserializeAny(out int retVal);
                return retVal;
            }
        }

        /// <summary>
        /// The string is input only and _1 is overwritten from the reply, using the 0287 token and
        /// signature.
        /// </summary>
        int ICDelegate.GetExternalReferenceModelPath(string _0, ref dotClientId_t _1)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0287, _signature0287);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _1);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0287);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _1);
                return retVal;
            }
        }

        /// <summary>
        /// The single ref struct is sent and then replaced from the reply after the result, using
        /// the 0288 pair.
        /// </summary>
        int ICDelegate.GetHiddenExternalObjects(ref dotClientId_t _0)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0288, _signature0288);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0288);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _0);
                return retVal;
            }
        }

        /// <summary>
        /// Same layout as GetOverlayModelSelectedEntityGuids (string, then a list behind
        /// DynamicTypedRef) but bound to 0289. _1 is reassigned from the reply.
        /// </summary>
        int ICDelegate.GetOverlayModelHiddenEntityGuids(string _0, ref List<string> _1)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0289, _signature0289);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.SerializeControlData(FormatSpecifier.DynamicTypedRef);
                connection.SerializeObject(ref _1);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0289);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _1);
                return retVal;
            }
        }

        /// <summary>
        /// Sends a single string and reads back only the int result, since no argument is by ref.
        /// </summary>
        int ICDelegate.GetExternalReferenceModelEntitiesCount(string _0)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0290, _signature0290);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0290);
                connection.DeserializeAny(out int retVal);
                return retVal;
            }
        }

        /// <summary>
        /// The string is input only and the ref struct _1 receives the reply value after the
        /// result, using the 0291 pair.
        /// </summary>
        int ICDelegate.ConvertTsGuidToIfcGuid(string _0, ref dotClientId_t _1)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0291, _signature0291);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _1);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0291);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _1);
                return retVal;
            }
        }

        /// <summary>
        /// Same shape as ConvertTsGuidToIfcGuid but bound to 0292. Mixing up the two token fields
        /// would invoke the opposite conversion member.
        /// </summary>
        int ICDelegate.ConvertIfcGuidToTsGuid(string _0, ref dotClientId_t _1)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0292, _signature0292);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _1);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0292);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _1);
                return retVal;
            }
        }

        /// <summary>
        /// Sends the string, the list _1 and the ref list _2, all three written. Only _2 is read
        /// back, so _1 is input only.
        /// </summary>
        int ICDelegate.GetOverlayModelEntityIdsFromIfcGuids(string _0, List<string> _1, ref List<int> _2)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0293, _signature0293);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.SerializeControlData(FormatSpecifier.DynamicTypedRef);
                // SerializeObject takes _1 by ref, but _1 is a value parameter here, so any
                // reassignment stays local and does not reach the caller.
                connection.SerializeObject(ref _1);
                connection.SerializeControlData(FormatSpecifier.DynamicTypedRef);
                connection.SerializeObject(ref _2);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0293);
                connection.DeserializeAny(out int retVal);
                // Only _2 follows the result in the reply; nothing is read for _1.
                connection.DeserializeAny(out _2);
                return retVal;
            }
        }

        /// <summary>
        /// The mirror of the previous method, with List&lt;int&gt; going out and List&lt;string&gt;
        /// coming back in _2, bound to 0294. _1 is written but not read back.
        /// </summary>
        int ICDelegate.GetOverlayModelEntitiesIfcGuidsFromIds(string _0, List<int> _1, ref List<string> _2)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0294, _signature0294);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.SerializeControlData(FormatSpecifier.DynamicTypedRef);
                connection.SerializeObject(ref _1);
                connection.SerializeControlData(FormatSpecifier.DynamicTypedRef);
                connection.SerializeObject(ref _2);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0294);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _2);
                return retVal;
            }
        }

        /// <summary>
        /// An int followed by a ref struct, bound to 0295. _0 is input only and _1 is replaced from
        /// the reply.
        /// </summary>
        int ICDelegate.GetReferenceModelObjectAttributes(int _0, ref dotClientId_t _1)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0295, _signature0295);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _0);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _1);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0295);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _1);
                return retVal;
            }
        }

        /// <summary>
        /// The three strings are all written behind PrimitiveTypedRef markers. _1 and _2 are by ref
        /// and are read back after the result, in that order.
        /// </summary>
        int ICDelegate.GetOverlayModelTCIdAndVersionId(string _0, ref string _1, ref string _2)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0296, _signature0296);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_0);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_1);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedRef);
                connection.SerializeString(_2);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0296);
                connection.DeserializeAny(out int retVal);
                // Unlike the other methods, the returned strings are not read with DeserializeAny.
                // DeserializeSpecialExpected is given the PrimitiveTypedRef marker expected before
                // each string, then DeserializeString reads the value.
                connection.DeserializeSpecialExpected(FormatSpecifier.PrimitiveTypedRef);
                connection.DeserializeString(out _1);
                // The same marker-then-string pair is repeated for _2. Reading _2 before _1 would
                // swap the two returned values.
                connection.DeserializeSpecialExpected(FormatSpecifier.PrimitiveTypedRef);
                connection.DeserializeString(out _2);
                return retVal;
            }
        }

        /// <summary>
        /// The single ref struct is sent and then overwritten from the reply after the result,
        /// using the 0297 token and signature.
        /// </summary>
        int ICDelegate.GetAllowedReferenceModelFileExtensions(ref dotClientId_t _0)
        {
            using (var connection = NewCommand(CommandType.Invoke))
            {
                InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0297, _signature0297);
                connection.SerializeControlData(FormatSpecifier.PrimitiveTypedValue);
                connection.SerializeUnmanaged(ref _0);
                connection.Flush();
                InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0297);
                connection.DeserializeAny(out int retVal);
                connection.DeserializeAny(out _0);
                return retVal;
            }
        }
        #endregion
    }
}
