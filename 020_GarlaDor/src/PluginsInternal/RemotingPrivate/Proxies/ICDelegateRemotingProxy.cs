/*
 * Forwards each ICDelegate call over a Brimeto remoting connection, so whoever holds this object
 * reaches a remote implementation instead of local code. Each explicit interface method opens an
 * InvokeMember command and writes a header naming the target object and member. It then writes
 * every argument behind a FormatSpecifier marker, flushes, and reads the reply in a fixed order:
 * header, int result, then the new value of each ref argument. Token fields and static signature
 * strings are paired by their four-digit suffix, and each pair is used only by the method with
 * that number. Structs carrying strings or arrays go through the nested SimpleStructSerializer,
 * which puts ApiVersion first and rejects replies whose version differs; ints and the other
 * unmanaged structs are written directly.
 */
using System;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting;
#pragma warning disable 1591

using GarlaDor.Internal;
using Brimeto.Remoting.Channels.Messages;
namespace GarlaDor.PluginsInternal.RemotingPrivate.Proxies
{
    /// <summary>
    /// The members are explicit interface implementations, so they are reached only through an
    /// ICDelegate reference. The base RemotingProxy supplies NewCommand and ObjectId, which every
    /// method here uses to address the remote object.
    /// </summary>
    internal class ICDelegateRemotingProxy: RemotingProxy, ICDelegate
    {
        /// <summary>
        /// Per-member token for ExportGetPluginBaseDirectory, paired with _signature0001. Like
        /// every token here it starts at the int default of zero and goes into the request header.
        /// The reply header then overwrites it, so from the second call on the method sends
        /// whatever value the previous reply returned. The tokens are instance fields shared by
        /// every call made through this proxy.
        /// </summary>
        private int _memberToken0001;
        /// <summary>
        /// Token for ExportGetPluginName, paired with _signature0002 and updated from each reply in
        /// the same way.
        /// </summary>
        private int _memberToken0002;
        /// <summary>
        /// Token for ExportGetPluginId, paired with _signature0003.
        /// </summary>
        private int _memberToken0003;
        /// <summary>
        /// Token for ExportSetPluginResult, paired with _signature0004.
        /// </summary>
        private int _memberToken0004;
        /// <summary>
        /// Token for ExportExecutePluginResult, paired with _signature0005.
        /// </summary>
        private int _memberToken0005;
        /// <summary>
        /// Token for ExportGetConnectionCode, paired with _signature0006.
        /// </summary>
        private int _memberToken0006;
        /// <summary>
        /// Token for ExportSetConnectionCode, paired with _signature0007.
        /// </summary>
        private int _memberToken0007;
        private int _memberToken0008;
        private int _memberToken0009;
        private int _memberToken0010;
        /// <summary>
        /// Token for DrawingExportAddPlugin, paired with _signature0011. Tokens 0008 to 0010 above
        /// belong to the three attribute getters, in the same order as the methods.
        /// </summary>
        private int _memberToken0011;
        private int _memberToken0012;
        private int _memberToken0013;
        /// <summary>
        /// Token for DrawingExportCurrentDefineInputClientId, paired with _signature0014. Tokens
        /// 0015 and 0016 follow for the other two dotPluginClient_t methods.
        /// </summary>
        private int _memberToken0014;
        private int _memberToken0015;
        private int _memberToken0016;
        /// <summary>
        /// Token for the two-argument ExportAddPlugin, paired with _signature0017. It is separate
        /// from the token of DrawingExportAddPlugin even though both send a dotPluginDefinition_t.
        /// </summary>
        private int _memberToken0017;
        private int _memberToken0018;
        private int _memberToken0019;
        /// <summary>
        /// Token for ExportSignalInputEnded, the last member, paired with _signature0020.
        /// </summary>
        private int _memberToken0020;

