/*
 * Serves incoming remote calls for a hosted object that implements ICDelegate. InvokeMemberCore
 * turns each request's member token into one private Invoke method, which reads the arguments from
 * the connection, calls the matching method on RealObject and writes a reply. Every reply begins
 * with InvokeMemberResponse.SerializeHeader, carrying either the caught exception or null. A
 * successful reply then carries the int return value, followed by each ref argument as it stood
 * after the call, in parameter order. Structs that hold strings travel behind a GraphPush marker
 * through the nested SimpleStructSerializer, which puts a version number at the head of each
 * struct and rejects a mismatch. The stream carries no field names, so reader, writer and remote
 * caller must all keep one field order.
 */
namespace GarlaDor.PluginsInternal.RemotingPrivate.Hosts
{
    using System;
    using Brimeto.Remoting;
    using Brimeto.Remoting.Channels.Messages;
    using GarlaDor.Internal;

    /// <summary>
    /// Keeps no fields of its own; every Invoke method reaches the target through the base's
    /// RealObject, cast to ICDelegate at the moment of the call.
    /// </summary>
    internal class ICDelegateRemotingHost : Brimeto.Remoting.Proxies.RemotingHost
    {
        /// <summary>
        /// Each entry joins three parts with semicolons: method name with parameter types, return
        /// type, and declaring interface. The order matches the case numbers in InvokeMemberCore:
        /// entry 1 is case 1, ExportGetPluginBaseDirectory, and entry 17 is case 17,
        /// ExportAddPlugin. A change to this list should therefore be made to the switch and to the
        /// Invoke methods at the same position. Entries for ref parameters tell the two reply
        /// shapes apart: only those arguments are written back after the result.
        /// </summary>
        protected override string[] Signatures { get; } = new string[] {
            "ExportGetPluginBaseDirectory(ref GarlaDor.Internal.dotPluginBaseDirectory_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportGetPluginName(ref GarlaDor.Internal.dotPluginName_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportGetPluginId();System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportSetPluginResult(System.Int32);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportExecutePluginResult(System.Int32);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportGetConnectionCode(ref GarlaDor.Internal.dotConnectionCode_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportSetConnectionCode(ref GarlaDor.Internal.dotConnectionCode_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportGetPluginIntAttributes(ref GarlaDor.Internal.dotPluginAttributesInt_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportGetPluginDoubleAttributes(ref GarlaDor.Internal.dotPluginAttributesDouble_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportGetPluginStringAttributes(ref GarlaDor.Internal.dotPluginAttributesString_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "DrawingExportAddPlugin(ref GarlaDor.Internal.dotPluginDefinition_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "DrawingExportGetPluginInput(ref GarlaDor.Internal.dotPluginInput_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "DrawingExportSetPluginInput(ref GarlaDor.Internal.dotPluginInput_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "DrawingExportCurrentDefineInputClientId(ref GarlaDor.Internal.dotPluginClient_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "DrawingExportDefineInputCompleted(ref GarlaDor.Internal.dotPluginClient_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "DrawingExportPluginRunCompleted(ref GarlaDor.Internal.dotPluginClient_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportAddPlugin(ref GarlaDor.Internal.dotPluginDefinition_t,ref GarlaDor.Internal.dotConnectionType_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportGetInput(ref GarlaDor.Internal.dotPluginInput_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportSetInput(ref GarlaDor.Internal.dotPluginInput_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate",
            "ExportSignalInputEnded();System.Int32;GarlaDor.PluginsInternal.ICDelegate",
        };

        /// <summary>
        /// Hands setup straight to the base constructor; all per-call state lives in the Invoke
        /// methods' locals.
        /// </summary>
        public ICDelegateRemotingHost(Brimeto.Remoting.Proxies.RemotingHostSetup setup) : base(setup)
        {
        }

        /// <summary>
        /// Token 1, ExportGetPluginBaseDirectory. The directory struct is read, passed by ref so
        /// the target can fill or change it, and written back after the result. A successful reply
        /// is therefore: header, Unmanaged marker, int result, GraphPush marker, then the struct
        /// (version plus one string).
        /// </summary>
        private void Invoke_0001(IRemoteConnection c, int memberToken)
        {
            // Declared outside the try so it can be written after the catch; definite assignment
            // holds because the catch block always returns.
            int ret;
            GarlaDor.Internal.dotPluginBaseDirectory_t dot;

            // Reading the arguments, the version check, the cast and the call itself all sit
            // inside this try. A failure in any of them becomes an error reply on the connection
            // instead of leaving this method.
            try
            {
                // Consumes the GraphPush marker that the sender places before a struct handled by
                // SimpleStructSerializer. The reply mirrors it by writing GraphPush before
                // Serialize below.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out dot);
                // The cast runs on every call. If RealObject does not implement ICDelegate, the
                // InvalidCastException is raised here, inside the try, and is returned like any
                // other failure.
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportGetPluginBaseDirectory(ref dot);
            }
            catch (Exception exception)
            {
                // An error reply is the header with the exception and nothing after it, so no
                // result or ref argument is sent back. The flush must happen here because this
                // path returns before the flush at the end.
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            // A null exception marks success. The caller then reads the result and ref arguments
            // in exactly the order written below.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            // Each value is preceded by a control marker naming its format. The int result is
            // always the first value after the header.
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in dot);

            // Ends the success reply; together with the flush in the catch, every path that writes
            // a header also flushes.
            c.Flush();
        }

        /// <summary>
        /// Token 2, ExportGetPluginName. It has the same request and reply shape as token 1, with a
        /// dotPluginName_t whose payload is the version followed by one string, Name.
        /// </summary>
        private void Invoke_0002(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginName_t dot;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out dot);
                // Whatever the target writes into the struct's Name is what the caller receives,
                // since the same local is serialized after the call.
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportGetPluginName(ref dot);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in dot);

            c.Flush();
        }

        /// <summary>
        /// Token 3, ExportGetPluginId. Nothing is read from the connection before the call, and the
        /// success reply holds only the header, an Unmanaged marker and the int result.
        /// </summary>
        private void Invoke_0003(IRemoteConnection c, int memberToken)
        {
            int ret;

            try
            {
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportGetPluginId();
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);

            c.Flush();
        }

        /// <summary>
        /// Token 4, ExportSetPluginResult. The int argument is passed by value: it is read with
        /// DeserializeAny, with no GraphPush marker and no version, and it is not echoed back
        /// because only ref arguments follow the result.
        /// </summary>
        private void Invoke_0004(IRemoteConnection c, int memberToken)
        {
            int ret;
            int value;

            try
            {
                // DeserializeAny is used here because a bare int carries no version header.
                // Routing it through SimpleStructSerializer would expect bytes the sender never
                // writes.
                c.DeserializeAny(out value);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportSetPluginResult(value);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);

            c.Flush();
        }

        /// <summary>
        /// Token 5, ExportExecutePluginResult. It has the same wire shape as token 4: one int read
        /// by DeserializeAny, and a reply of header plus int result only.
        /// </summary>
        private void Invoke_0005(IRemoteConnection c, int memberToken)
        {
            int ret;
            int value;

            try
            {
                c.DeserializeAny(out value);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportExecutePluginResult(value);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);

            c.Flush();
        }

        /// <summary>
        /// Token 6, ExportGetConnectionCode. The dotConnectionCode_t goes in and comes back after
        /// the result, so values the target stores in ID or Code reach the caller. The struct
        /// payload is version, ID, then Code behind a Reference marker.
        /// </summary>
        private void Invoke_0006(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotConnectionCode_t dot;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out dot);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportGetConnectionCode(ref dot);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in dot);

