/*
 * Forwards each call on the ICDelegate interface to a remote object as an InvokeMemberCommand
 * transaction, through ICDelegateRemotingProxy, which derives from RemotingProxy. Every method
 * follows one sequence. It opens a transaction and writes a header holding ObjectId, that member's
 * token field and its signature. It then writes each argument as a format marker plus payload and
 * calls Flush. Finally it reads the reply header back into the same token field, then the int
 * result, then every ref argument in turn. The only shared state is the token fields, one per
 * member, which each call both sends and overwrites. Reply reads must keep the order and markers
 * the remote writer uses, since they consume the reply in sequence.
 */
using System;
using System.Runtime.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using RP = Brimeto.Remoting;
using GarlaDor.DrawingInternal;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{	
	internal partial class ICDelegateRemotingProxy : RemotingProxy, GarlaDor.DrawingInternal.ICDelegate
	{
		/// <summary>
		/// One int per remote member, indexed by the number in its name. A method sends its own
		/// field in the request header, then stores whatever the reply header returns into that
		/// same field, so the next call on that member sends the updated value. Methods do not
		/// share a field: ExportEnumerateObjects uses 0001 and ExportLineHandler uses 0002. The
		/// index is not declaration order, though: ImportIntListHandler uses 0019 and
		/// ExportIntListHandler uses 0018.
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
		private int _memberToken0085;
		private int _memberToken0086;
		private int _memberToken0087;
		private int _memberToken0088;
		private int _memberToken0089;
		private int _memberToken0090;
		private int _memberToken0091;
		private int _memberToken0092;
		private int _memberToken0093;
		private int _memberToken0094;
		private int _memberToken0095;
		private int _memberToken0096;
		private int _memberToken0097;
		private int _memberToken0098;
		private int _memberToken0099;
		private int _memberToken0100;
		private int _memberToken0101;
		private int _memberToken0102;
		private int _memberToken0103;
		private int _memberToken0104;
		private int _memberToken0105;
		private int _memberToken0106;
		private int _memberToken0107;
		private int _memberToken0108;
		private int _memberToken0109;
		private int _memberToken0110;
		private int _memberToken0111;
		private int _memberToken0112;
		private int _memberToken0113;
		private int _memberToken0114;
		private int _memberToken0115;
		private int _memberToken0116;
		private int _memberToken0117;
		private int _memberToken0118;
		private int _memberToken0119;
		private int _memberToken0120;
		private int _memberToken0121;
		private int _memberToken0122;
		private int _memberToken0123;
		private int _memberToken0124;
		private int _memberToken0125;
		private int _memberToken0126;
		private int _memberToken0127;
		private int _memberToken0128;
		private int _memberToken0129;
		private int _memberToken0130;
		private int _memberToken0131;
		private int _memberToken0132;
		private int _memberToken0133;
		private int _memberToken0134;
		private int _memberToken0135;
		private int _memberToken0136;
		private int _memberToken0137;
		private int _memberToken0138;
		private int _memberToken0139;
		private int _memberToken0140;
		private int _memberToken0141;
		private int _memberToken0142;
		private int _memberToken0143;
		private int _memberToken0144;
		private int _memberToken0145;
		private int _memberToken0146;
		private int _memberToken0147;
		private int _memberToken0148;
		private int _memberToken0149;
		private int _memberToken0150;
		private int _memberToken0151;
		private int _memberToken0152;
		private int _memberToken0153;

		/// <summary>
		/// Passes setup unchanged to RemotingProxy; this constructor assigns none of the token
		/// fields.
		/// </summary>
		public ICDelegateRemotingProxy(RemotingProxySetup setup)
			: base(setup)
		{
		}

		/// <summary>
		/// Sends arg0 to the remote member and returns its int result. Because arg0 is ref, the
		/// struct read from the reply replaces the caller's copy, so the caller sees any change the
		/// remote member made to it.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportEnumerateObjects(ref GarlaDor.DrawingInternal.dotEnumerator_t arg0)
			{
			// NewCommand opens a request of kind InvokeMemberCommand. The using block disposes the
			// transaction when the method returns, including when a serializer or Flush throws; no
			// exception is caught or translated here.
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				// The header names the target object and member: ObjectId, this member's token
				// field and its signature value, in that order.
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0001, _signature0001);
				// The SimpleStruct marker is written before the struct bytes; the reply side reads
				// a matching marker at DeserializeSpecialExpected before taking the struct back.
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				// arg0 is passed by value to the serializer, so the caller's current contents are
				// written and the caller's variable is untouched until the reply is read.
				SimpleStructSerializer.Serialize(transaction, arg0);

				// Flush ends the request; every call after this point reads the reply, so any
				// argument must be written above this line.
				transaction.Flush();

				int result;
				// The reply header is read with out into _memberToken0001, replacing the value
				// sent above; later calls to this member send the new value.
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0001);
				// The int result comes first in the reply, read without a marker check and before
				// any ref argument.
				transaction.DeserializeAny(out result);
				// Expects the SimpleStruct marker ahead of the returned struct, mirroring the
				// marker written on the request side.
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				// Overwrites the caller's arg0 with the struct from the reply.
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Same sequence as ExportEnumerateObjects, with a dotGrLine_t and token and signature
		/// 0002. The shape handlers down to ExportCircleHandler differ only in struct type and
		/// index, 0002 to 0008.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportLineHandler(ref GarlaDor.DrawingInternal.dotGrLine_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0002, _signature0002);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0002);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Arc variant using index 0003; arg0 comes back replaced by the reply's dotGrArc_t.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportArcHandler(ref GarlaDor.DrawingInternal.dotGrArc_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0003, _signature0003);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0003);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Polyline variant, index 0004; its only argument is written and read as a SimpleStruct.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportPolylineHandler(ref GarlaDor.DrawingInternal.dotGrPolyline_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0004, _signature0004);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0004);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Polygon variant, index 0005, with the same single-struct round trip.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportPolygonHandler(ref GarlaDor.DrawingInternal.dotGrPolygon_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0005, _signature0005);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0005);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Cloud variant, index 0006.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportCloudHandler(ref GarlaDor.DrawingInternal.dotGrCloud_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0006, _signature0006);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0006);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Rectangle variant, index 0007.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportRectangleHandler(ref GarlaDor.DrawingInternal.dotGrRectangle_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0007, _signature0007);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0007);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Circle variant, index 0008, the last single-struct shape handler with this layout.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportCircleHandler(ref GarlaDor.DrawingInternal.dotGrCircle_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0008, _signature0008);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0008);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Sends two arguments, the attributes struct and then arg1, but reads back only arg0.
		/// Because arg1 is by value, nothing the remote side does with it reaches the caller.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportOpenGraphicObjectAttributesHandler(ref GarlaDor.DrawingInternal.dotGrOpenGraphicObjectAttributes_t arg0, int arg1)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0009, _signature0009);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);
				// arg1 goes with the UnmanagedType marker rather than SimpleStruct, the marker
				// this proxy uses for plain values such as int.
				transaction.SerializeControlData(RP.FormatSpecifier.UnmanagedType);
				// SerializeUnmanaged takes its argument by ref, so the by-value parameter is
				// passed as ref arg1; only the method's local copy is referenced.
				transaction.SerializeUnmanaged(ref arg1);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0009);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				// Only the struct is read back; no value is read for arg1.
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Closed-attributes counterpart of the method above, with index 0010: the same
		/// two-argument request and the same single struct read back.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportClosedGraphicObjectAttributesHandler(ref GarlaDor.DrawingInternal.dotGrClosedGraphicObjectAttributes_t arg0, int arg1)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0010, _signature0010);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);
				transaction.SerializeControlData(RP.FormatSpecifier.UnmanagedType);
				transaction.SerializeUnmanaged(ref arg1);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0010);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Point list export with index 0011. ImportPointListHandler takes the same
		/// dotGrPointList_t type but has its own index, 0017.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportPointListHandler(ref GarlaDor.DrawingInternal.dotGrPointList_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0011, _signature0011);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0011);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Unlike the handlers above, the dotARGBColor_t is sent with the UnmanagedType marker
		/// through SerializeUnmanaged. It is read back at the end with DeserializeAny and no
		/// DeserializeSpecialExpected step.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportGetColorIndexFromARGB(ref GarlaDor.DrawingInternal.dotARGBColor_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0012, _signature0012);
				transaction.SerializeControlData(RP.FormatSpecifier.UnmanagedType);
				transaction.SerializeUnmanaged(ref arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0012);
				transaction.DeserializeAny(out result);
				// Reads the color straight into the caller's arg0 after the result. With no marker
				// check before it, this read relies on the reply holding the color right after the
				// int.
				transaction.DeserializeAny(out arg0);

				return result;
			}
		}

		/// <summary>
		/// Sends the int index arg0 and the caller's current arg1 color, both as UnmanagedType, and
		/// reads back only arg1 after the result.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportGetARGBFromColorIndex(int arg0, ref GarlaDor.DrawingInternal.dotARGBColor_t arg1)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0013, _signature0013);
				transaction.SerializeControlData(RP.FormatSpecifier.UnmanagedType);
				transaction.SerializeUnmanaged(ref arg0);
				transaction.SerializeControlData(RP.FormatSpecifier.UnmanagedType);
				transaction.SerializeUnmanaged(ref arg1);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0013);
				transaction.DeserializeAny(out result);
				// arg1 is replaced from the reply; arg0, being by value, is not read back.
				transaction.DeserializeAny(out arg1);

				return result;
			}
		}

		/// <summary>
		/// Smallest request shape: one int goes in, and the int result is the only value read back.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportIsStandardColor(int arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0014, _signature0014);
				transaction.SerializeControlData(RP.FormatSpecifier.UnmanagedType);
				transaction.SerializeUnmanaged(ref arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0014);
				transaction.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// The string is sent with the String marker. Since arg0 is by value, nothing after the
		/// result is read from the reply.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportGetColorIndexFromSaveFormat(string arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0015, _signature0015);
				transaction.SerializeControlData(RP.FormatSpecifier.String);
				transaction.SerializeString(arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0015);
				transaction.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// Trace for ExportGetSaveFormatFromColorIndex(5, ref s). The request holds the header with
		/// _memberToken0016, then UnmanagedType and 5, then String and s. The reads take the header
		/// into _memberToken0016, then the int result, then a String marker, then a string assigned
		/// to s.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportGetSaveFormatFromColorIndex(int arg0, ref string arg1)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0016, _signature0016);
				transaction.SerializeControlData(RP.FormatSpecifier.UnmanagedType);
				transaction.SerializeUnmanaged(ref arg0);
				transaction.SerializeControlData(RP.FormatSpecifier.String);
				transaction.SerializeString(arg1);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0016);
				transaction.DeserializeAny(out result);
				// A string coming back is preceded by its own expected marker, unlike the
				// marker-free DeserializeAny used for the int result.
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.String);
				transaction.DeserializeString(out arg1);

				return result;
			}
		}

		/// <summary>
		/// Import counterpart to ExportPointListHandler. The request and reply layouts are
		/// identical, and only the token and signature index 0017 tells the remote side which
		/// member is meant.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ImportPointListHandler(ref GarlaDor.DrawingInternal.dotGrPointList_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0017, _signature0017);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0017);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Uses index 0019 although it is declared before ExportIntListHandler, which uses 0018.
		/// When adding or moving members, keep each method on its own token and signature pair.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ImportIntListHandler(ref GarlaDor.DrawingInternal.dotGrIntList_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0019, _signature0019);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0019);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Index 0018, with the same dotGrIntList_t type and layout as ImportIntListHandler.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportIntListHandler(ref GarlaDor.DrawingInternal.dotGrIntList_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0018, _signature0018);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0018);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Index 0021, paired with ExportDoubleListHandler at 0020, in the same import-higher order
		/// as the int list pair.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ImportDoubleListHandler(ref GarlaDor.DrawingInternal.dotGrDoubleList_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0021, _signature0021);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0021);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Index 0020; sends and reads back a dotGrDoubleList_t exactly as the import above does.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportDoubleListHandler(ref GarlaDor.DrawingInternal.dotGrDoubleList_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0020, _signature0020);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0020);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Index 0023, while ExportStringListHandler below uses 0022.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ImportStringListHandler(ref GarlaDor.DrawingInternal.dotGrStringList_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0023, _signature0023);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0023);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Index 0022; the last method of the proxy, again a single ref struct round trip.
		/// </summary>
		int GarlaDor.DrawingInternal.ICDelegate.ExportStringListHandler(ref GarlaDor.DrawingInternal.dotGrStringList_t arg0)
			{
			using (var transaction = NewCommand(CommandType.InvokeMemberCommand))
			{
				InvokeMemberRequest.SerializeHeader(transaction, ObjectId, _memberToken0022, _signature0022);
				transaction.SerializeControlData(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Serialize(transaction, arg0);

				transaction.Flush();

				int result;
				InvokeMemberResponse.DeserializeHeader(transaction, out _memberToken0022);
				transaction.DeserializeAny(out result);
				transaction.DeserializeSpecialExpected(RP.FormatSpecifier.SimpleStruct);
				SimpleStructSerializer.Deserialize(transaction, out arg0);

				return result;
			}
		}
	}
}
