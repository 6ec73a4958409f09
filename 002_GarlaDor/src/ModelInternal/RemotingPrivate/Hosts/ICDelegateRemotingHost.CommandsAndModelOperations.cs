/*
 * Handles remote calls on the host side, one Invoke_ handler per call. Each handler reads the
 * call's arguments from the connection in a fixed order, casts base.RealObject to ICDelegate,
 * calls one member on it and writes the reply to the same connection. A successful reply holds a
 * header carrying memberToken, then the int return value, then every by-ref argument in the order
 * it was read, each behind its own control tag. If reading or the call throws, the reply is only a
 * header carrying the exception. The other end must read the fields in exactly this order and with
 * these tags.
 */
using System;
using System.Runtime.CompilerServices;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		/// <summary>
		/// Forwards a call to ExportShadowArea. areaPolys is both input and output: it is read from
		/// the request, passed by ref so the target can change it, and sent back after the return
		/// value.
		/// </summary>
		private void Invoke_0370(IRemoteConnection c, int memberToken)
		{
			// The locals are declared outside the try so the write-back code after it can use
			// them. They are definitely assigned there because the catch block always returns.
			int returnValue;
			dotAreaPolygons_t areaPolys;
			try
			{
				// Before a struct is read with SimpleStructSerializer, a tag of 6 is checked on
				// the stream. The reply writes the same tag before it writes the struct back. Any
				// exception thrown by this check, by the read or by the target call ends up in the
				// catch below.
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out areaPolys);
				returnValue = ((ICDelegate)base.RealObject).ExportShadowArea(ref areaPolys);
			}
			catch (Exception serverMod)
			{
				// Error path: the header takes the exception and the reply is flushed at once. No
				// return value and no arguments follow it, so the other end gets a header only.
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			// Success header without an exception; the return value and the echoed arguments must
			// follow in this order.
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			// The int return value goes out first, behind a control tag of 2. Every handler here
			// uses tag 2 before values written with SerializeUnmanaged.
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			// Sends areaPolys back after the call, so the caller sees any changes ExportShadowArea
			// made through the ref parameter.
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in areaPolys);
			// Each path ends with exactly one Flush, which sends the buffered reply.
			c.Flush();
		}

		/// <summary>
		/// Same wire layout as Invoke_0370, with the call going to ExportShadowAreaComplement. The
		/// reply is header, tag 2 and int, then tag 6 and the updated areaPolys.
		/// </summary>
		private void Invoke_0371(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotAreaPolygons_t areaPolys;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out areaPolys);
				returnValue = ((ICDelegate)base.RealObject).ExportShadowAreaComplement(ref areaPolys);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in areaPolys);
			c.Flush();
		}

		/// <summary>
		/// Takes two inputs of different kinds. guid is a struct read after a tag-6 check, while
		/// objectColor is read with DeserializeAny, with no separate expected-tag call before it.
		/// Both are passed by ref to ExportGetColorRepresentationForObject.
		/// </summary>
		private void Invoke_0372(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotIdentifier_t guid;
			dotColor_t objectColor;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out guid);
				// The color is read straight after the guid. Swapping these two reads would
				// misalign the stream for every field after them.
				c.DeserializeAny<dotColor_t>(out objectColor);
				returnValue = ((ICDelegate)base.RealObject).ExportGetColorRepresentationForObject(ref guid, ref objectColor);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			// Both arguments are written back in the order they were read: guid behind tag 6 with
			// the struct serializer, then objectColor behind tag 2 as an unmanaged value.
			SimpleStructSerializer.Serialize(c, in guid);
			IRemoteConnection nextArgConnection = c;
			specifier = (FormatSpecifier)2;
			nextArgConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref objectColor);
			c.Flush();
		}

		/// <summary>
		/// The first argument, newExternalId, is a plain int passed by value. Only objectGuid is
		/// passed by ref, so only objectGuid is echoed in the reply.
		/// </summary>
		private void Invoke_0373(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			int newExternalId;
			dotIdentifier_t objectGuid;
			try
			{
				// The int is read before the tag check for the struct, so the request carries the
				// int first and then the tagged struct.
				c.DeserializeAny<int>(out newExternalId);
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out objectGuid);
				returnValue = ((ICDelegate)base.RealObject).ExportGetReferenceModelObjectByExternalGuid(newExternalId, ref objectGuid);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			// newExternalId is not written back. The reply ends after the return value and the
			// single objectGuid struct.
			SimpleStructSerializer.Serialize(c, in objectGuid);
			c.Flush();
		}

		/// <summary>
		/// Reads two identifiers, each behind its own tag-6 check, and passes both by ref to
		/// ExportCheckObject1ModifiedAfterObject2.
		/// </summary>
		private void Invoke_0374(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotIdentifier_t guid1;
			dotIdentifier_t guid2;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out guid1);
				// The second identifier needs its own tag check, because each struct on the stream
				// is preceded by its own tag.
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out guid2);
				returnValue = ((ICDelegate)base.RealObject).ExportCheckObject1ModifiedAfterObject2(ref guid1, ref guid2);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			// Worked sequence for a successful reply: header with memberToken, tag 2, int result,
			// tag 6, guid1, tag 6, guid2, then flush.
			SimpleStructSerializer.Serialize(c, in guid1);
			IRemoteConnection nextArgConnection = c;
			specifier = (FormatSpecifier)6;
			nextArgConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in guid2);
			c.Flush();
		}

		/// <summary>
		/// Round-trips one identifier through ExportObjectIncludedToCopyOrMoveOperation and sends
		/// it back after the result.
		/// </summary>
		private void Invoke_0375(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotIdentifier_t includedObjectGuid;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out includedObjectGuid);
				returnValue = ((ICDelegate)base.RealObject).ExportObjectIncludedToCopyOrMoveOperation(ref includedObjectGuid);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in includedObjectGuid);
			c.Flush();
		}

		/// <summary>
		/// clientId is not read with the struct serializer. It is read with DeserializeAny and
		/// echoed with SerializeUnmanaged behind tag 2, so no tag-6 check happens on input.
		/// </summary>
		private void Invoke_0376(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotClientId_t clientId;
			try
			{
				c.DeserializeAny<dotClientId_t>(out clientId);
				returnValue = ((ICDelegate)base.RealObject).ExportObjectsIncludedToCopyOrMoveOperation(ref clientId);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			// Tag 2 is used here rather than 6, matching how clientId was read.
			specifier = (FormatSpecifier)2;
			argConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref clientId);
			c.Flush();
		}

		/// <summary>
		/// The struct type read here is dotGetAdvancedOption_t, and the target member is
		/// ExportSetAdvancedOption. The value is passed by ref and sent back after the call.
		/// </summary>
		private void Invoke_0377(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotGetAdvancedOption_t aOption;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out aOption);
				returnValue = ((ICDelegate)base.RealObject).ExportSetAdvancedOption(ref aOption);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in aOption);
			c.Flush();
		}

		/// <summary>
		/// boxOut is still read from the request even though the target can fill it. The request
		/// has to carry an initial value, and the reply returns whatever
		/// ExportGetBeamPositioningBox left in it.
		/// </summary>
		private void Invoke_0378(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotBeamPositioningBox_t boxOut;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out boxOut);
				returnValue = ((ICDelegate)base.RealObject).ExportGetBeamPositioningBox(ref boxOut);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in boxOut);
			c.Flush();
		}

		/// <summary>
		/// The only argument, dcL_id, is passed by value to GrdrShowPreviewDrawing. A successful
		/// reply therefore holds just the header and the tagged int result.
		/// </summary>
		private void Invoke_0379(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			int dcL_id;
			try
			{
				c.DeserializeAny<int>(out dcL_id);
				returnValue = ((ICDelegate)base.RealObject).GrdrShowPreviewDrawing(dcL_id);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			c.Flush();
		}

		/// <summary>
		/// Reads two strings, each after a tag-4 check, and passes them by value to
		/// ExportDasStartCommand. Nothing is echoed back, so the reply is header plus result.
		/// </summary>
		private void Invoke_0380(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			string text;
			string outputPath;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)4);
				c.DeserializeString(out text);
				// The second string gets its own tag check. Skipping it would make
				// DeserializeString start at the tag instead of the text.
				c.DeserializeSpecialExpected((FormatSpecifier)4);
				c.DeserializeString(out outputPath);
				returnValue = ((ICDelegate)base.RealObject).ExportDasStartCommand(text, outputPath);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			c.Flush();
		}

		/// <summary>
		/// Same request and reply layout as Invoke_0380, with the call going to
		/// ExportDasStartAction.
		/// </summary>
		private void Invoke_0381(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			string text;
			string outputPath;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)4);
				c.DeserializeString(out text);
				c.DeserializeSpecialExpected((FormatSpecifier)4);
				c.DeserializeString(out outputPath);
				returnValue = ((ICDelegate)base.RealObject).ExportDasStartAction(text, outputPath);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			c.Flush();
		}

		/// <summary>
		/// Round-trips a dotSaveOperation_t through ExportSaveOperation using the usual tag-6
		/// struct read and write.
		/// </summary>
		private void Invoke_0382(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotSaveOperation_t saveOperation;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out saveOperation);
				returnValue = ((ICDelegate)base.RealObject).ExportSaveOperation(ref saveOperation);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in saveOperation);
			c.Flush();
		}

		/// <summary>
		/// Round-trips a dotUndoOperation_t through ExportUndoOperation. The reply sends the struct
		/// back after the result.
		/// </summary>
		private void Invoke_0383(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotUndoOperation_t undoOperation;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out undoOperation);
				returnValue = ((ICDelegate)base.RealObject).ExportUndoOperation(ref undoOperation);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in undoOperation);
			c.Flush();
		}

		/// <summary>
		/// modelInfo goes into ExportGetDataBaseVersionInfoFromModel by ref. The struct as it
		/// stands after the call is what is written back.
		/// </summary>
		private void Invoke_0384(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotModelInfo_t modelInfo;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out modelInfo);
				returnValue = ((ICDelegate)base.RealObject).ExportGetDataBaseVersionInfoFromModel(ref modelInfo);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in modelInfo);
			c.Flush();
		}

		/// <summary>
		/// Reads two unmanaged values in order, clientId then deltaMoveVector, both with
		/// DeserializeAny, and passes both by ref to ExportBhMoveObjects.
		/// </summary>
		private void Invoke_0385(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotClientId_t clientId;
			dotPoint_t deltaMoveVector;
			try
			{
				c.DeserializeAny<dotClientId_t>(out clientId);
				c.DeserializeAny<dotPoint_t>(out deltaMoveVector);
				returnValue = ((ICDelegate)base.RealObject).ExportBhMoveObjects(ref clientId, ref deltaMoveVector);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			// Both arguments are echoed behind tag 2, in read order. The reply is header, tag 2
			// and result, tag 2 and clientId, tag 2 and deltaMoveVector.
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)2;
			argConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref clientId);
			IRemoteConnection nextArgConnection = c;
			specifier = (FormatSpecifier)2;
			nextArgConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref deltaMoveVector);
			c.Flush();
		}

		/// <summary>
		/// Round-trips newModelInfo through ExportCreateNewModel, so any values the target writes
		/// into it reach the caller.
		/// </summary>
		private void Invoke_0386(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotModelInfo_t newModelInfo;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out newModelInfo);
				returnValue = ((ICDelegate)base.RealObject).ExportCreateNewModel(ref newModelInfo);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in newModelInfo);
			c.Flush();
		}

		/// <summary>
		/// Round-trips a dotSharingOperation_t through ExportSharingOperation with the standard
		/// tag-6 struct layout on both sides.
		/// </summary>
		private void Invoke_0387(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotSharingOperation_t sharingOperation;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out sharingOperation);
				returnValue = ((ICDelegate)base.RealObject).ExportSharingOperation(ref sharingOperation);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in sharingOperation);
			c.Flush();
		}

		/// <summary>
		/// Round-trips a dotModel2Operation_t through ExportModel2Operation. If the call throws,
		/// only the exception header is sent and the struct is not echoed.
		/// </summary>
		private void Invoke_0388(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotModel2Operation_t model2Operation;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out model2Operation);
				returnValue = ((ICDelegate)base.RealObject).ExportModel2Operation(ref model2Operation);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in model2Operation);
			c.Flush();
		}

		/// <summary>
		/// exportOption is read, passed by ref to ExportExternalDrawOperation and sent back, like
		/// the other single-struct handlers.
		/// </summary>
		private void Invoke_0389(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotExternalDrawOperation_t exportOption;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out exportOption);
				returnValue = ((ICDelegate)base.RealObject).ExportExternalDrawOperation(ref exportOption);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in exportOption);
			c.Flush();
		}

		/// <summary>
		/// Round-trips a dotTranslateLabel_t through ExportTranslateLabel with the same
		/// read-call-echo sequence.
		/// </summary>
		private void Invoke_0390(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotTranslateLabel_t label;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out label);
				returnValue = ((ICDelegate)base.RealObject).ExportTranslateLabel(ref label);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in label);
			c.Flush();
		}

		/// <summary>
		/// Round-trips a dotnetIntList_t through ExportIntListHandler. The list is read and written
		/// entirely by SimpleStructSerializer, so its layout on the stream depends on that
		/// serializer.
		/// </summary>
		private void Invoke_0391(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotnetIntList_t list;
			try
			{
				c.DeserializeSpecialExpected((FormatSpecifier)6);
				SimpleStructSerializer.Deserialize(c, out list);
				returnValue = ((ICDelegate)base.RealObject).ExportIntListHandler(ref list);
			}
			catch (Exception serverMod)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, serverMod);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken);
			IRemoteConnection returnConnection = c;
			FormatSpecifier specifier = (FormatSpecifier)2;
			returnConnection.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(ref returnValue);
			IRemoteConnection argConnection = c;
			specifier = (FormatSpecifier)6;
			// This is the last handler's write-back. After the tagged list comes only the Flush,
			// with no trailing marker.
			argConnection.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in list);
			c.Flush();
		}
	}
}
