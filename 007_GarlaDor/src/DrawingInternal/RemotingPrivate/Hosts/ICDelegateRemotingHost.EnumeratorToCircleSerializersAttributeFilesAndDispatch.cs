/*
 * Carries calls from a remote connection to an ICDelegate and converts a set of drawing structs to
 * and from the connection's stream. InvokeMemberCore takes the member token of an incoming request
 * and hands the connection to the matching Invoke handler. That handler reads the arguments, calls
 * the method on base.RealObject, writes a response header followed by the return value and any ref
 * argument, then flushes. The nested SimpleStructSerializer gives each struct a Serialize and
 * Deserialize pair that share the static ApiVersion: the writer emits the version first, the
 * reader rejects a stream whose version differs, and both walk the fields in the same order,
 * recursing into nested structs.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Version stamp written at the head of every struct serialized here and compared on
			/// read; both peers must hold the same value, or every Deserialize overload shown
			/// throws before reading any field.
			/// </summary>
			private static int ApiVersion;

			/// <summary>
			/// Reads an enumerator struct in exactly the field order the matching Serialize writes;
			/// a field added, removed or moved in one method must be mirrored in the other, or
			/// every later field is read from the wrong position in the stream.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotEnumerator_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				// The check runs before any field is read, so a mismatch fails fast with both
				// numbers in the message: an incoming 3 against an ApiVersion of 2 yields "Actual:
				// 3, Expected: 2", and the caller receives no value because the method exits by
				// exception.
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
				}
				// The plain int fields are read with DeserializeAny alone; only the composite and
				// string fields below are preceded by a DeserializeSpecialExpected call for their
				// marker.
				c.DeserializeAny<int>(out value.MoreObjectsLeft);
				c.DeserializeAny<int>(out value.nObjects);
				c.DeserializeAny<int>(out value.Filter);
				c.DeserializeAny<int>(out value.SubFilter);
				c.DeserializeAny<int>(out value.nObjectToStart);
				c.DeserializeAny<int>(out value.aObjectIDs);
				c.DeserializeAny<int>(out value.aObjectTypes);
				// Each nested struct is preceded by a CompositeValueType marker that is read and
				// checked before recursing into the overload for that field's type, matching the
				// marker Serialize writes ahead of its recursive call.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.CompositeValueType);
				Deserialize(c, out value.FatherId);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.CompositeValueType);
				Deserialize(c, out value.DrawingId);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.CompositeValueType);
				Deserialize(c, out value.ModelObjectId);
				// Strings are framed by a SingleReferenceType marker, which is consumed here
				// before DeserializeString reads the text itself.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SingleReferenceType);
				c.DeserializeString(out value.aFilterName);
				// ClientId is last, matching its last position in Serialize.
				c.DeserializeAny<dotClientId_t>(out value.ClientId);
			}

			/// <summary>
			/// Writes the version, then each field preceded by a FormatSpecifier naming its kind:
			/// FixedSizeMemoryBlock for unmanaged values, PrimitiveValueArray for the two object
			/// arrays, CompositeValueType before a nested struct and SingleReferenceType before a
			/// string. The in modifier passes the struct by read-only reference, so it is not
			/// copied for the call.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotEnumerator_t value)
			{
				// The version goes out first so the reader can reject the whole struct before
				// interpreting any field.
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.MoreObjectsLeft);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.nObjects);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.Filter);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.SubFilter);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.nObjectToStart);
				c.SerializeControlData(FormatSpecifier.PrimitiveValueArray);
				c.SerializeUnmanaged(value.aObjectIDs);
				c.SerializeControlData(FormatSpecifier.PrimitiveValueArray);
				c.SerializeUnmanaged(value.aObjectTypes);
				// The three id fields are nested structs, each written by recursing into the
				// overload for its own type.
				c.SerializeControlData(FormatSpecifier.CompositeValueType);
				Serialize(c, in value.FatherId);
				c.SerializeControlData(FormatSpecifier.CompositeValueType);
				Serialize(c, in value.DrawingId);
				c.SerializeControlData(FormatSpecifier.CompositeValueType);
				Serialize(c, in value.ModelObjectId);
				// The filter name string goes out after its reference-type marker, in the same
				// slot Deserialize reads it from.
				c.SerializeControlData(FormatSpecifier.SingleReferenceType);
				c.SerializeString(value.aFilterName);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.ClientId);
			}

			/// <summary>
			/// Reads an arc as two nested structs followed by its geometry, in the same order the
			/// Serialize overload below writes them.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrArc_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.CompositeValueType);
				Deserialize(c, out value.OpenGraphicObject);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.CompositeValueType);
				Deserialize(c, out value.ArcAttributes);
				// StartPoint and EndPoint are read as whole GarlaDor.Internal.dotPoint_t values,
				// matching SerializeUnmanaged on the write side, so the point layout must be
				// identical on both peers.
				c.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out value.StartPoint);
				c.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out value.EndPoint);
				c.DeserializeAny<double>(out value.Radius);
			}

			/// <summary>
			/// Arc layout on the wire: version, OpenGraphicObject, ArcAttributes, StartPoint,
			/// EndPoint, Radius; each nested struct gets a CompositeValueType marker and each value
			/// field a FixedSizeMemoryBlock marker.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrArc_t value)
			{
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.CompositeValueType);
				Serialize(c, in value.OpenGraphicObject);
				c.SerializeControlData(FormatSpecifier.CompositeValueType);
				Serialize(c, in value.ArcAttributes);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.StartPoint);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.EndPoint);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.Radius);
			}

			/// <summary>
			/// Arc attributes hold only one nested struct, so this wrapper contributes just a
			/// version stamp and a CompositeValueType marker in front of the nested value.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrArcAttributes_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.CompositeValueType);
				Deserialize(c, out value.OpenGraphicObjectAttributes);
			}

			/// <summary>
			/// Mirrors the Deserialize overload above: version, marker, then the nested attributes.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrArcAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.CompositeValueType);
				Serialize(c, in value.OpenGraphicObjectAttributes);
			}

			/// <summary>
			/// Apart from the version, the only field is an attribute filename string framed by a
			/// SingleReferenceType marker.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrAttributes_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SingleReferenceType);
				c.DeserializeString(out value.AttributeFilename);
			}

			public static void Serialize(IRemoteConnection c, in dotGrAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.SingleReferenceType);
				c.SerializeString(value.AttributeFilename);
			}

			/// <summary>
			/// Automation fields are read in the order ModelObjectId, FileName, QueryType,
			/// ClientId, ReturnValue. ReturnValue is an ordinary field of the struct, so it travels
			/// in both directions like the others.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrAutomation_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
				}
				// FileName sits between two fixed-size fields, so a marker check precedes it here
				// while its neighbours are read directly.
				c.DeserializeAny<int>(out value.ModelObjectId);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SingleReferenceType);
				c.DeserializeString(out value.FileName);
				c.DeserializeAny<int>(out value.QueryType);
				c.DeserializeAny<dotClientId_t>(out value.ClientId);
				c.DeserializeAny<int>(out value.ReturnValue);
			}

			/// <summary>
			/// Each fixed-size field gets its own FixedSizeMemoryBlock marker, and the string gets
			/// SingleReferenceType, in the order Deserialize expects.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrAutomation_t value)
			{
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.ModelObjectId);
				c.SerializeControlData(FormatSpecifier.SingleReferenceType);
				c.SerializeString(value.FileName);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.QueryType);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.ClientId);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.ReturnValue);
			}

			/// <summary>
			/// Bolt attributes start with a nested CommonAttributes struct, then three ints and a
			/// custom presentation string, mirroring the Serialize overload below.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrBoltAttributes_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.CompositeValueType);
				Deserialize(c, out value.CommonAttributes);
				// Color, Symbol and SymbolContents follow the nested struct directly and must stay
				// in this order.
				c.DeserializeAny<int>(out value.Color);
				c.DeserializeAny<int>(out value.Symbol);
				c.DeserializeAny<int>(out value.SymbolContents);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SingleReferenceType);
				c.DeserializeString(out value.CustomPresentation);
			}

			public static void Serialize(IRemoteConnection c, in dotGrBoltAttributes_t value)
			{
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.CompositeValueType);
				Serialize(c, in value.CommonAttributes);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.Color);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.Symbol);
				c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
				c.SerializeUnmanaged(value.SymbolContents);
				c.SerializeControlData(FormatSpecifier.SingleReferenceType);
				c.SerializeString(value.CustomPresentation);
			}

			/// <summary>
			/// Reads a circle as a closed graphic object and circle attributes, then its center
			/// point and radius, each nested struct preceded by its CompositeValueType marker.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrCircle_t value)
			{
				int value2;
				c.DeserializeAny<int>(out value2);
				if (value2 != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", value2, ApiVersion));
				}
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.CompositeValueType);
				Deserialize(c, out value.ClosedGraphicObject);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.CompositeValueType);
				Deserialize(c, out value.CircleAttributes);
				c.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out value.CenterPoint);
				c.DeserializeAny<double>(out value.Radius);
			}
		}

		/// <summary>
		/// Handles member token 150. It reads one string, passes it by ref to
		/// ExportGetDrawingReadyForIssuingChangeEvent, and returns both the bool result and the
		/// string as the call left it, so the caller sees any change the method made to its
		/// argument.
		/// </summary>
		private void Invoke_0150(IRemoteConnection c, int memberToken)
		{
			bool retVal;
			string arg;
			// The try covers only argument reading and the call. Any failure there, including an
			// invalid cast when RealObject is not an ICDelegate, is sent back in the response
			// header instead of leaving this method.
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SingleReferenceType);
				c.DeserializeString(out arg);
				retVal = ((ICDelegate)base.RealObject).ExportGetDrawingReadyForIssuingChangeEvent(ref arg);
			}
			catch (Exception ex)
			{
				// On failure only the header carrying the exception is written and flushed, with
				// no result or ref string after it, so the reader must check the header before
				// reading any result.
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			// A null exception marks success. The result writes below sit outside the try, so an
			// error while writing them propagates to the caller instead of being reported in a
			// header.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
			c.SerializeUnmanaged(retVal);
			// The ref string follows the bool, so the client reads the result first and the
			// updated argument second.
			c.SerializeControlData(FormatSpecifier.SingleReferenceType);
			c.SerializeString(arg);
			c.Flush();
		}

		/// <summary>
		/// Handles token 151. It reads a path and then an options file string, passes them to
		/// LoadAttributeFileNameToDialogAndApply, and returns only the bool result.
		/// </summary>
		private void Invoke_0151(IRemoteConnection c, int memberToken)
		{
			bool retVal;
			string path;
			string optionsFile;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SingleReferenceType);
				c.DeserializeString(out path);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SingleReferenceType);
				c.DeserializeString(out optionsFile);
				// Both strings are read in full before the call, so a malformed second string is
				// reported as an error without the method ever running.
				retVal = ((ICDelegate)base.RealObject).LoadAttributeFileNameToDialogAndApply(path, optionsFile);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
			c.SerializeUnmanaged(retVal);
			c.Flush();
		}

		/// <summary>
		/// Handles token 152. The wire layout is identical to Invoke_0151, but this handler calls
		/// LoadAttributeFileNameToDialogAndModify, so the client tells the two apart only by member
		/// token.
		/// </summary>
		private void Invoke_0152(IRemoteConnection c, int memberToken)
		{
			bool retVal;
			string path;
			string optionsFile;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SingleReferenceType);
				c.DeserializeString(out path);
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SingleReferenceType);
				c.DeserializeString(out optionsFile);
				retVal = ((ICDelegate)base.RealObject).LoadAttributeFileNameToDialogAndModify(path, optionsFile);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
			c.SerializeUnmanaged(retVal);
			c.Flush();
		}

		/// <summary>
		/// Handles token 153: reads a dotClientId_t and answers with the int that
		/// ExportGetAllColorPaletteFiles returns for that id.
		/// </summary>
		private void Invoke_0153(IRemoteConnection c, int memberToken)
		{
			int retVal;
			dotClientId_t id;
			try
			{
				// The id is read with DeserializeAny as a whole value, with no separate marker
				// check, matching how struct fields of this type are read above.
				c.DeserializeAny<dotClientId_t>(out id);
				retVal = ((ICDelegate)base.RealObject).ExportGetAllColorPaletteFiles(id);
			}
			catch (Exception ex)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.SerializeControlData(FormatSpecifier.FixedSizeMemoryBlock);
			c.SerializeUnmanaged(retVal);
			c.Flush();
		}

		/// <summary>
		/// Routes a request to the handler whose four-digit suffix equals the member token; for
		/// example, 151 runs Invoke_0151. Each handler writes and flushes its own response, so this
		/// method adds nothing to the stream when a token matches.
		/// </summary>
		protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
		{
			switch (memberToken)
			{
			case 1:
				Invoke_0001(c, memberToken);
				break;
			case 2:
				Invoke_0002(c, memberToken);
				break;
			case 3:
				Invoke_0003(c, memberToken);
				break;
			case 4:
				Invoke_0004(c, memberToken);
				break;
			case 5:
				Invoke_0005(c, memberToken);
				break;
			case 6:
				Invoke_0006(c, memberToken);
				break;
			case 7:
				Invoke_0007(c, memberToken);
				break;
			case 8:
				Invoke_0008(c, memberToken);
				break;
			case 9:
				Invoke_0009(c, memberToken);
				break;
			case 10:
				Invoke_0010(c, memberToken);
				break;
			case 11:
				Invoke_0011(c, memberToken);
				break;
			case 12:
				Invoke_0012(c, memberToken);
				break;
			case 13:
				Invoke_0013(c, memberToken);
				break;
			case 14:
				Invoke_0014(c, memberToken);
				break;
			case 15:
				Invoke_0015(c, memberToken);
				break;
			case 16:
				Invoke_0016(c, memberToken);
				break;
			case 17:
				Invoke_0017(c, memberToken);
				break;
			case 18:
				Invoke_0018(c, memberToken);
				break;
			case 19:
				Invoke_0019(c, memberToken);
				break;
			case 20:
				Invoke_0020(c, memberToken);
				break;
			case 21:
				Invoke_0021(c, memberToken);
				break;
			case 22:
				Invoke_0022(c, memberToken);
				break;
			case 23:
				Invoke_0023(c, memberToken);
				break;
			case 24:
				Invoke_0024(c, memberToken);
				break;
			case 25:
				Invoke_0025(c, memberToken);
				break;
			case 26:
				Invoke_0026(c, memberToken);
				break;
			case 27:
				Invoke_0027(c, memberToken);
				break;
			case 28:
				Invoke_0028(c, memberToken);
				break;
			case 29:
				Invoke_0029(c, memberToken);
				break;
			case 30:
				Invoke_0030(c, memberToken);
				break;
			case 31:
				Invoke_0031(c, memberToken);
				break;
			case 32:
				Invoke_0032(c, memberToken);
				break;
			case 33:
				Invoke_0033(c, memberToken);
				break;
			case 34:
				Invoke_0034(c, memberToken);
				break;
			case 35:
				Invoke_0035(c, memberToken);
				break;
			case 36:
				Invoke_0036(c, memberToken);
				break;
			case 37:
				Invoke_0037(c, memberToken);
				break;
			case 38:
				Invoke_0038(c, memberToken);
				break;
			case 39:
				Invoke_0039(c, memberToken);
				break;
			case 40:
				Invoke_0040(c, memberToken);
				break;
			case 41:
				Invoke_0041(c, memberToken);
				break;
			case 42:
				Invoke_0042(c, memberToken);
				break;
			case 43:
				Invoke_0043(c, memberToken);
				break;
			case 44:
				Invoke_0044(c, memberToken);
				break;
			case 45:
				Invoke_0045(c, memberToken);
				break;
			case 46:
				Invoke_0046(c, memberToken);
				break;
			case 47:
				Invoke_0047(c, memberToken);
				break;
			case 48:
				Invoke_0048(c, memberToken);
				break;
			case 49:
				Invoke_0049(c, memberToken);
				break;
			case 50:
				Invoke_0050(c, memberToken);
				break;
			case 51:
				Invoke_0051(c, memberToken);
				break;
			case 52:
				Invoke_0052(c, memberToken);
				break;
			case 53:
				Invoke_0053(c, memberToken);
				break;
			case 54:
				Invoke_0054(c, memberToken);
				break;
			case 55:
				Invoke_0055(c, memberToken);
				break;
			case 56:
				Invoke_0056(c, memberToken);
				break;
			case 57:
				Invoke_0057(c, memberToken);
				break;
			case 58:
				Invoke_0058(c, memberToken);
				break;
			case 59:
				Invoke_0059(c, memberToken);
				break;
			case 60:
				Invoke_0060(c, memberToken);
				break;
			case 61:
				Invoke_0061(c, memberToken);
				break;
			case 62:
				Invoke_0062(c, memberToken);
				break;
			case 63:
				Invoke_0063(c, memberToken);
				break;
			case 64:
				Invoke_0064(c, memberToken);
				break;
			case 65:
				Invoke_0065(c, memberToken);
				break;
			case 66:
				Invoke_0066(c, memberToken);
				break;
			case 67:
				Invoke_0067(c, memberToken);
				break;
			case 68:
				Invoke_0068(c, memberToken);
				break;
			case 69:
				Invoke_0069(c, memberToken);
				break;
			case 70:
				Invoke_0070(c, memberToken);
				break;
			case 71:
				Invoke_0071(c, memberToken);
				break;
			case 72:
				Invoke_0072(c, memberToken);
				break;
			case 73:
				Invoke_0073(c, memberToken);
				break;
			case 74:
				Invoke_0074(c, memberToken);
				break;
			case 75:
				Invoke_0075(c, memberToken);
				break;
			case 76:
				Invoke_0076(c, memberToken);
				break;
			case 77:
				Invoke_0077(c, memberToken);
				break;
			case 78:
				Invoke_0078(c, memberToken);
				break;
			case 79:
				Invoke_0079(c, memberToken);
				break;
			case 80:
				Invoke_0080(c, memberToken);
				break;
			case 81:
				Invoke_0081(c, memberToken);
				break;
			case 82:
				Invoke_0082(c, memberToken);
				break;
			case 83:
				Invoke_0083(c, memberToken);
				break;
			case 84:
				Invoke_0084(c, memberToken);
				break;
			case 85:
				Invoke_0085(c, memberToken);
				break;
			case 86:
				Invoke_0086(c, memberToken);
				break;
			case 87:
				Invoke_0087(c, memberToken);
				break;
			case 88:
				Invoke_0088(c, memberToken);
				break;
			case 89:
				Invoke_0089(c, memberToken);
				break;
			case 90:
				Invoke_0090(c, memberToken);
				break;
			case 91:
				Invoke_0091(c, memberToken);
				break;
			case 92:
				Invoke_0092(c, memberToken);
				break;
			case 93:
				Invoke_0093(c, memberToken);
				break;
			case 94:
				Invoke_0094(c, memberToken);
				break;
			case 95:
				Invoke_0095(c, memberToken);
				break;
			case 96:
				Invoke_0096(c, memberToken);
				break;
			case 97:
				Invoke_0097(c, memberToken);
				break;
			case 98:
				Invoke_0098(c, memberToken);
				break;
			case 99:
				Invoke_0099(c, memberToken);
				break;
			case 100:
				Invoke_0100(c, memberToken);
				break;
			case 101:
				Invoke_0101(c, memberToken);
				break;
			case 102:
				Invoke_0102(c, memberToken);
				break;
			case 103:
				Invoke_0103(c, memberToken);
				break;
			case 104:
				Invoke_0104(c, memberToken);
				break;
			case 105:
				Invoke_0105(c, memberToken);
				break;
			case 106:
				Invoke_0106(c, memberToken);
				break;
			case 107:
				Invoke_0107(c, memberToken);
				break;
			case 108:
				Invoke_0108(c, memberToken);
				break;
			case 109:
				Invoke_0109(c, memberToken);
				break;
			case 110:
				Invoke_0110(c, memberToken);
				break;
			case 111:
				Invoke_0111(c, memberToken);
				break;
			case 112:
				Invoke_0112(c, memberToken);
				break;
			case 113:
				Invoke_0113(c, memberToken);
				break;
			case 114:
				Invoke_0114(c, memberToken);
				break;
			case 115:
				Invoke_0115(c, memberToken);
				break;
			case 116:
				Invoke_0116(c, memberToken);
				break;
			case 117:
				Invoke_0117(c, memberToken);
				break;
			case 118:
				Invoke_0118(c, memberToken);
				break;
			case 119:
				Invoke_0119(c, memberToken);
				break;
			case 120:
				Invoke_0120(c, memberToken);
				break;
			case 121:
				Invoke_0121(c, memberToken);
				break;
			case 122:
				Invoke_0122(c, memberToken);
				break;
			case 123:
				Invoke_0123(c, memberToken);
				break;
			case 124:
				Invoke_0124(c, memberToken);
				break;
			case 125:
				Invoke_0125(c, memberToken);
				break;
			case 126:
				Invoke_0126(c, memberToken);
				break;
			case 127:
				Invoke_0127(c, memberToken);
				break;
			case 128:
				Invoke_0128(c, memberToken);
				break;
			case 129:
				Invoke_0129(c, memberToken);
				break;
			case 130:
				Invoke_0130(c, memberToken);
				break;
			case 131:
				Invoke_0131(c, memberToken);
				break;
			case 132:
				Invoke_0132(c, memberToken);
				break;
			case 133:
				Invoke_0133(c, memberToken);
				break;
			case 134:
				Invoke_0134(c, memberToken);
				break;
			case 135:
				Invoke_0135(c, memberToken);
				break;
			case 136:
				Invoke_0136(c, memberToken);
				break;
			case 137:
				Invoke_0137(c, memberToken);
				break;
			case 138:
				Invoke_0138(c, memberToken);
				break;
			case 139:
				Invoke_0139(c, memberToken);
				break;
			case 140:
				Invoke_0140(c, memberToken);
				break;
			case 141:
				Invoke_0141(c, memberToken);
				break;
			case 142:
				Invoke_0142(c, memberToken);
				break;
			case 143:
				Invoke_0143(c, memberToken);
				break;
			case 144:
				Invoke_0144(c, memberToken);
				break;
			case 145:
				Invoke_0145(c, memberToken);
				break;
			case 146:
				Invoke_0146(c, memberToken);
				break;
			case 147:
				Invoke_0147(c, memberToken);
				break;
			case 148:
				Invoke_0148(c, memberToken);
				break;
			case 149:
				Invoke_0149(c, memberToken);
				break;
			case 150:
				Invoke_0150(c, memberToken);
				break;
			case 151:
				Invoke_0151(c, memberToken);
				break;
			case 152:
				Invoke_0152(c, memberToken);
				break;
			case 153:
				Invoke_0153(c, memberToken);
				break;
			case 154:
				Invoke_0154(c, memberToken);
				break;
			case 155:
				Invoke_0155(c, memberToken);
				break;
			// Tokens outside 1 to 155, such as 0 or 156, throw here before any argument is read or
			// any response header is written, so the exception goes to the caller of
			// InvokeMemberCore.
			default:
				throw new InvalidOperationException("Target member not found.");
			}
		}
	}
}
