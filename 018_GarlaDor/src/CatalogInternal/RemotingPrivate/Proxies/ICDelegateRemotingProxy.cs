/*
 * Implements ICDelegate by forwarding each call to a remote object. Every method opens a command
 * from the RemotingProxy base and writes a header holding ObjectId, that member's token and its
 * signature. It then writes each argument behind a FormatSpecifier marker and flushes. Next it
 * reads the response header, which overwrites the member's token field, then the int result, then
 * the new values of any ref arguments in parameter order. The marker picks the codec: primitives
 * use SerializeUnmanaged, strings SerializeString, profile items and the subtype enumerator
 * SerializeObject, and the other structs SimpleStructSerializer.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.CatalogInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
	{
		/// <summary>
		/// Member token for ExportEnumerateProfiles: the method sends this value in its request
		/// header and stores whatever the response header returns, so each call sends the token
		/// from the previous response.
		/// </summary>
		private int _memberToken0001;
		/// <summary>
		/// Same role for ExportSelectProfileItem; tokens 0003 through 0020 likewise belong, in
		/// order, to the methods declared below, each read and rewritten only by its own method.
		/// </summary>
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
		private int _memberToken0016;
		private int _memberToken0017;
		private int _memberToken0018;
		private int _memberToken0019;
		private int _memberToken0020;
		private int _memberToken0021;
		private int _memberToken0022;
		private int _memberToken0023;
		private int _memberToken0024;
		private int _memberToken0025;
		private int _memberToken0026;
		private int _memberToken0027;
		private int _memberToken0028;
		private int _memberToken0029;
		private int _memberToken0030;
		private int _memberToken0031;
		private int _memberToken0032;
		private int _memberToken0033;
		private int _memberToken0034;
		private int _memberToken0035;
		private int _memberToken0036;
		private int _memberToken0037;
		private int _memberToken0038;
		private int _memberToken0039;
		private int _memberToken0040;
		private int _memberToken0041;
		private int _memberToken0042;
		private int _memberToken0043;
		private int _memberToken0044;
		private int _memberToken0045;
		private int _memberToken0046;
		private int _memberToken0047;
		private int _memberToken0048;
		private int _memberToken0049;
		private int _memberToken0050;
		private int _memberToken0051;
		private int _memberToken0052;
		private int _memberToken0053;
		private int _memberToken0054;
		private int _memberToken0055;
		private int _memberToken0056;
		private int _memberToken0057;
		private int _memberToken0058;
		private int _memberToken0059;
		private int _memberToken0060;
		private int _memberToken0061;
		private int _memberToken0062;
		private int _memberToken0063;
		private int _memberToken0064;
		private int _memberToken0065;
		private int _memberToken0066;
		private int _memberToken0067;
		private int _memberToken0068;
		private int _memberToken0069;
		private int _memberToken0070;
		private int _memberToken0071;
		private int _memberToken0072;
		private int _memberToken0073;
		private int _memberToken0074;
		private int _memberToken0075;
		private int _memberToken0076;
		private int _memberToken0077;
		private int _memberToken0078;
		private int _memberToken0079;
		private int _memberToken0080;
		private int _memberToken0081;
		private int _memberToken0082;
		private int _memberToken0083;
		private int _memberToken0084;
		
		/// <summary>
		/// Hands the setup straight to RemotingProxy, whose NewCommand opens the connection that
		/// every method here uses; the proxy adds no setup of its own.
		/// </summary>
		public ICDelegateRemotingProxy(RemotingProxySetup setup): base(setup)
		{
		}
		
		/// <summary>
		/// Sends the enumerator struct by value through SimpleStructSerializer and replaces the
		/// caller's arg0 with the struct that comes back, so whatever the remote side wrote into it
		/// reaches the caller.
		/// </summary>
		int ICDelegate.ExportEnumerateProfiles(ref dotcatProfileItemEnumerator_t arg0)
		{
			// The using block disposes the connection on every exit, so Dispose still runs when a
			// serializer or header read throws partway through the exchange.
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				// Written before any argument, the header carries the target ObjectId, the token
				// last returned for this member and this member's fixed signature.
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0001, ICDelegateRemotingProxy._signature0001);
				
				// Each argument is preceded by a FormatSpecifier marker naming its encoding;
				// IsotropicStruct pairs with SimpleStructSerializer on both the write and the read
				// side.
				FormatSpecifier format = FormatSpecifier.IsotropicStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				// Flush ends the request side; every read below comes after it and follows the
				// same argument order as the writes above.
				remoteConnection.Flush();
				
				// The response header overwrites _memberToken0001, so the token sent on the next
				// call is the one this response returned.
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0001);
				int result;
				// The int result is read before any ref argument and returned unchanged; the proxy
				// does not interpret it.
				remoteConnection.DeserializeAny<int>(out result);
				// Reads the marker that precedes the returned struct, passing IsotropicStruct as
				// the value expected there, then decodes the struct with the same serializer used
				// to send it.
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IsotropicStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}
		
		/// <summary>
		/// Sends the profile item as a Storable object and reads it back with DeserializeAny, with
		/// no expected-marker read in between, unlike the struct path; the returned item replaces
		/// the caller's arg0.
		/// </summary>
		int ICDelegate.ExportSelectProfileItem(ref dotcatProfileItem_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0002, ICDelegateRemotingProxy._signature0002);
				FormatSpecifier format = FormatSpecifier.Storable;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				// SerializeObject takes arg0 by ref, and because arg0 is itself a ref parameter
				// this reaches the caller's variable; the response read below overwrites it in any
				// case.
				remoteConnection.SerializeObject<dotcatProfileItem_t>(ref arg0);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0002);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotcatProfileItem_t>(out arg0, null);
				return result;
			}
		}
		
		/// <summary>
		/// Same exchange as ExportSelectProfileItem under token and signature 0003: one Storable
		/// item out, then the result and the updated item back.
		/// </summary>
		int ICDelegate.ExportSelectParametricProfileItemByPrefix(ref dotcatProfileItem_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0003, ICDelegateRemotingProxy._signature0003);
				FormatSpecifier format = FormatSpecifier.Storable;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeObject<dotcatProfileItem_t>(ref arg0);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0003);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotcatProfileItem_t>(out arg0, null);
				return result;
			}
		}
		
		/// <summary>
		/// Same single-item Storable round trip, under token and signature 0004.
		/// </summary>
		int ICDelegate.ExportSelectParametricProfileItemByTypeAndSubType(ref dotcatProfileItem_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0004, ICDelegateRemotingProxy._signature0004);
				FormatSpecifier format = FormatSpecifier.Storable;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeObject<dotcatProfileItem_t>(ref arg0);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0004);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotcatProfileItem_t>(out arg0, null);
				return result;
			}
		}
		
		/// <summary>
		/// Same single-item Storable round trip, under token and signature 0005.
		/// </summary>
		int ICDelegate.ExportSelectParametricProfileItemByProfileName(ref dotcatProfileItem_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0005, ICDelegateRemotingProxy._signature0005);
				FormatSpecifier format = FormatSpecifier.Storable;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeObject<dotcatProfileItem_t>(ref arg0);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0005);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotcatProfileItem_t>(out arg0, null);
				return result;
			}
		}
		
		/// <summary>
		/// Three ints go out as IsotropicPrimitive values ahead of the Storable item, giving four
		/// marker/value pairs in parameter order; only arg3 is read back, because the ints are
		/// by-value parameters.
		/// </summary>
		int ICDelegate.ExportSelectProfileItemByTypeAndSubType(int arg0, int arg1, int arg2, ref dotcatProfileItem_t arg3)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0006, ICDelegateRemotingProxy._signature0006);
				FormatSpecifier format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				// SerializeUnmanaged takes a ref, but arg0 is a by-value parameter, so the ref
				// points at this method's copy and cannot change the caller's int.
				remoteConnection.SerializeUnmanaged<int>(ref arg0);
				// format is reset before every argument rather than reused: SerializeControlData
				// takes it by ref, and resetting keeps each marker independent of whatever the
				// previous call left in the variable.
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg1);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg2);
				format = FormatSpecifier.Storable;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeObject<dotcatProfileItem_t>(ref arg3);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0006);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotcatProfileItem_t>(out arg3, null);
				return result;
			}
		}
		
		/// <summary>
		/// Example layout for AddCrossSection("x", 1, 2.5, 3, 4): the header, then IsotropicObject
		/// with the string, then IsotropicPrimitive with 1, 2.5, 3 and 4 in turn. The response is a
		/// header and one int. No argument is ref, so nothing else is read back.
		/// </summary>
		int ICDelegate.AddCrossSection(string arg0, int arg1, double arg2, int arg3, int arg4)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0007, ICDelegateRemotingProxy._signature0007);
				// Strings always travel under the IsotropicObject marker through SerializeString,
				// and being by-value they are never read back.
				FormatSpecifier format = FormatSpecifier.IsotropicObject;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeString(arg0);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg1);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				// The double uses the same IsotropicPrimitive marker and SerializeUnmanaged path
				// as the ints; only the generic type argument differs.
				remoteConnection.SerializeUnmanaged<double>(ref arg2);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg3);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg4);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0007);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				return result;
			}
		}
		
		/// <summary>
		/// Same wire shape as AddCrossSection; only the token field and the signature sent in the
		/// header differ, so nothing else in the request tells the two calls apart.
		/// </summary>
		int ICDelegate.ModifyCrossSection(string arg0, int arg1, double arg2, int arg3, int arg4)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0008, ICDelegateRemotingProxy._signature0008);
				FormatSpecifier format = FormatSpecifier.IsotropicObject;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeString(arg0);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg1);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<double>(ref arg2);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg3);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg4);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0008);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				return result;
			}
		}
		
		/// <summary>
		/// Sends a string and an int and reads back only the int result; neither by-value argument
		/// is returned.
		/// </summary>
		int ICDelegate.DeleteCrossSection(string arg0, int arg1)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0009, ICDelegateRemotingProxy._signature0009);
				FormatSpecifier format = FormatSpecifier.IsotropicObject;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeString(arg0);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg1);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0009);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				return result;
			}
		}
		
		/// <summary>
		/// Same string-then-ints shape as DeleteCrossSection with one more IsotropicPrimitive int;
		/// the response is the header and the int result only.
		/// </summary>
		int ICDelegate.SetEquivalentType(string arg0, int arg1, int arg2)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0010, ICDelegateRemotingProxy._signature0010);
				FormatSpecifier format = FormatSpecifier.IsotropicObject;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeString(arg0);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg1);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg2);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0010);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				return result;
			}
		}
		
		/// <summary>
		/// Uses all three non-Storable encodings: a string, an int, then the cross-section struct
		/// through SimpleStructSerializer. Only arg2 is ref, so it alone is read back after the
		/// result.
		/// </summary>
		int ICDelegate.GetProfileItemCrossSection(string arg0, int arg1, ref dotcatProfileItemCrossSection_t arg2)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0011, ICDelegateRemotingProxy._signature0011);
				FormatSpecifier format = FormatSpecifier.IsotropicObject;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeString(arg0);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg1);
				format = FormatSpecifier.IsotropicStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg2);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0011);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IsotropicStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg2);
				return result;
			}
		}
		
		/// <summary>
		/// Round-trips the properties enumerator struct the way ExportEnumerateProfiles does its
		/// enumerator: IsotropicStruct out, then the result, the expected marker and the updated
		/// struct back into arg0.
		/// </summary>
		int ICDelegate.ModifyProfileItemProperties(ref dotcatProfileItemPropertiesEnumerator_s arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0012, ICDelegateRemotingProxy._signature0012);
				FormatSpecifier format = FormatSpecifier.IsotropicStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0012);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IsotropicStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}
		
		/// <summary>
		/// Two IsotropicPrimitive ints followed by the cross-section struct; after the result only
		/// the struct is read back into arg2, since the ints are passed by value.
		/// </summary>
		int ICDelegate.GetProfileItemPropertiesByTypeAndSubType(int arg0, int arg1, ref dotcatProfileItemCrossSection_t arg2)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0013, ICDelegateRemotingProxy._signature0013);
				FormatSpecifier format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg0);
				format = FormatSpecifier.IsotropicPrimitive;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeUnmanaged<int>(ref arg1);
				format = FormatSpecifier.IsotropicStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg2);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0013);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IsotropicStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg2);
				return result;
			}
		}
		
		/// <summary>
		/// Two Storable objects go out in parameter order and come back in that same order after
		/// the result; swapping the two reads would decode arg1's data as arg0's type.
		/// </summary>
		int ICDelegate.ExportSelectProfileItemSubTypes(ref dotcatProfileItem_t arg0, ref dotcatProfileItemSubTypeEnumerator_t arg1)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0014, ICDelegateRemotingProxy._signature0014);
				FormatSpecifier format = FormatSpecifier.Storable;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeObject<dotcatProfileItem_t>(ref arg0);
				format = FormatSpecifier.Storable;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeObject<dotcatProfileItemSubTypeEnumerator_t>(ref arg1);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0014);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotcatProfileItem_t>(out arg0, null);
				remoteConnection.DeserializeAny<dotcatProfileItemSubTypeEnumerator_t>(out arg1, null);
				return result;
			}
		}
		
		/// <summary>
		/// arg0 is ref and comes back right after the result, while the string arg1 is only sent,
		/// so the response holds nothing after the item.
		/// </summary>
		int ICDelegate.ExportProfileItemToFile(ref dotcatProfileItem_t arg0, string arg1)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0015, ICDelegateRemotingProxy._signature0015);
				FormatSpecifier format = FormatSpecifier.Storable;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeObject<dotcatProfileItem_t>(ref arg0);
				format = FormatSpecifier.IsotropicObject;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeString(arg1);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0015);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotcatProfileItem_t>(out arg0, null);
				return result;
			}
		}
		
		/// <summary>
		/// The names struct leads the request, followed by two IsotropicObject strings; only the
		/// struct comes back, since the strings are by-value parameters.
		/// </summary>
		int ICDelegate.ExportProfileItemsToFile(ref dotcatProfileNames_t arg0, string arg1, string arg2)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0016, ICDelegateRemotingProxy._signature0016);
				FormatSpecifier format = FormatSpecifier.IsotropicStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				format = FormatSpecifier.IsotropicObject;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeString(arg1);
				format = FormatSpecifier.IsotropicObject;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeString(arg2);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0016);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IsotropicStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}
		
		/// <summary>
		/// Struct path plus one string; the tree path struct is the only value read back after the
		/// result.
		/// </summary>
		int ICDelegate.ExportProfileTreeToFile(ref dotcatProfileTreePath_t arg0, string arg1)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0017, ICDelegateRemotingProxy._signature0017);
				FormatSpecifier format = FormatSpecifier.IsotropicStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				format = FormatSpecifier.IsotropicObject;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeString(arg1);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0017);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IsotropicStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}
		
		/// <summary>
		/// Same single-item Storable round trip as ExportSelectProfileItem, under token and
		/// signature 0018.
		/// </summary>
		int ICDelegate.ExportGetParametricProfilePrefixFromSubtype(ref dotcatProfileItem_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0018, ICDelegateRemotingProxy._signature0018);
				FormatSpecifier format = FormatSpecifier.Storable;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeObject<dotcatProfileItem_t>(ref arg0);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0018);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotcatProfileItem_t>(out arg0, null);
				return result;
			}
		}
		
		/// <summary>
		/// Round-trips a single cross-section struct through the IsotropicStruct path, with no
		/// other arguments.
		/// </summary>
		int ICDelegate.ExportGetProfileCrossSection(ref dotcatCrossSection_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0019, ICDelegateRemotingProxy._signature0019);
				FormatSpecifier format = FormatSpecifier.IsotropicStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0019);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IsotropicStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}
		
		/// <summary>
		/// Both arguments are ref but use different encodings, so the response reads them
		/// differently: arg0 through DeserializeAny with no marker read, then the IsotropicStruct
		/// marker and arg1 through SimpleStructSerializer, in parameter order as in the request.
		/// </summary>
		int ICDelegate.ExportAddProfileItem(ref dotcatProfileItem_t arg0, ref dotcatProfileName_t arg1)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.ExecNoSemiTrusted))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0020, ICDelegateRemotingProxy._signature0020);
				FormatSpecifier format = FormatSpecifier.Storable;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				remoteConnection.SerializeObject<dotcatProfileItem_t>(ref arg0);
				format = FormatSpecifier.IsotropicStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref format);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg1);
				remoteConnection.Flush();
				
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0020);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotcatProfileItem_t>(out arg0, null);
				// This marker read must stay after arg0's read and before arg1's, matching where
				// the struct follows the item in the response.
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.IsotropicStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg1);
				return result;
			}
		}
	}
}
