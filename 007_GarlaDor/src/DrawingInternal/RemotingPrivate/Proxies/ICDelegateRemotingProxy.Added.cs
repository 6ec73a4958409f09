/*
 * Client-side stubs for the same two delegate calls. Each opens a connection for a member
 * invocation and writes a header naming the remote object, the member token and the signature
 * text. It then sends the record marked as by-reference, flushes, and reads the response. The
 * reading order is header, result, record, which matches what the host writes. The record read
 * back replaces the caller's argument, so ref behaviour carries across the channel.
 */
namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
    using Brimeto.Remoting;
    using Brimeto.Remoting.Channels;
    using Brimeto.Remoting.Channels.Messages;

    // The two handlers that the interface gained after the rest was generated (host tokens 154
    // and 155): the record goes out and comes back as one marked value of its type, after the result.
    internal partial class ICDelegateRemotingProxy
    {
        /// <summary>
        /// Each signature is the method name with its parameter type, then the return type, then
        /// the declaring interface, separated by semicolons, and it is sent with every request.
        /// </summary>
        private static string _signatureExtendedColors = "ExportExtendedColorsHandler(ref GarlaDor.DrawingInternal.dotGrExtendedColorsHandler_t);System.Int32;GarlaDor.DrawingInternal.ICDelegate";
        private static string _signatureCoreInternalCalls = "ExportCoreInternalCallsHandler(ref GarlaDor.DrawingInternal.dotGrCoreInternalCalls_t);GarlaDor.DrawingInternal.ReturnValuesEnum;GarlaDor.DrawingInternal.ICDelegate";
        /// <summary>
        /// The tokens start at 0 and are overwritten from each response header, so a later call
        /// sends the token that the previous response returned.
        /// </summary>
        private int _memberTokenExtendedColors;
        private int _memberTokenCoreInternalCalls;

        int ICDelegate.ExportExtendedColorsHandler(ref dotGrExtendedColorsHandler_t arg0)
        {
            using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberTokenExtendedColors, _signatureExtendedColors);
                connection.SerializeControlData(FormatSpecifier.SpecialByRef);
                connection.SerializeUnmanaged(arg0);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberTokenExtendedColors);
                int ret;
                connection.DeserializeAny(out ret);
                connection.DeserializeAny(out arg0);
                return ret;
            }
        }

        ReturnValuesEnum ICDelegate.ExportCoreInternalCallsHandler(ref dotGrCoreInternalCalls_t arg0)
        {
            using (IRemoteConnection connection = NewCommand(CommandType.InvokeMemberRequest))
            {
                InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, _memberTokenCoreInternalCalls, _signatureCoreInternalCalls);
                connection.SerializeControlData(FormatSpecifier.SpecialByRef);
                connection.SerializeUnmanaged(arg0);
                connection.Flush();

                InvokeMemberResponse.DeserializeHeader(connection, out _memberTokenCoreInternalCalls);
                ReturnValuesEnum ret;
                connection.DeserializeAny(out ret);
                connection.DeserializeAny(out arg0);
                return ret;
            }
        }
    }
}
