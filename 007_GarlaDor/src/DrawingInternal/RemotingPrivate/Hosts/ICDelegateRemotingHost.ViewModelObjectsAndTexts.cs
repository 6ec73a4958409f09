/*
 * Serves as the host-side receiver for twenty-three remote calls, each forwarding one incoming
 * request to an export handler on the ICDelegate held in RealObject. Each Invoke_00NN method
 * follows the same sequence. It reads one argument from the connection and calls the handler with
 * that argument by ref. It then writes a response header, the handler's return value and the
 * possibly modified argument back to the same connection, and flushes. Arguments travel in one of
 * two encodings, a struct form through SimpleStructSerializer or an object form through
 * DeserializeAny and SerializeObject, and each method replies in the same encoding it read.
 * Compiler warning CS1591 (missing XML documentation) is disabled for the rest of the file.
 */
#pragma warning disable 1591

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : global::Brimeto.Remoting.Proxies.RemotingHost
    {
		/// <summary>
		/// Handles the ExportViewHandler call for a dotGrView_t. It reads the view in struct form,
		/// lets the handler update it in place, and replies with the handler's ReturnValuesEnum
		/// result followed by the view as it stands after the call. If anything in the try block
		/// throws, the reply holds only an error header.
		/// </summary>
		private void Invoke_0026(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum retVal;

			dotGrView_t view;

			try
			{
				// Consumes the format tag that precedes the argument and states that it must be
				// Struct; the struct reader on the next line then reads the fields that follow the
				// tag.
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				// The argument is the only thing read from the request in this method; memberToken
				// has already been supplied by the caller of this method.
				SimpleStructSerializer.Deserialize(c, out view);

				// The cast sits inside the try, so an InvalidCastException from a RealObject that
				// is not an ICDelegate is reported to the remote side like any handler exception.
				// The ref argument lets the handler change the view that is sent back below.
				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportViewHandler(ref view);
			}
			catch (global::System.Exception e)
			{
				// Error reply: the same memberToken is written with the caught exception in place
				// of a success header, and nothing else follows it. Neither the return value nor
				// the argument is written on this path.
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				// Flushing before the early return pushes the error header out. Without it the
				// reply could sit unsent in the connection.
				c.Flush();

				return;
			}

			// Success reply. A null exception marks the header as successful. Everything written
			// after it forms the reply body in a fixed order: the return value first, then the
			// by-ref argument.
			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// Each value in the body is preceded by a control tag naming its encoding. The return
			// value is tagged Enum here, and the other methods in this file use the same tag for
			// their int results.
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			// Written as raw unmanaged data, so the size on the wire follows the declared type of
			// retVal (ReturnValuesEnum here, int in several other methods).
			c.SerializeUnmanaged(ref retVal);

			// The same local is reused to tag the second value. Struct matches the form the
			// argument was read in on the request side.
			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			// Sends the view after the handler ran, so changes the handler made through ref are
			// seen by the remote side. It is passed with in, so serializing does not modify the
			// local.
			SimpleStructSerializer.Serialize(c, in view);

			// A single flush at the end sends the whole success reply. Exceptions thrown by the
			// serialization calls above are outside the try and are not turned into an error reply
			// here.
			c.Flush();
		}

		/// <summary>
		/// Handles ExportPartHandler for a dotGrPart_t using the object encoding. The reply carries
		/// an int result and the updated part. Apart from the encoding, the steps and their order
		/// match Invoke_0026.
		/// </summary>
		private void Invoke_0027(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrPart_t part;

			try
			{
				// Reads the part through DeserializeAny. Unlike the struct methods, this method
				// makes no explicit format-tag check of its own before reading.
				c.DeserializeAny(out part, null);

				// The int result is kept in retVal and the part is updated by ref. Both are only
				// sent if this call returns normally.
				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportPartHandler(ref part);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			// The argument is tagged Object because it was read through the object path, so the
			// reply mirrors the request encoding.
			format = Brimeto.Remoting.FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			// SerializeObject takes the part by ref. This is the write counterpart of the
			// DeserializeAny read above.
			c.SerializeObject(ref part);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportPartAttributesHandler for dotGrPartAttributes_t in the object encoding. It
		/// follows the same read, call, reply order as Invoke_0027, and replies with an int result
		/// and the updated attributes.
		/// </summary>
		private void Invoke_0028(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrPartAttributes_t attributes;

			try
			{
				c.DeserializeAny(out attributes, null);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportPartAttributesHandler(ref attributes);
			}
			catch (global::System.Exception e)
			{
				// Any failure while reading the attributes or in the handler ends the call here
				// with an error header and no body.
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref attributes);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportBoltHandler for a dotGrBolt_t in the object encoding. The reply holds the
		/// int result and then the bolt as left by the handler.
		/// </summary>
		private void Invoke_0029(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrBolt_t bolt;

			try
			{
				c.DeserializeAny(out bolt, null);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportBoltHandler(ref bolt);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref bolt);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportBoltAttributesHandler for dotGrBoltAttributes_t. The attributes use the
		/// struct encoding, unlike the bolt itself in Invoke_0029, which uses the object encoding.
		/// </summary>
		private void Invoke_0030(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrBoltAttributes_t attributes;

			try
			{
				// The Struct tag must be consumed here before SimpleStructSerializer reads the
				// fields.
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				SimpleStructSerializer.Deserialize(c, out attributes);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportBoltAttributesHandler(ref attributes);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			// The reply uses the Struct tag to match the struct read above. Mixing encodings
			// between request and reply would break the symmetry the other methods keep.
			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in attributes);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportEdgeChamferHandler for a dotGrEdgeChamfer_t in the object encoding. It
		/// replies with the int result, then the chamfer.
		/// </summary>
		private void Invoke_0031(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrEdgeChamfer_t chamfer;

			try
			{
				c.DeserializeAny(out chamfer, null);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportEdgeChamferHandler(ref chamfer);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref chamfer);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportEdgeChamferAttributesHandler for dotGrEdgeChamferAttributes_t in the
		/// struct encoding. It replies with the int result and the attributes after the call.
		/// </summary>
		private void Invoke_0032(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrEdgeChamferAttributes_t attributes;

			try
			{
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				SimpleStructSerializer.Deserialize(c, out attributes);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportEdgeChamferAttributesHandler(ref attributes);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in attributes);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportPourHandler for a dotGrPour_t in the object encoding. It uses the same
		/// header, Enum-tagged result and Object-tagged argument order as the other object-encoded
		/// methods.
		/// </summary>
		private void Invoke_0033(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrPour_t pour;

			try
			{
				c.DeserializeAny(out pour, null);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportPourHandler(ref pour);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref pour);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportPourAttributesHandler for dotGrPourAttributes_t in the struct encoding,
		/// with an int result.
		/// </summary>
		private void Invoke_0034(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrPourAttributes_t attributes;

			try
			{
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				SimpleStructSerializer.Deserialize(c, out attributes);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportPourAttributesHandler(ref attributes);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in attributes);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportPourBreakHandler for a dotGrPourBreak_t in the object encoding. The result
		/// type is ReturnValuesEnum rather than int, but it is still tagged Enum and written as
		/// unmanaged data.
		/// </summary>
		private void Invoke_0035(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum retVal;

			dotGrPourBreak_t pourBreak;

			try
			{
				c.DeserializeAny(out pourBreak, null);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportPourBreakHandler(ref pourBreak);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref pourBreak);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportPourBreakAttributesHandler for dotGrPourBreakAttributes_t in the struct
		/// encoding, with a ReturnValuesEnum result.
		/// </summary>
		private void Invoke_0036(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum retVal;

			dotGrPourBreakAttributes_t attributes;

			try
			{
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				SimpleStructSerializer.Deserialize(c, out attributes);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportPourBreakAttributesHandler(ref attributes);
			}
			catch (global::System.Exception e)
			{
				// The error path is the same in every method: a header with the exception, a
				// flush, then return, so no success header can follow it.
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in attributes);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportConnectionHandler for a dotGrConnection_t in the object encoding,
		/// returning an int result and the connection data as updated.
		/// </summary>
		private void Invoke_0037(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrConnection_t connection;

			try
			{
				c.DeserializeAny(out connection, null);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportConnectionHandler(ref connection);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref connection);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportSurfacingHandler for a dotGrSurfacing_t in the object encoding, returning
		/// an int result and the surfacing.
		/// </summary>
		private void Invoke_0038(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrSurfacing_t surfacing;

			try
			{
				c.DeserializeAny(out surfacing, null);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportSurfacingHandler(ref surfacing);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref surfacing);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportSurfacingAttributesHandler for dotGrSurfacingAttributes_t in the struct
		/// encoding, with an int result.
		/// </summary>
		private void Invoke_0039(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrSurfacingAttributes_t attributes;

			try
			{
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				SimpleStructSerializer.Deserialize(c, out attributes);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportSurfacingAttributesHandler(ref attributes);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in attributes);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportWeldHandler for a dotGrWeld_t in the object encoding, with a
		/// ReturnValuesEnum result.
		/// </summary>
		private void Invoke_0040(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum retVal;

			dotGrWeld_t weld;

			try
			{
				c.DeserializeAny(out weld, null);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportWeldHandler(ref weld);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref weld);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportWeldAttributesHandler for dotGrWeldAttributes_t in the struct encoding,
		/// with a ReturnValuesEnum result.
		/// </summary>
		private void Invoke_0041(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum retVal;

			dotGrWeldAttributes_t attributes;

			try
			{
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				SimpleStructSerializer.Deserialize(c, out attributes);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportWeldAttributesHandler(ref attributes);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in attributes);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportWeldMarkHandler for a dotGrWeldMark_t. Here the main item itself, not only
		/// its attributes, travels in the struct encoding. The result is an int.
		/// </summary>
		private void Invoke_0042(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrWeldMark_t mark;

			try
			{
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				SimpleStructSerializer.Deserialize(c, out mark);

				// The mark is passed by ref, so the struct written back below can differ from the
				// one that was read.
				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportWeldMarkHandler(ref mark);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in mark);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportWeldMarkAttributesHandler for dotGrWeldMarkAttributes_t in the struct
		/// encoding, with an int result.
		/// </summary>
		private void Invoke_0043(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrWeldMarkAttributes_t attributes;

			try
			{
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				SimpleStructSerializer.Deserialize(c, out attributes);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportWeldMarkAttributesHandler(ref attributes);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in attributes);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportTextHandler for a dotGrText_t in the struct encoding, with a
		/// ReturnValuesEnum result and the text struct after the call.
		/// </summary>
		private void Invoke_0044(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum retVal;

			dotGrText_t text;

			try
			{
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				SimpleStructSerializer.Deserialize(c, out text);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportTextHandler(ref text);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in text);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportTextAttributesHandler for dotGrTextAttributes_t in the struct encoding,
		/// with an int result.
		/// </summary>
		private void Invoke_0045(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			int retVal;

			dotGrTextAttributes_t attributes;

			try
			{
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				SimpleStructSerializer.Deserialize(c, out attributes);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportTextAttributesHandler(ref attributes);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in attributes);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportEmbeddedObjectHandler for a dotGrEmbeddedObject_t. Despite the name, it
		/// uses the struct encoding rather than the object encoding. The result is a
		/// ReturnValuesEnum.
		/// </summary>
		private void Invoke_0046(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum retVal;

			dotGrEmbeddedObject_t embeddedObject;

			try
			{
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				SimpleStructSerializer.Deserialize(c, out embeddedObject);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportEmbeddedObjectHandler(ref embeddedObject);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in embeddedObject);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportEmbeddedObjectAttributesHandler for dotGrEmbeddedObjectAttributes_t in the
		/// struct encoding, with a ReturnValuesEnum result.
		/// </summary>
		private void Invoke_0047(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum retVal;

			dotGrEmbeddedObjectAttributes_t attributes;

			try
			{
				c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Struct);

				SimpleStructSerializer.Deserialize(c, out attributes);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportEmbeddedObjectAttributesHandler(ref attributes);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Struct;
			c.SerializeControlData(ref format);
			SimpleStructSerializer.Serialize(c, in attributes);

			c.Flush();
		}

		/// <summary>
		/// Handles ExportReferenceModelHandler for a dotGrReferenceModel_t in the object encoding,
		/// with a ReturnValuesEnum result. It replies in the same header, result, argument, flush
		/// order as the other methods.
		/// </summary>
		private void Invoke_0048(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			ReturnValuesEnum retVal;

			dotGrReferenceModel_t referenceModel;

			try
			{
				c.DeserializeAny(out referenceModel, null);

				retVal = ((GarlaDor.DrawingInternal.ICDelegate) this.RealObject).ExportReferenceModelHandler(ref referenceModel);
			}
			catch (global::System.Exception e)
			{
				global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();

				return;
			}

			global::Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref retVal);

			format = Brimeto.Remoting.FormatSpecifier.Object;
			c.SerializeControlData(ref format);
			// The reference model goes back by ref through SerializeObject after the Object tag,
			// matching the DeserializeAny read at the start of this method.
			c.SerializeObject(ref referenceModel);

			c.Flush();
		}
	}
}
