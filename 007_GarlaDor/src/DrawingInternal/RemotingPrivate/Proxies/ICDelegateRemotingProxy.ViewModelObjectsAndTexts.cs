/*
 * Forwards each ICDelegate member listed here to a remote object. Each explicit implementation
 * opens an InvokeMemberCommand command. It writes a request header that names the target by
 * ObjectId, a per-member token and a per-member signature, then writes the ref argument and
 * flushes. It then reads the reply header, the result, and the argument's new value back into the
 * caller's variable. Arguments travel in one of two encodings chosen per method:
 * SimpleStructSerializer framed by a SimpleStructFormat tag that the reply repeats, or the
 * connection's own object serialization framed by ObjectFormat. The only state touched is each
 * member's token field, which the reply header overwrites and the next call to that member sends
 * again.
 */
using GarlaDor.DrawingInternal;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
	{
		/// <summary>
		/// Command kind passed to NewCommand by every method in this file. All of them issue the
		/// same invoke-member command and differ only in the token and signature written into the
		/// header.
		/// </summary>
		private const CommandType InvokeMemberCommand = (CommandType)3;

		/// <summary>
		/// Format tag written before an argument that goes out through SerializeObject. Replies on
		/// this path are not checked for a tag before the argument is read back.
		/// </summary>
		private const FormatSpecifier ObjectFormat = (FormatSpecifier)1;

		/// <summary>
		/// Format tag written before an argument encoded with SimpleStructSerializer. The reply is
		/// expected to carry the same tag ahead of the returned struct.
		/// </summary>
		private const FormatSpecifier SimpleStructFormat = (FormatSpecifier)6;

		/// <summary>
		/// Struct-path round trip, the pattern most members here share. The request is header,
		/// SimpleStructFormat tag, struct. The reply is header, result, SimpleStructFormat tag,
		/// struct. The struct from the reply overwrites the caller's arg0, so changes made on the
		/// remote side come back through the ref.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportMarkElementListHandler(ref dotGrElementList_t arg0)
		{
			// The using block disposes the connection when the call returns or when any step
			// throws, so a failed read still releases it.
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				// _memberToken0024 and _signature0024 belong to this member only. A new member
				// needs its own pair; if two members shared one, they would send and overwrite the
				// same token.
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0024, ICDelegateRemotingProxy._signature0024);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				// The tag goes out as control data ahead of the payload and must match the encoder
				// used on the next line.
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				// Pushes the buffered request out. Nothing is read from the connection before this
				// point.
				remoteConnection.Flush();
				// The reply header writes a token back into the same field that was just sent, so
				// the next call to this member sends whatever this reply held.
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0024);
				ReturnValuesEnum result;
				// Reads follow the reply's layout in sequence: the result first, then the tagged
				// argument.
				remoteConnection.DeserializeAny<ReturnValuesEnum>(out result);
				// Expects the reply to carry the SimpleStructFormat tag before the struct,
				// mirroring the tag sent with the request.
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				// out arg0 assigns through the ref parameter, so the value passed in is replaced
				// wholesale by the reply's struct rather than merged with it.
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Same struct-path round trip and argument type as ExportMarkElementListHandler. Here the
		/// result is read as an int, and the member is identified by _memberToken0025 and
		/// _signature0025.
		/// </summary>
		int ICDelegate.ImportMarkElementListHandler(ref dotGrElementList_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0025, ICDelegateRemotingProxy._signature0025);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				// As in every member here, the token field now holds the value from this reply.
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0025);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Struct-path round trip for a view argument that returns ReturnValuesEnum, keyed by the
		/// token and signature numbered 0026.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportViewHandler(ref dotGrView_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0026, ICDelegateRemotingProxy._signature0026);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0026);
				ReturnValuesEnum result;
				remoteConnection.DeserializeAny<ReturnValuesEnum>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// First object-path member in this file. The request is header, ObjectFormat tag, object.
		/// The reply is header, int result, object, with no format tag read before the argument.
		/// </summary>
		int ICDelegate.ExportPartHandler(ref dotGrPart_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0027, ICDelegateRemotingProxy._signature0027);
				FormatSpecifier formatSpecifier = ObjectFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				// Writes the argument through the connection's own serializer instead of
				// SimpleStructSerializer. The tag written just above must stay ObjectFormat for
				// this encoder.
				remoteConnection.SerializeObject<dotGrPart_t>(ref arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0027);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				// Replaces the caller's arg0 with the object from the reply. Every object-path
				// read in this file passes null as the second argument.
				remoteConnection.DeserializeAny<dotGrPart_t>(out arg0, null);
				return result;
			}
		}

		/// <summary>
		/// Object path with an int result, keyed by 0028. Among the members whose names end in
		/// Attributes, this is the only one on the object path; the rest use
		/// SimpleStructSerializer.
		/// </summary>
		int ICDelegate.ExportPartAttributesHandler(ref dotGrPartAttributes_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0028, ICDelegateRemotingProxy._signature0028);
				FormatSpecifier formatSpecifier = ObjectFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeObject<dotGrPartAttributes_t>(ref arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0028);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				// As in every object-path member, no DeserializeSpecialExpected call precedes this
				// read.
				remoteConnection.DeserializeAny<dotGrPartAttributes_t>(out arg0, null);
				return result;
			}
		}

		/// <summary>
		/// Object path with an int result, keyed by 0029. The bolt's attributes use the struct path
		/// in the next member.
		/// </summary>
		int ICDelegate.ExportBoltHandler(ref dotGrBolt_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0029, ICDelegateRemotingProxy._signature0029);
				FormatSpecifier formatSpecifier = ObjectFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeObject<dotGrBolt_t>(ref arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0029);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotGrBolt_t>(out arg0, null);
				return result;
			}
		}

		/// <summary>
		/// Struct path with an int result, keyed by 0030. Its encoding differs from
		/// ExportBoltHandler just above, so the two cannot share a serialization route.
		/// </summary>
		int ICDelegate.ExportBoltAttributesHandler(ref dotGrBoltAttributes_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0030, ICDelegateRemotingProxy._signature0030);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0030);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Object path with an int result, keyed by 0031.
		/// </summary>
		int ICDelegate.ExportEdgeChamferHandler(ref dotGrEdgeChamfer_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0031, ICDelegateRemotingProxy._signature0031);
				FormatSpecifier formatSpecifier = ObjectFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeObject<dotGrEdgeChamfer_t>(ref arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0031);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotGrEdgeChamfer_t>(out arg0, null);
				return result;
			}
		}

		/// <summary>
		/// Struct path with an int result, keyed by 0032. As on every struct-path member, the
		/// returned struct is read only after the result and the repeated tag.
		/// </summary>
		int ICDelegate.ExportEdgeChamferAttributesHandler(ref dotGrEdgeChamferAttributes_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0032, ICDelegateRemotingProxy._signature0032);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0032);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Object path with an int result, keyed by 0033.
		/// </summary>
		int ICDelegate.ExportPourHandler(ref dotGrPour_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0033, ICDelegateRemotingProxy._signature0033);
				FormatSpecifier formatSpecifier = ObjectFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeObject<dotGrPour_t>(ref arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0033);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotGrPour_t>(out arg0, null);
				return result;
			}
		}

		/// <summary>
		/// Struct path with an int result, keyed by 0034.
		/// </summary>
		int ICDelegate.ExportPourAttributesHandler(ref dotGrPourAttributes_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0034, ICDelegateRemotingProxy._signature0034);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0034);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Object path returning ReturnValuesEnum, keyed by 0035. Return type is independent of
		/// encoding across this file; each method reads the type its own signature declares.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportPourBreakHandler(ref dotGrPourBreak_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0035, ICDelegateRemotingProxy._signature0035);
				FormatSpecifier formatSpecifier = ObjectFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeObject<dotGrPourBreak_t>(ref arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0035);
				ReturnValuesEnum result;
				remoteConnection.DeserializeAny<ReturnValuesEnum>(out result);
				// The reply's object replaces arg0 here as well; the argument read is the same
				// whatever the return type.
				remoteConnection.DeserializeAny<dotGrPourBreak_t>(out arg0, null);
				return result;
			}
		}

		/// <summary>
		/// Struct path returning ReturnValuesEnum, keyed by 0036.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportPourBreakAttributesHandler(ref dotGrPourBreakAttributes_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0036, ICDelegateRemotingProxy._signature0036);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0036);
				ReturnValuesEnum result;
				remoteConnection.DeserializeAny<ReturnValuesEnum>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Object path with an int result, keyed by 0037.
		/// </summary>
		int ICDelegate.ExportConnectionHandler(ref dotGrConnection_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0037, ICDelegateRemotingProxy._signature0037);
				FormatSpecifier formatSpecifier = ObjectFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeObject<dotGrConnection_t>(ref arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0037);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotGrConnection_t>(out arg0, null);
				return result;
			}
		}

		/// <summary>
		/// Object path with an int result, keyed by 0038.
		/// </summary>
		int ICDelegate.ExportSurfacingHandler(ref dotGrSurfacing_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0038, ICDelegateRemotingProxy._signature0038);
				FormatSpecifier formatSpecifier = ObjectFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeObject<dotGrSurfacing_t>(ref arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0038);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeAny<dotGrSurfacing_t>(out arg0, null);
				return result;
			}
		}

		/// <summary>
		/// Struct path with an int result, keyed by 0039.
		/// </summary>
		int ICDelegate.ExportSurfacingAttributesHandler(ref dotGrSurfacingAttributes_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0039, ICDelegateRemotingProxy._signature0039);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0039);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Object path returning ReturnValuesEnum, keyed by 0040.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportWeldHandler(ref dotGrWeld_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0040, ICDelegateRemotingProxy._signature0040);
				FormatSpecifier formatSpecifier = ObjectFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeObject<dotGrWeld_t>(ref arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0040);
				ReturnValuesEnum result;
				remoteConnection.DeserializeAny<ReturnValuesEnum>(out result);
				remoteConnection.DeserializeAny<dotGrWeld_t>(out arg0, null);
				return result;
			}
		}

		/// <summary>
		/// Struct path returning ReturnValuesEnum, keyed by 0041.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportWeldAttributesHandler(ref dotGrWeldAttributes_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0041, ICDelegateRemotingProxy._signature0041);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0041);
				ReturnValuesEnum result;
				remoteConnection.DeserializeAny<ReturnValuesEnum>(out result);
				// The tag check sits between the result and the struct, as in the other
				// struct-path members. Moving it after the Deserialize call would read the start
				// of the struct as a tag.
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Struct path with an int result, keyed by 0042. Unlike ExportWeldHandler, the weld mark
		/// itself travels on the struct path.
		/// </summary>
		int ICDelegate.ExportWeldMarkHandler(ref dotGrWeldMark_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0042, ICDelegateRemotingProxy._signature0042);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0042);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Struct path with an int result, keyed by 0043.
		/// </summary>
		int ICDelegate.ExportWeldMarkAttributesHandler(ref dotGrWeldMarkAttributes_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0043, ICDelegateRemotingProxy._signature0043);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0043);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Struct path returning ReturnValuesEnum, keyed by 0044. Text and its attributes both use
		/// the struct path and differ only in return type.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportTextHandler(ref dotGrText_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0044, ICDelegateRemotingProxy._signature0044);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0044);
				ReturnValuesEnum result;
				remoteConnection.DeserializeAny<ReturnValuesEnum>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				// The struct read here replaces the caller's text value once the result and tag
				// have been consumed.
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Struct path with an int result, keyed by 0045.
		/// </summary>
		int ICDelegate.ExportTextAttributesHandler(ref dotGrTextAttributes_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0045, ICDelegateRemotingProxy._signature0045);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0045);
				int result;
				remoteConnection.DeserializeAny<int>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Struct path returning ReturnValuesEnum, keyed by 0046.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportEmbeddedObjectHandler(ref dotGrEmbeddedObject_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0046, ICDelegateRemotingProxy._signature0046);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0046);
				ReturnValuesEnum result;
				remoteConnection.DeserializeAny<ReturnValuesEnum>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Struct path returning ReturnValuesEnum, keyed by 0047. Its shape matches the previous
		/// member apart from the argument type and the token pair.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportEmbeddedObjectAttributesHandler(ref dotGrEmbeddedObjectAttributes_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0047, ICDelegateRemotingProxy._signature0047);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0047);
				ReturnValuesEnum result;
				remoteConnection.DeserializeAny<ReturnValuesEnum>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Object path returning ReturnValuesEnum, keyed by 0048. It is the last object-path member
		/// in this file.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportReferenceModelHandler(ref dotGrReferenceModel_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0048, ICDelegateRemotingProxy._signature0048);
				FormatSpecifier formatSpecifier = ObjectFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeObject<dotGrReferenceModel_t>(ref arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0048);
				ReturnValuesEnum result;
				remoteConnection.DeserializeAny<ReturnValuesEnum>(out result);
				// The reply's object overwrites the caller's reference-model value; no tag is
				// expected before it.
				remoteConnection.DeserializeAny<dotGrReferenceModel_t>(out arg0, null);
				return result;
			}
		}

		/// <summary>
		/// Struct path returning ReturnValuesEnum, keyed by 0049.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportReferenceModelAttributesHandler(ref dotGrReferenceModelAttributes_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0049, ICDelegateRemotingProxy._signature0049);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0049);
				ReturnValuesEnum result;
				remoteConnection.DeserializeAny<ReturnValuesEnum>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}

		/// <summary>
		/// Struct path returning ReturnValuesEnum, keyed by 0050, the highest token number in this
		/// file.
		/// </summary>
		ReturnValuesEnum ICDelegate.ExportTextFileHandler(ref dotGrTextFile_t arg0)
		{
			using (IRemoteConnection remoteConnection = base.NewCommand(InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0050, ICDelegateRemotingProxy._signature0050);
				FormatSpecifier formatSpecifier = SimpleStructFormat;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0050);
				ReturnValuesEnum result;
				remoteConnection.DeserializeAny<ReturnValuesEnum>(out result);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(SimpleStructFormat);
				// The reply's struct replaces the caller's value last, after the header, the
				// result and the SimpleStructFormat tag.
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
				return result;
			}
		}
	}
}
