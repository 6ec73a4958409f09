/*
 * Implements the ICDelegate interface as a client-side remoting proxy: each interface call is
 * packed into a synchronous command on the remote connection, sent, and answered by a response
 * that carries the return value and the updated contents of the ref argument. Every call writes a
 * request header with the proxied object's id, a per-method member token and a signature string,
 * then the argument tagged with a FormatSpecifier, then flushes and reads the reply in a fixed
 * order. Struct arguments go through the nested SimpleStructSerializer, which prefixes each struct
 * with an API version number and checks it on the way back. The member-token fields are the only
 * mutable state shared between calls.
 */
namespace GarlaDor.GarlaDorInternal.RemotingPrivate.Proxies;

using System;
using global::GarlaDor.Internal;
using global::GarlaDor.GarlaDorInternal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

/// <summary>
/// Every ICDelegate member is implemented explicitly, so callers reach these methods only through
/// an ICDelegate reference. The connection, object id and NewCommand all come from the
/// RemotingProxy base class.
/// </summary>
internal class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
{
	/// <summary>
	/// One token per proxied method, paired by number with the _signatureNNNN strings below. A
	/// token starts at the int default of 0 and is sent with each request. The response header
	/// writes a value back into the same field, so each later call sends whatever token the
	/// previous reply returned.
	/// </summary>
	private int _memberToken0001;
	private int _memberToken0002;
	private int _memberToken0003;
	private int _memberToken0004;
	private int _memberToken0005;
	private int _memberToken0006;
	private int _memberToken0007;
	private int _memberToken0008;
	private int _memberToken0009;
	private int _memberToken0010;
	private int _memberToken0011;
	private int _memberToken0012;
	private int _memberToken0013;
	private int _memberToken0014;
	private int _memberToken0015;

	/// <summary>
	/// All connection setup is handed to the base class. The proxy adds no state of its own beyond
	/// the token fields.
	/// </summary>
	public ICDelegateRemotingProxy(RemotingProxySetup setup) : base(setup) { }