            c.Flush();
        }

        /// <summary>
        /// Token 7, ExportSetConnectionCode. The parameter is ref, so the struct is echoed back
        /// after the result exactly as for token 6. The caller must read it back even for a call
        /// that only sets data.
        /// </summary>
        private void Invoke_0007(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotConnectionCode_t dot;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out dot);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportSetConnectionCode(ref dot);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in dot);

            c.Flush();
        }

        /// <summary>
        /// Token 8, ExportGetPluginIntAttributes. The struct's counters, Values array and ten names
        /// are read, passed by ref, and written back in full after the int result.
        /// </summary>
        private void Invoke_0008(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginAttributesInt_t dot;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out dot);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportGetPluginIntAttributes(ref dot);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in dot);

            c.Flush();
        }

        /// <summary>
        /// Token 9, ExportGetPluginDoubleAttributes. The reply shape is the same as token 8;
        /// SimpleStructSerializer chooses the double overload from the declared type of dot.
        /// </summary>
        private void Invoke_0009(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginAttributesDouble_t dot;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out dot);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportGetPluginDoubleAttributes(ref dot);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in dot);

            c.Flush();
        }

        /// <summary>
        /// Token 10, ExportGetPluginStringAttributes. The payload is the three counters plus twenty
        /// strings, each behind its own Reference marker, in both directions.
        /// </summary>
        private void Invoke_0010(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginAttributesString_t dot;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out dot);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportGetPluginStringAttributes(ref dot);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in dot);

            c.Flush();
        }

        /// <summary>
        /// Token 11, DrawingExportAddPlugin. The plugin definition is read and returned after the
        /// call. Its payload is three strings followed by six scalar fields.
        /// </summary>
        private void Invoke_0011(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginDefinition_t dot;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out dot);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).DrawingExportAddPlugin(ref dot);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in dot);

            c.Flush();
        }

        /// <summary>
        /// Token 12, DrawingExportGetPluginInput. The input struct has no strings, but it still
        /// travels through SimpleStructSerializer behind GraphPush, so it carries a version check.
        /// </summary>
        private void Invoke_0012(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginInput_t value;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out value);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).DrawingExportGetPluginInput(ref value);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in value);

            c.Flush();
        }

        /// <summary>
        /// Token 13, DrawingExportSetPluginInput. It has the same layout as token 12 and echoes the
        /// struct back after the result because the parameter is ref.
        /// </summary>
        private void Invoke_0013(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginInput_t value;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out value);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).DrawingExportSetPluginInput(ref value);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in value);

            c.Flush();
        }

        /// <summary>
        /// Token 14, DrawingExportCurrentDefineInputClientId. Unlike the string-bearing structs,
        /// dotPluginClient_t is read with DeserializeAny, with no GraphPush marker and no version,
        /// and returned as a plain Unmanaged value after the result.
        /// </summary>
        private void Invoke_0014(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginClient_t value;

            try
            {
                // There is no version check on this struct. A layout change has to be made on both
                // ends together, because nothing here detects a mismatch.
                c.DeserializeAny(out value);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).DrawingExportCurrentDefineInputClientId(ref value);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value);

            c.Flush();
        }

        /// <summary>
        /// Token 15, DrawingExportDefineInputCompleted. It has the same shape as token 14: client
        /// struct read directly, then header, int result and the client struct under Unmanaged
        /// markers.
        /// </summary>
        private void Invoke_0015(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginClient_t value;

            try
            {
                c.DeserializeAny(out value);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).DrawingExportDefineInputCompleted(ref value);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value);

            c.Flush();
        }

        /// <summary>
        /// Token 16, DrawingExportPluginRunCompleted. It has the same shape as tokens 14 and 15.
        /// </summary>
        private void Invoke_0016(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginClient_t value;

            try
            {
                c.DeserializeAny(out value);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).DrawingExportPluginRunCompleted(ref value);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value);

            c.Flush();
        }

        /// <summary>
        /// Token 17, ExportAddPlugin, is the only member with two ref arguments. The definition is
        /// read first, behind GraphPush with a version, then the connection type with
        /// DeserializeAny. The reply is: header, Unmanaged plus result, GraphPush plus definition,
        /// Unmanaged plus connection type.
        /// </summary>
        private void Invoke_0017(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginDefinition_t dot;
            GarlaDor.Internal.dotConnectionType_t value;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out dot);
                // Must come after the definition is fully read. The sender writes the arguments in
                // parameter order, and swapping these reads would decode the definition's bytes as
                // the connection type.
                c.DeserializeAny(out value);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportAddPlugin(ref dot, ref value);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in dot);
            // Written last, matching its position as the second parameter. The caller reads both
            // ref values back in that order.
            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in value);

            c.Flush();
        }

        /// <summary>
        /// Token 18, ExportGetInput. It has the same wire shape as token 12, but calls the
        /// non-drawing member.
        /// </summary>
        private void Invoke_0018(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginInput_t value;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out value);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportGetInput(ref value);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in value);

            c.Flush();
        }

        /// <summary>
        /// Token 19, ExportSetInput. It has the same wire shape as token 13, with the input struct
        /// returned after the result.
        /// </summary>
        private void Invoke_0019(IRemoteConnection c, int memberToken)
        {
            int ret;
            GarlaDor.Internal.dotPluginInput_t value;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.GraphPush);
                SimpleStructSerializer.Deserialize(c, out value);
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportSetInput(ref value);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);
            c.SerializeControlData(FormatSpecifier.GraphPush);
            SimpleStructSerializer.Serialize(c, in value);

            c.Flush();
        }

        /// <summary>
        /// Token 20, ExportSignalInputEnded. Like token 3, it takes no arguments, and a success
        /// reply holds only the header and the int result.
        /// </summary>
        private void Invoke_0020(IRemoteConnection c, int memberToken)
        {
            int ret;

            try
            {
                ret = ((global::GarlaDor.PluginsInternal.ICDelegate)this.RealObject).ExportSignalInputEnded();
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(in ret);

            c.Flush();
        }

        /// <summary>
        /// Dispatches one request by token. Valid tokens are 1 to 20, each handled by the Invoke
        /// method with the same number, which reads the rest of the request and writes the whole
        /// reply.
        /// </summary>
        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
        {
            switch (memberToken)
            {
                case 1: this.Invoke_0001(c, memberToken); break;
                case 2: this.Invoke_0002(c, memberToken); break;
                case 3: this.Invoke_0003(c, memberToken); break;
                case 4: this.Invoke_0004(c, memberToken); break;
                case 5: this.Invoke_0005(c, memberToken); break;
                case 6: this.Invoke_0006(c, memberToken); break;
                case 7: this.Invoke_0007(c, memberToken); break;
                case 8: this.Invoke_0008(c, memberToken); break;
                case 9: this.Invoke_0009(c, memberToken); break;
                case 10: this.Invoke_0010(c, memberToken); break;
                case 11: this.Invoke_0011(c, memberToken); break;
                case 12: this.Invoke_0012(c, memberToken); break;
                case 13: this.Invoke_0013(c, memberToken); break;
                case 14: this.Invoke_0014(c, memberToken); break;
                case 15: this.Invoke_0015(c, memberToken); break;
                case 16: this.Invoke_0016(c, memberToken); break;
                case 17: this.Invoke_0017(c, memberToken); break;
                case 18: this.Invoke_0018(c, memberToken); break;
                case 19: this.Invoke_0019(c, memberToken); break;
                case 20: this.Invoke_0020(c, memberToken); break;
                // An unknown token, for example 0 or 21, throws out of this method. No reply
                // header is written here, unlike failures inside an Invoke method, which are
                // turned into error replies.
                default: throw new InvalidOperationException("Target member not found.");
            }
        }

        /// <summary>
        /// Holds one Deserialize and Serialize pair per struct type; C# overload resolution picks
        /// the pair from the type of the out or in argument. Every payload starts with the version.
        /// Strings are preceded by a Reference marker and scalars by an Unmanaged marker. Array
        /// fields are written under UnmanagedArray and read back with DeserializeAny.
        /// </summary>
        static class SimpleStructSerializer
        {
            /// <summary>
            /// Written at the head of every struct payload and compared on every read. Both ends
            /// must use the same number, or each struct-bearing call fails before any field is
            /// read.
            /// </summary>
            private static readonly int ApiVersion;

            public static void Deserialize(IRemoteConnection c, out GarlaDor.Internal.dotConnectionCode_t value)
            {
                // The version is the first thing read. A mismatch throws
                // InvalidOperationException, which the calling Invoke method sends back as an
                // error reply.
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                // ID comes before Code, the same order Serialize writes. Reordering either side
                // alone would shift every later field.
                c.DeserializeAny(out value.ID);
                // Every string read is preceded by a check for the Reference marker that Serialize
                // writes before each SerializeString.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.Code);
            }

            /// <summary>
            /// Writes four marker and value pairs: Unmanaged plus version, Unmanaged plus ID, and
            /// Reference plus Code. This is the exact sequence the Deserialize overload above
            /// consumes.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in GarlaDor.Internal.dotConnectionCode_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ID);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.Code);
            }

            /// <summary>
            /// Reads the version, the three scalar fields MoreObjectsLeft, nObjectToStart and
            /// NumItems, the Values array, then ten names aName0 to aName9, each behind its own
            /// Reference marker.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out GarlaDor.Internal.dotPluginAttributesDouble_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                c.DeserializeAny(out value.MoreObjectsLeft);
                c.DeserializeAny(out value.nObjectToStart);
                c.DeserializeAny(out value.NumItems);
                // Serialize writes Values under an UnmanagedArray marker, and DeserializeAny is
                // used to take it back. No separate marker check appears before it.
                c.DeserializeAny(out value.Values);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName0);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName1);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName2);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName3);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName4);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName5);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName6);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName7);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName8);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName9);
            }

            /// <summary>
            /// Writes the fields in the same order the matching Deserialize reads them: version,
            /// three scalars, Values as an array, then the ten names.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in GarlaDor.Internal.dotPluginAttributesDouble_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.MoreObjectsLeft);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.nObjectToStart);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.NumItems);
                // The array field is passed without in, unlike the scalar fields, and is marked
                // UnmanagedArray so the reader knows an array follows.
                c.SerializeControlData(FormatSpecifier.UnmanagedArray);
                c.SerializeUnmanaged(value.Values);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName0);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName1);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName2);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName3);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName4);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName5);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName6);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName7);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName8);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName9);
            }

            /// <summary>
            /// It uses the same field order and markers as the double overload: three scalars, the
            /// Values array, then ten names. Only the struct type differs.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out GarlaDor.Internal.dotPluginAttributesInt_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                c.DeserializeAny(out value.MoreObjectsLeft);
                c.DeserializeAny(out value.nObjectToStart);
                c.DeserializeAny(out value.NumItems);
                c.DeserializeAny(out value.Values);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName0);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName1);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName2);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName3);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName4);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName5);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName6);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName7);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName8);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName9);
            }

            /// <summary>
            /// It mirrors the int attribute Deserialize field for field, writing Values under
            /// UnmanagedArray.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in GarlaDor.Internal.dotPluginAttributesInt_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.MoreObjectsLeft);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.nObjectToStart);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.NumItems);
                c.SerializeControlData(FormatSpecifier.UnmanagedArray);
                c.SerializeUnmanaged(value.Values);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName0);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName1);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName2);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName3);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName4);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName5);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName6);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName7);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName8);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName9);
            }

            /// <summary>
            /// After the three scalars come twenty strings: all ten aValue fields first, then all
            /// ten aName fields. A reader that interleaves them would pair each value with the
            /// wrong name.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out GarlaDor.Internal.dotPluginAttributesString_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                c.DeserializeAny(out value.MoreObjectsLeft);
                c.DeserializeAny(out value.nObjectToStart);
                c.DeserializeAny(out value.NumItems);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aValue0);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aValue1);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aValue2);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aValue3);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aValue4);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aValue5);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aValue6);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aValue7);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aValue8);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aValue9);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName0);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName1);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName2);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName3);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName4);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName5);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName6);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName7);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName8);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.aName9);
            }

            /// <summary>
            /// The write order matches the read above: three scalars, aValue0 to aValue9, then
            /// aName0 to aName9, each string behind a Reference marker.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in GarlaDor.Internal.dotPluginAttributesString_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.MoreObjectsLeft);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.nObjectToStart);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.NumItems);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aValue0);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aValue1);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aValue2);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aValue3);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aValue4);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aValue5);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aValue6);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aValue7);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aValue8);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aValue9);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName0);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName1);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName2);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName3);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName4);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName5);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName6);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName7);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName8);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.aName9);
            }

            /// <summary>
            /// The payload is the version followed by one string, PluginBaseDirectory, behind a
            /// Reference marker.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out GarlaDor.Internal.dotPluginBaseDirectory_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.PluginBaseDirectory);
            }

            /// <summary>
            /// Writes the version and then the single directory string. Token 1 sends this back
            /// after the int result.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in GarlaDor.Internal.dotPluginBaseDirectory_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.PluginBaseDirectory);
            }

            /// <summary>
            /// Reads three strings, Name, UIDescription and AssemblyName, each behind Reference.
            /// Then six scalar fields follow, read with DeserializeAny.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out GarlaDor.Internal.dotPluginDefinition_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.Name);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.UIDescription);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.AssemblyName);
                // From here on every field is a scalar. Their order, DependencyType through
                // SymbolVisibilityType, must match the Unmanaged writes in Serialize.
                c.DeserializeAny(out value.DependencyType);
                c.DeserializeAny(out value.IsCustomPart);
                c.DeserializeAny(out value.CustomPartInputType);
                c.DeserializeAny(out value.CoordinateSystemType);
                c.DeserializeAny(out value.CustomPartPositioningType);
                c.DeserializeAny(out value.SymbolVisibilityType);
            }

            /// <summary>
            /// Writes the three strings and then six Unmanaged values, mirroring the Deserialize
            /// overload above. Tokens 11 and 17 use it.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in GarlaDor.Internal.dotPluginDefinition_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.Name);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.UIDescription);
                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.AssemblyName);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.DependencyType);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IsCustomPart);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.CustomPartInputType);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.CoordinateSystemType);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.CustomPartPositioningType);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.SymbolVisibilityType);
            }

            /// <summary>
            /// Reads twelve fields with DeserializeAny and no string fields, so no Reference
            /// markers appear. The IDs and the three point arrays sit among the scalars in the
            /// order Serialize writes them.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out GarlaDor.Internal.dotPluginInput_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                c.DeserializeAny(out value.AllInputSet);
                c.DeserializeAny(out value.Type);
                c.DeserializeAny(out value.MoreObjectsLeft);
                c.DeserializeAny(out value.InputSequence);
                c.DeserializeAny(out value.nObjectToStart);
                c.DeserializeAny(out value.ViewId);
                // IDs is written as an array, and NumItems comes after it on the wire even though
                // it reads like a count. The order here has to stay as written.
                c.DeserializeAny(out value.IDs);
                c.DeserializeAny(out value.NumItems);
                c.DeserializeAny(out value.aPointX);
                c.DeserializeAny(out value.aPointY);
                c.DeserializeAny(out value.aPointZ);
                c.DeserializeAny(out value.ClientId);
            }

            /// <summary>
            /// Writes nine scalars under Unmanaged and four arrays, IDs, aPointX, aPointY and
            /// aPointZ, under UnmanagedArray. This matches the read order above exactly.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in GarlaDor.Internal.dotPluginInput_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.AllInputSet);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Type);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.MoreObjectsLeft);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.InputSequence);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.nObjectToStart);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ViewId);
                c.SerializeControlData(FormatSpecifier.UnmanagedArray);
                c.SerializeUnmanaged(value.IDs);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.NumItems);
                c.SerializeControlData(FormatSpecifier.UnmanagedArray);
                c.SerializeUnmanaged(value.aPointX);
                c.SerializeControlData(FormatSpecifier.UnmanagedArray);
                c.SerializeUnmanaged(value.aPointY);
                c.SerializeControlData(FormatSpecifier.UnmanagedArray);
                c.SerializeUnmanaged(value.aPointZ);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ClientId);
            }

            /// <summary>
            /// The payload is the version plus one string, Name, behind a Reference marker.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out GarlaDor.Internal.dotPluginName_t value)
            {
                c.DeserializeAny(out int version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }

                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Reference);
                c.DeserializeString(out value.Name);
            }

            /// <summary>
            /// Writes the version then Name; token 2 sends this back after the int result.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in GarlaDor.Internal.dotPluginName_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Reference);
                c.SerializeString(value.Name);
            }
        }
    }
}