        /// <summary>
        /// Does no setup of its own and passes the setup object to the base. Each token stays zero
        /// until the first reply for its member arrives, and the signature strings are static, so
        /// they are already set.
        /// </summary>
        public ICDelegateRemotingProxy(RemotingProxySetup setup)
            : base(setup)
        {
        }
        /// <summary>
        /// This is the pattern for every method whose ref struct goes through
        /// SimpleStructSerializer. The request is the header, a DirectPacket marker, then the
        /// struct as Serialize writes it. The reply is the header, the int result, a DirectPacket
        /// marker checked with DeserializeSpecialExpected, then the struct read back into arg0. The
        /// caller therefore sees the remote side's version of the struct.
        /// </summary>
        int ICDelegate.ExportGetPluginBaseDirectory(ref dotPluginBaseDirectory_t arg0)
        { 
            // With `using var`, the command is disposed when the method leaves, whether it returns
            // normally or an exception is thrown by any later read or by the version check.
            using var connection = NewCommand(CommandType.InvokeMember);
            // The header carries ObjectId, this member's current token and its signature text, so
            // the receiver gets both the numeric token and the full method description.
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0001, _signature0001);
            // This marker states how the next item is laid out. The reply carries the same marker
            // ahead of the returned struct, and the code checks for it there.
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            // Writes ApiVersion and then the struct's single string, each behind its own marker.
            // Worked layout for this call: DirectPacket, UnmanagedPacket, version, ArrayPacket,
            // PluginBaseDirectory.
            SimpleStructSerializer.Serialize(connection, arg0);
            // Ends the request. Every read after this point consumes the reply, in the order the
            // remote side writes it.
            connection.Flush();
            // The returned token replaces the stored one, so the next call of this method sends
            // the new value instead of the one used in this request.
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0001);
            // The result comes before any ref value in the reply. Each read takes the next item
            // from the connection, so the reads cannot be reordered.
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            // Deserialize checks the reply's ApiVersion before writing any field. On a mismatch it
            // throws InvalidOperationException, and arg0 keeps the value the caller passed in.
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return result_0;
        }
        /// <summary>
        /// Same request and reply shape as ExportGetPluginBaseDirectory. Here the struct is
        /// dotPluginName_t, whose serializer carries only the version and the Name string.
        /// </summary>
        int ICDelegate.ExportGetPluginName(ref dotPluginName_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0002, _signature0002);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0002);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return result_0;
        }
        /// <summary>
        /// Takes no arguments, so the request is just the header and the reply is just the header
        /// and the int result.
        /// </summary>
        int ICDelegate.ExportGetPluginId()
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0003, _signature0003);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0003);
            connection.DeserializeAny<int>(out int result_0);
            return result_0;
        }
        /// <summary>
        /// The int travels by value behind an UnmanagedPacket marker and is not read back, so the
        /// reply ends after the result. For example, a call with 7 writes header, UnmanagedPacket,
        /// 7, then reads the reply header and the result.
        /// </summary>
        int ICDelegate.ExportSetPluginResult(int arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0004, _signature0004);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
            // The ref is passed only to satisfy SerializeUnmanaged's parameter. Because arg0 is a
            // by-value copy, nothing here changes the caller's variable.
            connection.SerializeUnmanaged<int>(ref arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0004);
            connection.DeserializeAny<int>(out int result_0);
            return result_0;
        }
        /// <summary>
        /// Same shape as ExportSetPluginResult, but it uses token 0005 and its own signature, so
        /// the header names a different member.
        /// </summary>
        int ICDelegate.ExportExecutePluginResult(int arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0005, _signature0005);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
            connection.SerializeUnmanaged<int>(ref arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0005);
            connection.DeserializeAny<int>(out int result_0);
            return result_0;
        }
        /// <summary>
        /// The reply rebuilds dotConnectionCode_t field by field: version check, ID, then Code
        /// after its ArrayPacket check.
        /// </summary>
        int ICDelegate.ExportGetConnectionCode(ref dotConnectionCode_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0006, _signature0006);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0006);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return result_0;
        }
        /// <summary>
        /// Same wire shape as ExportGetConnectionCode. The argument is sent as given and then
        /// replaced by what the reply contains.
        /// </summary>
        int ICDelegate.ExportSetConnectionCode(ref dotConnectionCode_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0007, _signature0007);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0007);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return result_0;
        }
        /// <summary>
        /// Uses the int attribute layout: three counters, the Values item, then the ten strings
        /// aName0 to aName9, identical in both directions.
        /// </summary>
        int ICDelegate.ExportGetPluginIntAttributes(ref dotPluginAttributesInt_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0008, _signature0008);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0008);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return result_0;
        }
        /// <summary>
        /// Same layout as the int attribute call, except that Values is carried as double.
        /// </summary>
        int ICDelegate.ExportGetPluginDoubleAttributes(ref dotPluginAttributesDouble_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0009, _signature0009);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0009);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return result_0;
        }
        /// <summary>
        /// The string attribute layout has no Values item. It carries three counters and then
        /// twenty strings, which makes this the longest struct sent by this proxy.
        /// </summary>
        int ICDelegate.ExportGetPluginStringAttributes(ref dotPluginAttributesString_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0010, _signature0010);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0010);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return result_0;
        }
        /// <summary>
        /// Sends a dotPluginDefinition_t and returns it as the reply leaves it. The two-argument
        /// ExportAddPlugin uses the same serializer for its first argument but has its own token
        /// and signature.
        /// </summary>
        int ICDelegate.DrawingExportAddPlugin(ref dotPluginDefinition_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0011, _signature0011);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0011);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return result_0;
        }
        /// <summary>
        /// Sends and reads back a dotPluginInput_t, the largest mixed layout, with ints, arrays and
        /// a dotClientId_t.
        /// </summary>
        int ICDelegate.DrawingExportGetPluginInput(ref dotPluginInput_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0012, _signature0012);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0012);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return result_0;
        }
        /// <summary>
        /// Same wire shape as DrawingExportGetPluginInput. Only token 0013 and its signature tell
        /// the receiver which member is meant.
        /// </summary>
        int ICDelegate.DrawingExportSetPluginInput(ref dotPluginInput_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0013, _signature0013);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0013);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return result_0;
        }
        /// <summary>
        /// dotPluginClient_t is not handled by SimpleStructSerializer. It goes as a single
        /// unmanaged value behind UnmanagedPacket, so no ApiVersion is sent or checked. The reply's
        /// copy is read with DeserializeAny straight after the result, with no marker check in
        /// between.
        /// </summary>
        int ICDelegate.DrawingExportCurrentDefineInputClientId(ref dotPluginClient_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0014, _signature0014);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
            connection.SerializeUnmanaged<dotPluginClient_t>(ref arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0014);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeAny<dotPluginClient_t>(out arg0);
            return result_0;
        }
        /// <summary>
        /// Same unmanaged round trip as DrawingExportCurrentDefineInputClientId, using token 0015.
        /// </summary>
        int ICDelegate.DrawingExportDefineInputCompleted(ref dotPluginClient_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0015, _signature0015);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
            connection.SerializeUnmanaged<dotPluginClient_t>(ref arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0015);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeAny<dotPluginClient_t>(out arg0);
            return result_0;
        }
        /// <summary>
        /// Same unmanaged round trip again, using token 0016.
        /// </summary>
        int ICDelegate.DrawingExportPluginRunCompleted(ref dotPluginClient_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0016, _signature0016);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
            connection.SerializeUnmanaged<dotPluginClient_t>(ref arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0016);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeAny<dotPluginClient_t>(out arg0);
            return result_0;
        }
        /// <summary>
        /// Takes two ref arguments, each behind its own marker: DirectPacket and the definition,
        /// then UnmanagedPacket and the connection type. The reply mirrors this order: result,
        /// DirectPacket check, definition, connection type. Swapping either the writes or the reads
        /// would make every later read consume the wrong item.
        /// </summary>
        int ICDelegate.ExportAddPlugin(ref dotPluginDefinition_t arg0, ref dotConnectionType_t arg1)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0017, _signature0017);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Serialize(connection, arg0);
            // Each argument needs its own marker, because the DirectPacket written before arg0
            // does not cover arg1.
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
            connection.SerializeUnmanaged<dotConnectionType_t>(ref arg1);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0017);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            // Like the other unmanaged ref structs, the connection type is read with
            // DeserializeAny and has no marker check or version check.
            connection.DeserializeAny<dotConnectionType_t>(out arg1);
            return result_0;
        }
        /// <summary>
        /// Same layout and serializer as DrawingExportGetPluginInput. Token 0018 and its signature
        /// make it a distinct member on the wire.
        /// </summary>
        int ICDelegate.ExportGetInput(ref dotPluginInput_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0018, _signature0018);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0018);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return result_0;
        }
        /// <summary>
        /// Same layout as ExportGetInput, but it uses token 0019 and its own signature.
        /// </summary>
        int ICDelegate.ExportSetInput(ref dotPluginInput_t arg0)
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0019, _signature0019);
            connection.SerializeControlData<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0019);
            connection.DeserializeAny<int>(out int result_0);
            connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.DirectPacket);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return result_0;
        }
        /// <summary>
        /// Takes no arguments, like ExportGetPluginId: the request is the header only, and the
        /// reply is the header and the result.
        /// </summary>
        int ICDelegate.ExportSignalInputEnded()
        { 
            using var connection = NewCommand(CommandType.InvokeMember);
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0020, _signature0020);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0020);
            connection.DeserializeAny<int>(out int result_0);
            return result_0;
        }
        /// <summary>
        /// Each signature string is made of three parts separated by semicolons: the method name
        /// with its parameter types, the return type, and the declaring interface. The string is
        /// sent in every request header together with the matching token. If an ICDelegate member
        /// is renamed or retyped without updating its string here, the header keeps describing the
        /// old signature.
        /// </summary>
        private static string? _signature0001 = @"ExportGetPluginBaseDirectory(ref GarlaDor.Internal.dotPluginBaseDirectory_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0002 = @"ExportGetPluginName(ref GarlaDor.Internal.dotPluginName_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0003 = @"ExportGetPluginId();System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0004 = @"ExportSetPluginResult(System.Int32);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0005 = @"ExportExecutePluginResult(System.Int32);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0006 = @"ExportGetConnectionCode(ref GarlaDor.Internal.dotConnectionCode_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0007 = @"ExportSetConnectionCode(ref GarlaDor.Internal.dotConnectionCode_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0008 = @"ExportGetPluginIntAttributes(ref GarlaDor.Internal.dotPluginAttributesInt_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0009 = @"ExportGetPluginDoubleAttributes(ref GarlaDor.Internal.dotPluginAttributesDouble_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0010 = @"ExportGetPluginStringAttributes(ref GarlaDor.Internal.dotPluginAttributesString_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0011 = @"DrawingExportAddPlugin(ref GarlaDor.Internal.dotPluginDefinition_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0012 = @"DrawingExportGetPluginInput(ref GarlaDor.Internal.dotPluginInput_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0013 = @"DrawingExportSetPluginInput(ref GarlaDor.Internal.dotPluginInput_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0014 = @"DrawingExportCurrentDefineInputClientId(ref GarlaDor.Internal.dotPluginClient_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0015 = @"DrawingExportDefineInputCompleted(ref GarlaDor.Internal.dotPluginClient_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0016 = @"DrawingExportPluginRunCompleted(ref GarlaDor.Internal.dotPluginClient_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        /// <summary>
        /// Multiple parameters are separated by a comma with no space, inside a single pair of
        /// parentheses.
        /// </summary>
        private static string? _signature0017 = @"ExportAddPlugin(ref GarlaDor.Internal.dotPluginDefinition_t,ref GarlaDor.Internal.dotConnectionType_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0018 = @"ExportGetInput(ref GarlaDor.Internal.dotPluginInput_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0019 = @"ExportSetInput(ref GarlaDor.Internal.dotPluginInput_t);System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        private static string? _signature0020 = @"ExportSignalInputEnded();System.Int32;GarlaDor.PluginsInternal.ICDelegate";
        /// <summary>
        /// Writes and reads the ref structs that carry strings or arrays, field by field. The
        /// reader has no field names, only the sequence, so each Serialize and Deserialize pair
        /// must list the same fields in the same order. Every struct begins with ApiVersion, which
        /// lets a reply built for a different layout be rejected before any field is read.
        /// </summary>
        private static class SimpleStructSerializer
        {
            /// <summary>
            /// A single static value, written first by every Serialize and compared first by every
            /// Deserialize. Because it is readonly, it is fixed once the type is initialised, so
            /// both directions of one call always use the same expected version.
            /// </summary>
            static readonly int ApiVersion;

            /// <summary>
            /// Scalar fields are read with DeserializeAny and no separate marker check. Each string
            /// is preceded by an explicit ArrayPacket check, matching the ArrayPacket marker that
            /// Serialize writes before it.
            /// </summary>
            public static void Deserialize(IRemoteConnection c,out dotConnectionCode_t value)
            {
                c.DeserializeAny<int>(out int actApiVer);

                // This check runs before any field of value is written. A mismatch therefore
                // leaves the caller's variable unchanged, and the exception message quotes both
                // the actual and the expected number.
                if (actApiVer != ApiVersion)
                    throw new InvalidOperationException($@"Invalid version (Actual: {actApiVer}, Expected: {ApiVersion}.");

                // Because value is an out alias of the caller's variable, fields assigned here are
                // already visible to the caller if a later read throws.
                c.DeserializeAny<int>(out value.ID);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.Code);
            }

            /// <summary>
            /// Writes six items: UnmanagedPacket and ApiVersion, UnmanagedPacket and ID,
            /// ArrayPacket and Code. With the proxy's DirectPacket in front, the request body holds
            /// seven items.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotConnectionCode_t value)
            {
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(in ApiVersion);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.ID);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.Code);
            }


            /// <summary>
            /// Values is read as a single DeserializeAny&lt;double&gt; item, matching Serialize,
            /// which sends it as one item behind UnmanagedArrayPacket.
            /// </summary>
            public static void Deserialize(IRemoteConnection c,out dotPluginAttributesDouble_t value)
            {
                c.DeserializeAny<int>(out int actApiVer);

                if (actApiVer != ApiVersion)
                    throw new InvalidOperationException($@"Invalid version (Actual: {actApiVer}, Expected: {ApiVersion}.");

                // The read order is MoreObjectsLeft, nObjectToStart, NumItems, Values, then aName0
                // to aName9. This must match Serialize exactly, or the counters and the data would
                // be read into each other's fields.
                c.DeserializeAny<int>(out value.MoreObjectsLeft);
                c.DeserializeAny<int>(out value.nObjectToStart);
                c.DeserializeAny<int>(out value.NumItems);
                c.DeserializeAny<double>(out value.Values);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName0);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName1);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName2);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName3);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName4);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName5);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName6);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName7);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName8);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName9);
            }

            /// <summary>
            /// Writes fifteen marker and value pairs: the version, three ints, Values, and ten
            /// names.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPluginAttributesDouble_t value)
            {
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(in ApiVersion);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.MoreObjectsLeft);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.nObjectToStart);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.NumItems);

                // Values gets the array marker instead of the scalar marker used for the three
                // counters before it.
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedArrayPacket);
                c.SerializeUnmanaged<double>(value.Values);
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName0);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName1);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName2);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName3);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName4);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName5);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName6);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName7);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName8);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName9);
            }


            /// <summary>
            /// Same sequence as the double attribute reader, except that Values is read as int.
            /// </summary>
            public static void Deserialize(IRemoteConnection c,out dotPluginAttributesInt_t value)
            {
                c.DeserializeAny<int>(out int actApiVer);

                if (actApiVer != ApiVersion)
                    throw new InvalidOperationException($@"Invalid version (Actual: {actApiVer}, Expected: {ApiVersion}.");

                c.DeserializeAny<int>(out value.MoreObjectsLeft);
                c.DeserializeAny<int>(out value.nObjectToStart);
                c.DeserializeAny<int>(out value.NumItems);
                c.DeserializeAny<int>(out value.Values);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName0);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName1);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName2);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName3);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName4);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName5);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName6);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName7);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName8);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName9);
            }

            /// <summary>
            /// Writes fifteen marker and value pairs, the same as the double form, with Values
            /// written as int behind UnmanagedArrayPacket.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPluginAttributesInt_t value)
            {
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(in ApiVersion);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.MoreObjectsLeft);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.nObjectToStart);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.NumItems);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedArrayPacket);
                c.SerializeUnmanaged<int>(value.Values);
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName0);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName1);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName2);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName3);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName4);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName5);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName6);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName7);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName8);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName9);
            }


            /// <summary>
            /// Reads three counters, then aValue0 to aValue9, then aName0 to aName9. All twenty are
            /// strings that pass the same ArrayPacket check, so reading the groups in the other
            /// order would not fail. It would silently put the names into the values and the values
            /// into the names.
            /// </summary>
            public static void Deserialize(IRemoteConnection c,out dotPluginAttributesString_t value)
            {
                c.DeserializeAny<int>(out int actApiVer);

                if (actApiVer != ApiVersion)
                    throw new InvalidOperationException($@"Invalid version (Actual: {actApiVer}, Expected: {ApiVersion}.");

                c.DeserializeAny<int>(out value.MoreObjectsLeft);
                c.DeserializeAny<int>(out value.nObjectToStart);
                c.DeserializeAny<int>(out value.NumItems);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aValue0);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aValue1);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aValue2);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aValue3);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aValue4);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aValue5);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aValue6);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aValue7);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aValue8);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aValue9);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName0);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName1);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName2);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName3);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName4);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName5);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName6);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName7);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName8);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.aName9);
            }

            /// <summary>
            /// Writes twenty-four marker and value pairs: the version, three ints, ten aValue
            /// strings, and ten aName strings, in that order.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPluginAttributesString_t value)
            {
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(in ApiVersion);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.MoreObjectsLeft);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.nObjectToStart);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.NumItems);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aValue0);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aValue1);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aValue2);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aValue3);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aValue4);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aValue5);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aValue6);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aValue7);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aValue8);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aValue9);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName0);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName1);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName2);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName3);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName4);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName5);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName6);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName7);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName8);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.aName9);
            }


            /// <summary>
            /// This is the smallest layout: the version check, then one string.
            /// </summary>
            public static void Deserialize(IRemoteConnection c,out dotPluginBaseDirectory_t value)
            {
                c.DeserializeAny<int>(out int actApiVer);

                if (actApiVer != ApiVersion)
                    throw new InvalidOperationException($@"Invalid version (Actual: {actApiVer}, Expected: {ApiVersion}.");

                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.PluginBaseDirectory);
            }

            /// <summary>
            /// Writes two pairs: the version, then PluginBaseDirectory behind ArrayPacket.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPluginBaseDirectory_t value)
            {
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(in ApiVersion);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.PluginBaseDirectory);
            }


            /// <summary>
            /// Reads three strings, each with its own ArrayPacket check, followed by six ints, in
            /// the order Serialize writes them.
            /// </summary>
            public static void Deserialize(IRemoteConnection c,out dotPluginDefinition_t value)
            {
                c.DeserializeAny<int>(out int actApiVer);

                if (actApiVer != ApiVersion)
                    throw new InvalidOperationException($@"Invalid version (Actual: {actApiVer}, Expected: {ApiVersion}.");

                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.Name);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.UIDescription);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.AssemblyName);
                c.DeserializeAny<int>(out value.DependencyType);
                c.DeserializeAny<int>(out value.IsCustomPart);
                c.DeserializeAny<int>(out value.CustomPartInputType);
                c.DeserializeAny<int>(out value.CoordinateSystemType);
                c.DeserializeAny<int>(out value.CustomPartPositioningType);
                c.DeserializeAny<int>(out value.SymbolVisibilityType);
            }

            /// <summary>
            /// Writes ten pairs: the version, Name, UIDescription and AssemblyName as strings, then
            /// six ints, each behind UnmanagedPacket.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPluginDefinition_t value)
            {
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(in ApiVersion);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.Name);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.UIDescription);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.AssemblyName);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.DependencyType);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.IsCustomPart);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.CustomPartInputType);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.CoordinateSystemType);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.CustomPartPositioningType);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.SymbolVisibilityType);
            }


            /// <summary>
            /// The read order mirrors Serialize: six ints, IDs, NumItems, the three point fields,
            /// then ClientId. NumItems comes after IDs here, so the count reaches the reader after
            /// the data it describes.
            /// </summary>
            public static void Deserialize(IRemoteConnection c,out dotPluginInput_t value)
            {
                c.DeserializeAny<int>(out int actApiVer);

                if (actApiVer != ApiVersion)
                    throw new InvalidOperationException($@"Invalid version (Actual: {actApiVer}, Expected: {ApiVersion}.");

                c.DeserializeAny<int>(out value.AllInputSet);
                c.DeserializeAny<int>(out value.Type);
                c.DeserializeAny<int>(out value.MoreObjectsLeft);
                c.DeserializeAny<int>(out value.InputSequence);
                c.DeserializeAny<int>(out value.nObjectToStart);
                c.DeserializeAny<int>(out value.ViewId);
                c.DeserializeAny<int>(out value.IDs);
                c.DeserializeAny<int>(out value.NumItems);
                c.DeserializeAny<double>(out value.aPointX);
                c.DeserializeAny<double>(out value.aPointY);
                c.DeserializeAny<double>(out value.aPointZ);
                // ClientId is read as a whole dotClientId_t unmanaged value, not field by field.
                c.DeserializeAny<dotClientId_t>(out value.ClientId);
            }

            /// <summary>
            /// Writes thirteen pairs: the version, six ints, IDs, NumItems, aPointX, aPointY,
            /// aPointZ and ClientId.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPluginInput_t value)
            {
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(in ApiVersion);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.AllInputSet);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.Type);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.MoreObjectsLeft);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.InputSequence);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.nObjectToStart);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.ViewId);

                // IDs and the three point fields use UnmanagedArrayPacket, while every other int
                // field uses UnmanagedPacket.
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedArrayPacket);
                c.SerializeUnmanaged<int>(value.IDs);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(value.NumItems);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedArrayPacket);
                c.SerializeUnmanaged<double>(value.aPointX);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedArrayPacket);
                c.SerializeUnmanaged<double>(value.aPointY);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedArrayPacket);
                c.SerializeUnmanaged<double>(value.aPointZ);

                // ClientId is written as one unmanaged value of type dotClientId_t and read back
                // the same way.
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<dotClientId_t>(value.ClientId);
            }


            /// <summary>
            /// Reads the version check and then Name, mirroring the two-pair Serialize below.
            /// </summary>
            public static void Deserialize(IRemoteConnection c,out dotPluginName_t value)
            {
                c.DeserializeAny<int>(out int actApiVer);

                if (actApiVer != ApiVersion)
                    throw new InvalidOperationException($@"Invalid version (Actual: {actApiVer}, Expected: {ApiVersion}.");

                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.DeserializeString(out value.Name);
            }

            /// <summary>
            /// Writes two pairs: the version, then Name behind ArrayPacket.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotPluginName_t value)
            {
                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.UnmanagedPacket);
                c.SerializeUnmanaged<int>(in ApiVersion);

                c.SerializeControlData<FormatSpecifier>(FormatSpecifier.ArrayPacket);
                c.SerializeString(value.Name);
            }
        }
     }
}    
#pragma warning restore 1591