	/// <summary>
	/// The version struct travels both ways. The caller's current contents are sent, and on return
	/// arg0 is overwritten with the struct read from the reply. The int result is returned
	/// unchanged.
	/// </summary>
	int ICDelegate.ExportGetCurrentProgramVersion(ref dotProgramVersion_t arg0)
	{
		// Every method here opens a SynchronousCall command. The using declaration disposes it at
		// method exit, after all response reads, or when any read throws.
		using var c = this.NewCommand(CommandType.SynchronousCall);
		// The header names the target object and the member. It pairs the cached token with the
		// full signature string from the static fields below.
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0001, _signature0001);
		// The SimpleStruct marker is written by the proxy, while the struct body written next
		// carries its own per-field markers. On the reply, the same outer marker is checked before
		// the body is read.
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(c, in arg0);
		// Everything after this line reads the reply, so the request must be fully written before
		// Flush.
		c.Flush();
		// The out argument targets the instance field itself, which is how the token returned by
		// the server replaces the one just sent.
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0001);
		// The reply puts the return value before the updated ref argument, so these two reads must
		// keep this order.
		c.DeserializeAny(out int _returnValF1);
		// This checks for the SimpleStruct marker that matches the one written on the request side
		// before the struct body is handed to the serializer.
		c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(c, out arg0);
		return (int)(_returnValF1);
	}

	/// <summary>
	/// Strings go over without SimpleStructSerializer. One String marker is written, then the text,
	/// and the reply is read back the same way into arg0 after the int result.
	/// </summary>
	int ICDelegate.ExportGetCurrentUser(ref string arg0)
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0002, _signature0002);
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
		c.SerializeString(arg0);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0002);
		c.DeserializeAny(out int _returnValF1);
		c.DeserializeSpecialExpected(FormatSpecifier.String);
		c.DeserializeString(out arg0);
		return (int)(_returnValF1);
	}

	/// <summary>
	/// This follows the same request and reply sequence as ExportGetCurrentProgramVersion, with
	/// dotGetAdvancedOption_t as the struct sent and returned.
	/// </summary>
	int ICDelegate.ExportGetAdvancedOption(ref dotGetAdvancedOption_t arg0)
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0003, _signature0003);
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(c, in arg0);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0003);
		c.DeserializeAny(out int _returnValF1);
		c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(c, out arg0);
		return (int)(_returnValF1);
	}

	/// <summary>
	/// This has the same wire shape as ExportGetCurrentUser: a String-tagged ref argument followed
	/// by an int result.
	/// </summary>
	int ICDelegate.ExportGetToolOptionValue(ref string arg0)
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0004, _signature0004);
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
		c.SerializeString(arg0);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0004);
		c.DeserializeAny(out int _returnValF1);
		c.DeserializeSpecialExpected(FormatSpecifier.String);
		c.DeserializeString(out arg0);
		return (int)(_returnValF1);
	}

	/// <summary>
	/// This struct is sent as a raw unmanaged value with an Unmanaged marker and no API version
	/// prefix. On the reply it is read with DeserializeAny, with no explicit marker check before
	/// it, unlike the SimpleStruct methods.
	/// </summary>
	int ICDelegate.ExportGetSetClashCheckOptions(ref dotClashCheckOptions_t arg0)
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0005, _signature0005);
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
		c.SerializeUnmanaged(in arg0);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0005);
		c.DeserializeAny(out int _returnValF1);
		c.DeserializeAny(out arg0);
		return (int)(_returnValF1);
	}

	/// <summary>
	/// The component options struct goes through SimpleStructSerializer in both directions. The
	/// order of its fields is set by the matching Serialize and Deserialize pair below.
	/// </summary>
	int ICDelegate.ExportGetSetComponentOptions(ref dotComponentOptions_t arg0)
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0006, _signature0006);
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(c, in arg0);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0006);
		c.DeserializeAny(out int _returnValF1);
		c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(c, out arg0);
		return (int)(_returnValF1);
	}

	/// <summary>
	/// This uses the Command, InputParameter and OutputParameter layout, which is shared with
	/// dotTestingFeaturesHandler_t. The struct is round-tripped so the reply can fill
	/// OutputParameter.
	/// </summary>
	int ICDelegate.ExportFeatureSupportHandler(ref dotFeatureSupportHandler_t arg0)
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0007, _signature0007);
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(c, in arg0);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0007);
		c.DeserializeAny(out int _returnValF1);
		c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(c, out arg0);
		return (int)(_returnValF1);
	}

	/// <summary>
	/// The wire sequence matches ExportFeatureSupportHandler. Only the token, the signature and the
	/// struct type differ.
	/// </summary>
	int ICDelegate.ExportTestingFeaturesHandler(ref dotTestingFeaturesHandler_t arg0)
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0008, _signature0008);
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(c, in arg0);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0008);
		c.DeserializeAny(out int _returnValF1);
		c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(c, out arg0);
		return (int)(_returnValF1);
	}

	/// <summary>
	/// The module query is sent with its fields and read back from the reply into arg0.
	/// </summary>
	int ICDelegate.ExportGetModuleQuery(ref dotModuleManagerQuery_t arg0)
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0009, _signature0009);
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(c, in arg0);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0009);
		c.DeserializeAny(out int _returnValF1);
		c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(c, out arg0);
		return (int)(_returnValF1);
	}

	/// <summary>
	/// The serializer for DotAnalysisModuleManagerQuery has one field fewer than the
	/// dotModuleManagerQuery_t one; it has no Configuration.
	/// </summary>
	int ICDelegate.ExportGetAnalysisModuleQuery(ref DotAnalysisModuleManagerQuery arg0)
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0010, _signature0010);
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(c, in arg0);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0010);
		c.DeserializeAny(out int _returnValF1);
		c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(c, out arg0);
		return (int)(_returnValF1);
	}

	/// <summary>
	/// This is the only method that sends its argument with the Object format through
	/// SerializeObject. Like the Unmanaged case, it reads the reply with DeserializeAny directly
	/// into arg0.
	/// </summary>
	int ICDelegate.ExportGetIdentifierByGUID(ref dotIdentifierToGUID_t arg0)
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0011, _signature0011);
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Object);
		c.SerializeObject(in arg0);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0011);
		c.DeserializeAny(out int _returnValF1);
		c.DeserializeAny(out arg0);
		return (int)(_returnValF1);
	}

	/// <summary>
	/// The result is read as a bool rather than an int. The rest of the sequence matches the
	/// struct-returning methods.
	/// </summary>
	bool ICDelegate.ExportGetSessionLogFile(ref dotGetAttributeFile_t arg0)
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0012, _signature0012);
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(c, in arg0);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0012);
		c.DeserializeAny(out bool _returnValF1);
		c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(c, out arg0);
		return (bool)(_returnValF1);
	}

	/// <summary>
	/// This shares dotGetAttributeFile_t and its serializer with ExportGetSessionLogFile, and
	/// differs only in token 13 and its signature.
	/// </summary>
	bool ICDelegate.ExportGetAttributeFile(ref dotGetAttributeFile_t arg0)
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0013, _signature0013);
		c.SerializeControlData<FormatSpecifier>(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Serialize(c, in arg0);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0013);
		c.DeserializeAny(out bool _returnValF1);
		c.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
		SimpleStructSerializer.Deserialize(c, out arg0);
		return (bool)(_returnValF1);
	}

	/// <summary>
	/// There are no arguments, so only the header is written before the flush. The reply has no int
	/// result; the String marker and the string itself are the entire payload after the response
	/// header.
	/// </summary>
	string ICDelegate.ExportGetModelSessionID()
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0014, _signature0014);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0014);
		c.DeserializeSpecialExpected(FormatSpecifier.String);
		c.DeserializeString(out string _returnValF1);
		return (string)(_returnValF1);
	}

	/// <summary>
	/// This has the same wire shape as ExportGetModelSessionID, using token 15.
	/// </summary>
	string ICDelegate.ExportGetSessionID()
	{
		using var c = this.NewCommand(CommandType.SynchronousCall);
		InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0015, _signature0015);
		c.Flush();
		InvokeMemberResponse.DeserializeHeader(c, out this._memberToken0015);
		c.DeserializeSpecialExpected(FormatSpecifier.String);
		c.DeserializeString(out string _returnValF1);
		return (string)(_returnValF1);
	}

	/// <summary>
	/// Each signature has the form Name(parameters);ReturnType;DeclaringInterface, with full type
	/// names. The request header carries it next to the member token.
	/// </summary>
	private static string _signature0001 = "ExportGetCurrentProgramVersion(ref GarlaDor.Internal.dotProgramVersion_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0002 = "ExportGetCurrentUser(ref System.String);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0003 = "ExportGetAdvancedOption(ref GarlaDor.Internal.dotGetAdvancedOption_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0004 = "ExportGetToolOptionValue(ref System.String);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0005 = "ExportGetSetClashCheckOptions(ref GarlaDor.Internal.dotClashCheckOptions_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0006 = "ExportGetSetComponentOptions(ref GarlaDor.Internal.dotComponentOptions_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0007 = "ExportFeatureSupportHandler(ref GarlaDor.GarlaDorInternal.dotFeatureSupportHandler_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0008 = "ExportTestingFeaturesHandler(ref GarlaDor.GarlaDorInternal.dotTestingFeaturesHandler_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0009 = "ExportGetModuleQuery(ref GarlaDor.Internal.dotModuleManagerQuery_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0010 = "ExportGetAnalysisModuleQuery(ref GarlaDor.Internal.DotAnalysisModuleManagerQuery);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0011 = "ExportGetIdentifierByGUID(ref GarlaDor.Internal.dotIdentifierToGUID_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0012 = "ExportGetSessionLogFile(ref GarlaDor.GarlaDorInternal.dotGetAttributeFile_t);System.Boolean;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0013 = "ExportGetAttributeFile(ref GarlaDor.GarlaDorInternal.dotGetAttributeFile_t);System.Boolean;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0014 = "ExportGetModelSessionID();System.String;GarlaDor.GarlaDorInternal.ICDelegate";
	private static string _signature0015 = "ExportGetSessionID();System.String;GarlaDor.GarlaDorInternal.ICDelegate";

	/// <summary>
	/// This writes and reads the struct types used with FormatSpecifier.SimpleStruct, one overload
	/// pair per type. Each Serialize writes the API version and then each field with its own
	/// marker. The matching Deserialize must read the same fields in the same order, because the
	/// stream has no field names and a swapped pair would misread every field after it.
	/// </summary>
	private static class SimpleStructSerializer
	{
		/// <summary>
		/// This is written at the front of every serialized struct and compared with the number at
		/// the front of every struct read back. The shown code never assigns it.
		/// </summary>
		private static readonly int ApiVersion;

		/// <summary>
		/// On the read side, string fields are preceded by an explicit String-marker check, while
		/// non-string fields are read with DeserializeAny alone.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out DotAnalysisModuleManagerQuery value)
		{
			c.DeserializeAny(out int _apiVersion);
			// When the peer's version number differs, this throws InvalidOperationException before
			// any field is read. The out struct is then never filled, and the exception propagates
			// out of the proxy call.
			if (_apiVersion != ApiVersion) { throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _apiVersion, ApiVersion)); }
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.Module);
			c.DeserializeAny(out value.IsPresent);
		}

		/// <summary>
		/// Every field, including the leading version, is preceded by its own control marker. For
		/// this struct that gives six writes after the proxy's outer SimpleStruct marker: an
		/// Unmanaged marker and ApiVersion, a String marker and Module, and an Unmanaged marker and
		/// IsPresent.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in DotAnalysisModuleManagerQuery value) {
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.Module);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.IsPresent);
		}
		
		/// <summary>
		/// This reads the version, the two profile-name strings, the two bolt edge-distance values,
		/// then seven strings, and finishes with GetSet. It mirrors the write order in the
		/// Serialize overload below.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotComponentOptions_t value)
		{
			c.DeserializeAny(out int _apiVersion);
			if (_apiVersion != ApiVersion) { throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _apiVersion, ApiVersion)); }
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.PlateProfileName);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.FoldedPlateProfileName);
			c.DeserializeAny(out value.BoltEdgeDistanceFactor);
			c.DeserializeAny(out value.BoltEdgeDistanceReference);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.BoltStandard);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.BoltSize);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.PartMaterial);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.PartWeldedToPrimaryStartNumber);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.PartWeldedToSecondaryStartNumber);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.LoosePartStartNumber);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.AssemblyLoosePartStartNumber);
			c.DeserializeAny(out value.GetSet);
		}

		/// <summary>
		/// GetSet is written last. Adding or moving a field here requires the same change in the
		/// Deserialize overload above and in the peer's reader.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotComponentOptions_t value) {
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.PlateProfileName);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.FoldedPlateProfileName);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.BoltEdgeDistanceFactor);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.BoltEdgeDistanceReference);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.BoltStandard);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.BoltSize);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.PartMaterial);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.PartWeldedToPrimaryStartNumber);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.PartWeldedToSecondaryStartNumber);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.LoosePartStartNumber);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.AssemblyLoosePartStartNumber);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.GetSet);
		}

		/// <summary>
		/// The option is read as a name and a Type, then one slot for each value kind: bool, int,
		/// string, double, and ValueStringIteration. All slots travel regardless of Type.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotGetAdvancedOption_t value)
		{
			c.DeserializeAny(out int _apiVersion);
			if (_apiVersion != ApiVersion) { throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _apiVersion, ApiVersion)); }
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aName);
			c.DeserializeAny(out value.Type);
			c.DeserializeAny(out value.ValueBool);
			c.DeserializeAny(out value.ValueInt);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aValueString);
			c.DeserializeAny(out value.ValueDouble);
			c.DeserializeAny(out value.ValueStringIteration);
		}

		/// <summary>
		/// Every value slot is written whatever Type says, so the reply can fill any of them.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotGetAdvancedOption_t value) {
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.aName);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.Type);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.ValueBool);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.ValueInt);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.aValueString);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.ValueDouble);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.ValueStringIteration);
		}
		
		/// <summary>
		/// The string module name comes first, followed by the IsPresent and Configuration values,
		/// after the version check.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotModuleManagerQuery_t value)
		{
			c.DeserializeAny(out int _apiVersion);
			if (_apiVersion != ApiVersion) { throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _apiVersion, ApiVersion)); }
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aModule);
			c.DeserializeAny(out value.IsPresent);
			c.DeserializeAny(out value.Configuration);
		}

		/// <summary>
		/// This writes the same three fields as the Deserialize overload above, in the same order,
		/// after the version.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotModuleManagerQuery_t value) {
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.aModule);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.IsPresent);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.Configuration);
		}

		/// <summary>
		/// All seven string fields each need their own String-marker check. Only the final
		/// BuildType is read with DeserializeAny.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotProgramVersion_t value)
		{
			c.DeserializeAny(out int _apiVersion);
			if (_apiVersion != ApiVersion) { throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _apiVersion, ApiVersion)); }
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aProgramVersion);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aBuildNumber);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aRevisionDate);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aCopyRightText);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aLocalAppDataFolder);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aCommonAppDataFolder);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.aFullTSRegistryKeyText);
			c.DeserializeAny(out value.BuildType);
		}

		/// <summary>
		/// This writes seven String-tagged fields and then the Unmanaged BuildType, matching the
		/// read order above.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotProgramVersion_t value) {
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.aProgramVersion);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.aBuildNumber);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.aRevisionDate);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.aCopyRightText);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.aLocalAppDataFolder);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.aCommonAppDataFolder);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.aFullTSRegistryKeyText);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.BuildType);
		}
		
		/// <summary>
		/// Command is read first and before the two strings, which differs from the other structs
		/// where a string leads.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotFeatureSupportHandler_t value)
		{
			c.DeserializeAny(out int _apiVersion);
			if (_apiVersion != ApiVersion) { throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _apiVersion, ApiVersion)); }
			c.DeserializeAny(out value.Command);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.InputParameter);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.OutputParameter);
		}

		/// <summary>
		/// The full request for this struct is: SimpleStruct marker, Unmanaged marker, ApiVersion,
		/// Unmanaged marker, Command, String marker, InputParameter, String marker,
		/// OutputParameter.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotFeatureSupportHandler_t value) {
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.Command);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.InputParameter);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.OutputParameter);
		}
		
		/// <summary>
		/// The unmanaged LocationType sits between the two strings FileName and FilePath, so the
		/// String-marker checks surround it.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotGetAttributeFile_t value)
		{
			c.DeserializeAny(out int _apiVersion);
			if (_apiVersion != ApiVersion) { throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _apiVersion, ApiVersion)); }
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.FileName);
			c.DeserializeAny(out value.LocationType);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.FilePath);
		}

		/// <summary>
		/// The field order here is FileName, LocationType, FilePath, and it must stay in step with
		/// the Deserialize overload above.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotGetAttributeFile_t value) {
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.FileName);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.LocationType);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.FilePath);
		}
		
		/// <summary>
		/// This is identical in layout to the dotFeatureSupportHandler_t reader. The code is
		/// duplicated because the two struct types are distinct.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotTestingFeaturesHandler_t value)
		{
			c.DeserializeAny(out int _apiVersion);
			if (_apiVersion != ApiVersion) { throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _apiVersion, ApiVersion)); }
			c.DeserializeAny(out value.Command);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.InputParameter);
			c.DeserializeSpecialExpected(FormatSpecifier.String);
			c.DeserializeString(out value.OutputParameter);
		}

		/// <summary>
		/// This writes the same sequence as the dotFeatureSupportHandler_t writer: version,
		/// Command, InputParameter and OutputParameter, each with its own marker.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotTestingFeaturesHandler_t value) {
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in ApiVersion);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Unmanaged);
			c.SerializeUnmanaged(in value.Command);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.InputParameter);
			c.SerializeControlData<FormatSpecifier>(FormatSpecifier.String);
			c.SerializeString(value.OutputParameter);
		}
	}
}
