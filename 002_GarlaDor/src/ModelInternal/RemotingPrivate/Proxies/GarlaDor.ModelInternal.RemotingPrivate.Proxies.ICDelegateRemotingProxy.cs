/*
 * Forwards every ICDelegate call made on this proxy to a remote object and returns what comes back
 * in the response. Each method opens a member-invocation command and writes a request header built
 * from ObjectId and that member's own numbered token and signature. It then writes each argument
 * as a format marker followed by its value, and calls Flush. The same command is then read for the
 * response: a header that overwrites the member's token field, then the return value, then any ref
 * arguments in declaration order. Reads must follow the order in which values sit in the response,
 * or every later value is misread.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
	using System.Collections.Generic;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Messaging;
	using System.Runtime.Remoting.Metadata;
	using System.Runtime.Serialization.Formatters;
	using GarlaDor;
	using GarlaDor.Geometry3d;
	using GarlaDor.ModelInternal;
	using GarlaDor.ModelInternal.RemotingPrivate;
	using GarlaDor.Model.Internal;
	using GarlaDor.Model;
	using Brimeto.Remoting;
	using Brimeto.Remoting.Channels;
	using Brimeto.Remoting.Channels.Messages;
	using Brimeto.Remoting.Proxies;

	internal partial class ICDelegateRemotingProxy : RemotingProxy , global::GarlaDor.ModelInternal.ICDelegate
	{
		/// <summary>
		/// The two strings go out with the plain-serializable marker and the byte array with the
		/// array-unmanaged marker. The array is handed to SerializeUnmanaged without ref because it
		/// is already a reference. Only the bool result is read back, so nothing in arg2 is
		/// refreshed from the response.
		/// </summary>
		bool ICDelegate.AddChangeSet(string arg0, string arg1, byte[] arg2)
		{
			// The using block disposes the command on every path, including when a write or a read
			// throws, so a failed call does not leave the command undisposed.
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				// Each method passes its own numbered token and signature pair, and the pair must
				// stay matched to the method: a body copied without renumbering would send another
				// member's pair.
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0465, _signature0465);

				// SerializeControlData takes format by ref, so format is reassigned before each
				// argument instead of relying on whatever the previous call left in it.
				var format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg0);
				format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg1);
				format = FormatSpecifier.ArrayUnmanaged;
				command.SerializeControlData(ref format);
				command.SerializeUnmanaged(arg2);

				// Flush ends the request. Everything after it reads the response from the same
				// command object, so no reads may be moved above this call.
				command.Flush();
				// The response header is written back into _memberToken0465, so the token sent by
				// the next AddChangeSet call is whatever this response returned, not a fixed
				// value.
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0465);

				bool result;
				// Bool and int results are read straight with DeserializeAny, without the
				// DeserializeSpecialExpected step that string and simple-struct values get.
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// Same shape as the other single-string calls: one plain-serializable string goes out, and
		/// one bool comes back.
		/// </summary>
		bool ICDelegate.RemoveChangeSet(string arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0466, _signature0466);

				var format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0466);

				bool result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// A string result is read by calling DeserializeSpecialExpected with the
		/// plain-serializable kind, the same kind used when strings are written, before
		/// DeserializeString reads the value. Dropping that step would leave the marker to be read
		/// as part of the string.
		/// </summary>
		string ICDelegate.GetEventTimeGuid(string arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0467, _signature0467);

				var format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0467);

				command.DeserializeSpecialExpected(FormatSpecifier.ValueTypePlainSerializable);
				string result;
				command.DeserializeString(out result);

				return result;
			}
		}

		/// <summary>
		/// The strings are written in parameter order, arg0 then arg1. Swapping the two write
		/// blocks would swap the values the remote member receives.
		/// </summary>
		bool ICDelegate.EventsDbTimeOrdered(string arg0, string arg1)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0468, _signature0468);

				var format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg0);
				format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg1);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0468);

				bool result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// No check is made on arg0 here, so a null or empty string is handed to SerializeString as
		/// it is. The bool from the response is returned unchanged.
		/// </summary>
		bool ICDelegate.WriteEventToDatabase(string arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0469, _signature0469);

				var format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0469);

				bool result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// Writes arg0 then arg1 as plain-serializable strings and returns the bool from the
		/// response; neither string is read back.
		/// </summary>
		bool ICDelegate.RenameEvent(string arg0, string arg1)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0470, _signature0470);

				var format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg0);
				format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg1);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0470);

				bool result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// An int uses the unmanaged value-type marker and is written by ref through
		/// SerializeUnmanaged. Because arg0 is a by-value parameter, any change that call made to
		/// it would stay inside this method.
		/// </summary>
		bool ICDelegate.HighlightSelectedBoltParts(int arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0471, _signature0471);

				var format = FormatSpecifier.ValueTypeUnmanaged;
				command.SerializeControlData(ref format);
				command.SerializeUnmanaged(ref arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0471);

				bool result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// The list goes out with the reference-type marker and is read back after the bool result.
		/// Because arg0 is ref and the read uses out, the caller's variable is reassigned to
		/// whatever list the response carries.
		/// </summary>
		bool ICDelegate.HighlightConnectedObjects(ref List<int> arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0472, _signature0472);

				var format = FormatSpecifier.ReferenceType;
				command.SerializeControlData(ref format);
				command.SerializeObject(ref arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0472);

				bool result;
				command.DeserializeAny(out result);

				// This read must follow the bool read: the response holds the result first and the
				// ref argument after it.
				command.DeserializeAny(out arg0, null);

				return result;
			}
		}

		/// <summary>
		/// With no arguments, only the header is written before Flush.
		/// </summary>
		bool ICDelegate.UnhighlightConnectedObjects()
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0473, _signature0473);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0473);

				bool result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// Returns the response string, read with the same marker step as the other string results.
		/// </summary>
		string ICDelegate.GetTSLanguageCultureString()
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0474, _signature0474);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0474);

				command.DeserializeSpecialExpected(FormatSpecifier.ValueTypePlainSerializable);
				string result;
				command.DeserializeString(out result);

				return result;
			}
		}

		/// <summary>
		/// The ref struct is sent as an unmanaged value. After the int result, it is overwritten
		/// with the value that follows in the response, so the caller's copy reflects the response
		/// rather than what was sent.
		/// </summary>
		int ICDelegate.GetAvailableProfiles(ref dotClientId_t arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0475, _signature0475);

				var format = FormatSpecifier.ValueTypeUnmanaged;
				command.SerializeControlData(ref format);
				command.SerializeUnmanaged(ref arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0475);

				int result;
				command.DeserializeAny(out result);

				command.DeserializeAny(out arg0);

				return result;
			}
		}

		/// <summary>
		/// arg0 goes out as a string and arg1 as an unmanaged struct. Only arg1 is read back, after
		/// the int result.
		/// </summary>
		int ICDelegate.GetAvailableMaterials(string arg0, ref dotClientId_t arg1)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0476, _signature0476);

				var format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg0);
				format = FormatSpecifier.ValueTypeUnmanaged;
				command.SerializeControlData(ref format);
				command.SerializeUnmanaged(ref arg1);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0476);

				int result;
				command.DeserializeAny(out result);

				command.DeserializeAny(out arg1);

				return result;
			}
		}

		/// <summary>
		/// The byte array result is read with DeserializeAny&lt;byte&gt;, with no marker step
		/// before it.
		/// </summary>
		byte[] ICDelegate.GetNumberingTemporaryRecordList()
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0477, _signature0477);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0477);

				byte[] result;
				command.DeserializeAny<byte>(out result);

				return result;
			}
		}

		/// <summary>
		/// Same round trip as GetAvailableProfiles, but for a numbering-settings struct with a bool
		/// result.
		/// </summary>
		bool ICDelegate.GetNumberingSettings(ref dotNumberingSettingsType_t arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0478, _signature0478);

				var format = FormatSpecifier.ValueTypeUnmanaged;
				command.SerializeControlData(ref format);
				command.SerializeUnmanaged(ref arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0478);

				bool result;
				command.DeserializeAny(out result);

				command.DeserializeAny(out arg0);

				return result;
			}
		}

		/// <summary>
		/// Three arguments go out: a string, an int and a struct. arg1 is a by-value int, so only
		/// arg2 comes back, after the bool result.
		/// </summary>
		bool ICDelegate.GetReportProperty(string arg0, int arg1, ref dotClientId_t arg2)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0479, _signature0479);

				var format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg0);
				format = FormatSpecifier.ValueTypeUnmanaged;
				command.SerializeControlData(ref format);
				command.SerializeUnmanaged(ref arg1);
				format = FormatSpecifier.ValueTypeUnmanaged;
				command.SerializeControlData(ref format);
				command.SerializeUnmanaged(ref arg2);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0479);

				bool result;
				command.DeserializeAny(out result);

				command.DeserializeAny(out arg2);

				return result;
			}
		}

		/// <summary>
		/// The callback object is written with the reference-type marker through SerializeObject.
		/// Nothing about it is read back; only the bool result is.
		/// </summary>
		bool ICDelegate.RegisterAssertCallback(global::GarlaDor.Model.Internal.IAssertEventCallback arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0480, _signature0480);

				var format = FormatSpecifier.ReferenceType;
				command.SerializeControlData(ref format);
				command.SerializeObject(ref arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0480);

				bool result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// Both bools use the unmanaged marker and are written in order, arg0 then arg1, so
		/// swapping the two write blocks would swap their meaning on arrival.
		/// </summary>
		int ICDelegate.RunNumberingCommandWithPreview(bool arg0, bool arg1)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0481, _signature0481);

				var format = FormatSpecifier.ValueTypeUnmanaged;
				command.SerializeControlData(ref format);
				command.SerializeUnmanaged(ref arg0);
				format = FormatSpecifier.ValueTypeUnmanaged;
				command.SerializeControlData(ref format);
				command.SerializeUnmanaged(ref arg1);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0481);

				int result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// Takes no arguments and returns the int from the response unchanged.
		/// </summary>
		int ICDelegate.AcceptNumberingResults()
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0482, _signature0482);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0482);

				int result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// Same shape as AcceptNumberingResults, differing only in its token and signature pair.
		/// </summary>
		int ICDelegate.RejectNumberingResults()
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0483, _signature0483);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0483);

				int result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// Same round trip as HighlightConnectedObjects, but for a list of dotCheckABMResult_t. The
		/// list is sent, then replaced by the one read after the bool result.
		/// </summary>
		bool ICDelegate.CheckABMNumbering(ref List<dotCheckABMResult_t> arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0484, _signature0484);

				var format = FormatSpecifier.ReferenceType;
				command.SerializeControlData(ref format);
				command.SerializeObject(ref arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0484);

				bool result;
				command.DeserializeAny(out result);

				command.DeserializeAny(out arg0, null);

				return result;
			}
		}

		int ICDelegate.GetDeletedSubmittedPartsCount(string arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0485, _signature0485);

				var format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0485);

				int result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// arg0 is not ref, so the list is only sent; the caller's list is never updated from the
		/// response.
		/// </summary>
		bool ICDelegate.ProcessABMNumbering(List<int> arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0486, _signature0486);

				var format = FormatSpecifier.ReferenceType;
				command.SerializeControlData(ref format);
				command.SerializeObject(ref arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0486);

				bool result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// Same as ProcessABMNumbering: the list is written once and only the bool is read back.
		/// </summary>
		bool ICDelegate.UnnumberProcurementParts(List<int> arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0487, _signature0487);

				var format = FormatSpecifier.ReferenceType;
				command.SerializeControlData(ref format);
				command.SerializeObject(ref arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0487);

				bool result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// Four arguments are written in order: the list as a reference type, then arg1, arg2 and
		/// arg3 as strings. arg2 and arg3 travel both ways; the list and arg1 do not come back.
		/// </summary>
		bool ICDelegate.SendCustomPartsToABMNumbering(List<int> arg0, string arg1, ref string arg2, ref string arg3)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0488, _signature0488);

				var format = FormatSpecifier.ReferenceType;
				command.SerializeControlData(ref format);
				command.SerializeObject(ref arg0);
				format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg1);
				format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg2);
				format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg3);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0488);

				bool result;
				command.DeserializeAny(out result);

				// After the bool result, the response carries arg2 and then arg3, each read behind
				// its plain-serializable marker. For example, sending "a" and "b" and getting back
				// "x" then "y" leaves arg2 as "x" and arg3 as "y", and reading them in the other
				// order would swap them.
				command.DeserializeSpecialExpected(FormatSpecifier.ValueTypePlainSerializable);
				command.DeserializeString(out arg2);

				command.DeserializeSpecialExpected(FormatSpecifier.ValueTypePlainSerializable);
				command.DeserializeString(out arg3);

				return result;
			}
		}

		/// <summary>
		/// The settings struct uses the simple-struct marker and SimpleStructSerializer in both
		/// directions. On the way out it is passed with in, so writing it cannot change the
		/// caller's struct. After the bool result, it is replaced by the struct read from the
		/// response.
		/// </summary>
		bool ICDelegate.GetAbmSettings(ref dotAbmSettings_t arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0489, _signature0489);

				var format = FormatSpecifier.ValueTypeSimpleStruct;
				command.SerializeControlData(ref format);
				SimpleStructSerializer.Serialize(command, in arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0489);

				bool result;
				command.DeserializeAny(out result);

				command.DeserializeSpecialExpected(FormatSpecifier.ValueTypeSimpleStruct);
				SimpleStructSerializer.Deserialize(command, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Writes and reads exactly like GetAbmSettings. After a set call, the caller's arg0
		/// therefore holds the struct returned in the response, which need not equal what was sent.
		/// </summary>
		bool ICDelegate.SetAbmSettings(ref dotAbmSettings_t arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0490, _signature0490);

				var format = FormatSpecifier.ValueTypeSimpleStruct;
				command.SerializeControlData(ref format);
				SimpleStructSerializer.Serialize(command, in arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0490);

				bool result;
				command.DeserializeAny(out result);

				command.DeserializeSpecialExpected(FormatSpecifier.ValueTypeSimpleStruct);
				SimpleStructSerializer.Deserialize(command, out arg0);

				return result;
			}
		}

		/// <summary>
		/// Takes no arguments and returns the int from the response unchanged.
		/// </summary>
		int ICDelegate.ClearOldFabricatorSettings()
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0491, _signature0491);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0491);

				int result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// One plain-serializable string goes out and one bool comes back. No check is made on the
		/// string here.
		/// </summary>
		bool ICDelegate.IsValidFabricatorProfile(string arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0492, _signature0492);

				var format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0492);

				bool result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// Two ints go out as unmanaged values and arg2 as a string. Only arg2 is read back, after
		/// the bool result, so the caller's string is replaced by the one in the response.
		/// </summary>
		bool ICDelegate.GetNormalizedPlateProfileName(int arg0, int arg1, ref string arg2)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0493, _signature0493);

				var format = FormatSpecifier.ValueTypeUnmanaged;
				command.SerializeControlData(ref format);
				command.SerializeUnmanaged(ref arg0);
				format = FormatSpecifier.ValueTypeUnmanaged;
				command.SerializeControlData(ref format);
				command.SerializeUnmanaged(ref arg1);
				format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg2);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0493);

				bool result;
				command.DeserializeAny(out result);

				command.DeserializeSpecialExpected(FormatSpecifier.ValueTypePlainSerializable);
				command.DeserializeString(out arg2);

				return result;
			}
		}

		/// <summary>
		/// Writes arg0 then arg1 as strings in parameter order and returns the bool from the
		/// response.
		/// </summary>
		bool ICDelegate.IsValidFabricatorMaterial(string arg0, string arg1)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0494, _signature0494);

				var format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg0);
				format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg1);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0494);

				bool result;
				command.DeserializeAny(out result);

				return result;
			}
		}

		/// <summary>
		/// One string goes out and the bool reply is returned. Like every method here, it disposes
		/// its command when the using block ends.
		/// </summary>
		bool ICDelegate.IsValidFabricatorFinish(string arg0)
		{
			using (var command = NewCommand(CommandType.MemberInvocation))
			{
				InvokeMemberRequest.SerializeHeader(command, ObjectId, _memberToken0495, _signature0495);

				var format = FormatSpecifier.ValueTypePlainSerializable;
				command.SerializeControlData(ref format);
				command.SerializeString(arg0);

				command.Flush();
				InvokeMemberResponse.DeserializeHeader(command, out _memberToken0495);

				bool result;
				command.DeserializeAny(out result);

				return result;
			}
		}
	}
}
