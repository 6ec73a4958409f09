/*
 * Client-side proxy members that forward the ICDelegate shape operations (insert, look up, check,
 * modify, clean, rename, locate) to a remote object over an IRemoteConnection. Each call follows
 * the same sequence: open an InvokeMember command, write a request header, write each argument
 * after a FormatSpecifier tag, flush, read the reply header, read the int status, then read back
 * the ref arguments in declaration order. The reply header writes a fresh value into the call's
 * own _memberToken field, and the next call of that member sends it. The static _signatureNNNN
 * strings name the member being invoked. SimpleStructSerializer reads a bolt enumerator struct
 * after checking a version number.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.CatalogInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
	{
		/// <summary>
		/// Sends both shapes and the copy flag, then overwrites both ref shapes with the reply's
		/// values. The flag is passed by value and is never read back. The returned int is the
		/// remote status, passed through unchanged.
		/// </summary>
		int ICDelegate.InsertShape(ref dotcatShape_t dotcatShape_p, ref dotcatShape_t dotcatCreatedShape_p, bool bCopyAlsoReferenceFile)
		{
			int result;
			// The using block disposes the connection once the reply has been read, and also if
			// any read or write throws, so each call gets its own short-lived command.
			using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
			{
				// The header sends this proxy's ObjectId, the token cached in _memberToken0076 and
				// _signature0076. Together they tell the other side which object and which member
				// to invoke. The token goes out with whatever value the previous reply left in it.
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0076, ICDelegateRemotingProxy._signature0076);
				// Every argument is preceded by a FormatSpecifier control value that says how the
				// bytes that follow are encoded. Struct shapes use SimpleStruct and go through
				// SimpleStructSerializer.
				FormatSpecifier formatSpecifier = FormatSpecifier.SimpleStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, dotcatShape_p);
				// The same local tag is reused. It must be reset before each write because
				// SerializeControlData takes it by ref.
				formatSpecifier = FormatSpecifier.SimpleStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, dotcatCreatedShape_p);
				// The bool is tagged Unmanaged and written as raw value bytes, not through a
				// struct serializer.
				formatSpecifier = FormatSpecifier.Unmanaged;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeUnmanaged<bool>(ref bCopyAlsoReferenceFile);
				// Flush pushes the buffered request out before any reply is read. Reading first
				// would mean waiting on a request that has not been sent.
				remoteConnection.Flush();
				// The reply header overwrites _memberToken0076, so the next InsertShape call sends
				// the token returned here instead of the one it sent.
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0076);
				int num;
				// The status int comes first in the reply, ahead of any ref values. This is the
				// value the method returns.
				remoteConnection.DeserializeAny<int>(out num);
				// Each returned struct must be preceded by a SimpleStruct tag, which
				// DeserializeSpecialExpected checks. The shapes then overwrite the caller's
				// variables in the order they were sent: first dotcatShape_p, then
				// dotcatCreatedShape_p.
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out dotcatShape_p);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out dotcatCreatedShape_p);
				// The result is copied out inside the using block, so the connection is already
				// disposed when the method returns.
				result = num;
			}
			return result;
		}

		/// <summary>
		/// Sends the destination shape and the GUID string, then overwrites only the shape with the
		/// reply's copy. The string is not read back.
		/// </summary>
		int ICDelegate.GetShapeByGuid(ref dotcatShape_t dotcatDestinationShape_p, string asGuid)
		{
			int result;
			using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0077, ICDelegateRemotingProxy._signature0077);
				FormatSpecifier formatSpecifier = FormatSpecifier.SimpleStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, dotcatDestinationShape_p);
				// Strings are tagged String and written with SerializeString, unlike the struct
				// and unmanaged arguments.
				formatSpecifier = FormatSpecifier.String;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeString(asGuid);
				remoteConnection.Flush();
				// This refreshes _memberToken0077, the token sent by the next GetShapeByGuid call.
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0077);
				int num;
				remoteConnection.DeserializeAny<int>(out num);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
				// The shape is the only value read after the status. If the reply does not start
				// this value with a SimpleStruct tag, the expectation check on the line before
				// fails.
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out dotcatDestinationShape_p);
				result = num;
			}
			return result;
		}

		/// <summary>
		/// A single string goes out and only the int status comes back. No ref values are read, so
		/// the reply ends after the status.
		/// </summary>
		int ICDelegate.ShapeExists(string asGuid)
		{
			int result;
			using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0078, ICDelegateRemotingProxy._signature0078);
				FormatSpecifier formatSpecifier = FormatSpecifier.String;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeString(asGuid);
				remoteConnection.Flush();
				// This stores the reply's token in _memberToken0078 for the next ShapeExists call.
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0078);
				int num;
				remoteConnection.DeserializeAny<int>(out num);
				result = num;
			}
			return result;
		}

		/// <summary>
		/// Same exchange as ShapeExists: one String-tagged argument out, one int back. It uses its
		/// own token field, _memberToken0079, and its own signature, _signature0079.
		/// </summary>
		int ICDelegate.ShapeExistsByName(string asShapeName)
		{
			int result;
			using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0079, ICDelegateRemotingProxy._signature0079);
				FormatSpecifier formatSpecifier = FormatSpecifier.String;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeString(asShapeName);
				remoteConnection.Flush();
				// This refreshes _memberToken0079, so the tokens of ShapeExists and
				// ShapeExistsByName never mix.
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0079);
				int num;
				remoteConnection.DeserializeAny<int>(out num);
				result = num;
			}
			return result;
		}

		/// <summary>
		/// Both shapes go out tagged SimpleStruct, and both come back in the same order after the
		/// status. Unlike InsertShape, there is no flag argument.
		/// </summary>
		int ICDelegate.ModifyShape(ref dotcatShape_t dotcatModifiedShape_p, ref dotcatShape_t dotcatCreatedShape_p)
		{
			int result;
			using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0080, ICDelegateRemotingProxy._signature0080);
				FormatSpecifier formatSpecifier = FormatSpecifier.SimpleStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, dotcatModifiedShape_p);
				formatSpecifier = FormatSpecifier.SimpleStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, dotcatCreatedShape_p);
				// The request ends after the second shape. Flushing here sends exactly two tagged
				// arguments.
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0080);
				int num;
				remoteConnection.DeserializeAny<int>(out num);
				// The modified shape is read back first, then the created shape, matching the
				// order they were written. Swapping these reads would put each value into the
				// wrong variable.
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out dotcatModifiedShape_p);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out dotcatCreatedShape_p);
				result = num;
			}
			return result;
		}

		/// <summary>
		/// Mixes encodings: the shape goes as a SimpleStruct, while the clean parameters and the
		/// bool go as Unmanaged raw values. All three are ref arguments and are read back.
		/// </summary>
		int ICDelegate.CleanAndModifyShape(ref dotcatShape_t dotcatModifiedShape_p, ref dotcatShapeCleanParams_t dotcatShapeCleanParams_p, ref bool bModifyingExisting)
		{
			int result;
			using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0081, ICDelegateRemotingProxy._signature0081);
				FormatSpecifier formatSpecifier = FormatSpecifier.SimpleStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, dotcatModifiedShape_p);
				// The dotcatShapeCleanParams_t struct is written with SerializeUnmanaged instead
				// of SimpleStructSerializer, so its bytes go out as the raw value.
				formatSpecifier = FormatSpecifier.Unmanaged;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeUnmanaged<dotcatShapeCleanParams_t>(ref dotcatShapeCleanParams_p);
				formatSpecifier = FormatSpecifier.Unmanaged;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				// bModifyingExisting is a ref bool, so unlike InsertShape's flag it is also read
				// back from the reply.
				remoteConnection.SerializeUnmanaged<bool>(ref bModifyingExisting);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0081);
				int num;
				remoteConnection.DeserializeAny<int>(out num);
				// Only the shape is read with a tag check. The two Unmanaged values that follow
				// are read with DeserializeAny, without an expected-tag call.
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out dotcatModifiedShape_p);
				// The reply's clean parameters replace the caller's struct, followed by the
				// reply's bool. This order matches the order they were sent.
				remoteConnection.DeserializeAny<dotcatShapeCleanParams_t>(out dotcatShapeCleanParams_p);
				remoteConnection.DeserializeAny<bool>(out bModifyingExisting);
				result = num;
			}
			return result;
		}

		/// <summary>
		/// Like CleanAndModifyShape, but the shape is named by a string. The name is not read back,
		/// so the reply holds only the status, the clean parameters and the bool.
		/// </summary>
		int ICDelegate.CleanAndModifyShapeByName(string asShapeName, ref dotcatShapeCleanParams_t dotcatShapeCleanParams_p, ref bool bModifyingExisting)
		{
			int result;
			using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0082, ICDelegateRemotingProxy._signature0082);
				FormatSpecifier formatSpecifier = FormatSpecifier.String;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeString(asShapeName);
				formatSpecifier = FormatSpecifier.Unmanaged;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeUnmanaged<dotcatShapeCleanParams_t>(ref dotcatShapeCleanParams_p);
				formatSpecifier = FormatSpecifier.Unmanaged;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeUnmanaged<bool>(ref bModifyingExisting);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0082);
				int num;
				remoteConnection.DeserializeAny<int>(out num);
				// With no struct shape in this reply, the first value after the status is the
				// clean-parameter struct.
				remoteConnection.DeserializeAny<dotcatShapeCleanParams_t>(out dotcatShapeCleanParams_p);
				remoteConnection.DeserializeAny<bool>(out bModifyingExisting);
				result = num;
			}
			return result;
		}

		/// <summary>
		/// Sends the shape and the new name. Only the shape is read back, so the caller's struct
		/// holds whatever the reply contains for it.
		/// </summary>
		int ICDelegate.RenameShape(ref dotcatShape_t dotcatShapeToRename_p, string asNewName)
		{
			int result;
			using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0083, ICDelegateRemotingProxy._signature0083);
				FormatSpecifier formatSpecifier = FormatSpecifier.SimpleStruct;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, dotcatShapeToRename_p);
				formatSpecifier = FormatSpecifier.String;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				// The new name goes last in the request, after the tagged shape.
				remoteConnection.SerializeString(asNewName);
				remoteConnection.Flush();
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0083);
				int num;
				remoteConnection.DeserializeAny<int>(out num);
				remoteConnection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
				// This overwrites dotcatShapeToRename_p with the reply's struct. The name string
				// is not echoed back.
				ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out dotcatShapeToRename_p);
				result = num;
			}
			return result;
		}

		/// <summary>
		/// One String-tagged name out, one int back. The int is returned as is, with no
		/// interpretation of its value.
		/// </summary>
		int ICDelegate.ShapeLocation(string asShapeName)
		{
			int result;
			using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(remoteConnection, base.ObjectId, this._memberToken0084, ICDelegateRemotingProxy._signature0084);
				FormatSpecifier formatSpecifier = FormatSpecifier.String;
				remoteConnection.SerializeControlData<FormatSpecifier>(ref formatSpecifier);
				remoteConnection.SerializeString(asShapeName);
				remoteConnection.Flush();
				// This refreshes _memberToken0084 for the next ShapeLocation call.
				InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0084);
				int num;
				remoteConnection.DeserializeAny<int>(out num);
				result = num;
			}
			return result;
		}

		/// <summary>
		/// Each signature string has three parts separated by semicolons: the member name with its
		/// parameter types, the return type and the declaring interface. For example,
		/// _signature0078 is ShapeExists(System.String), then System.Int32, then the ICDelegate
		/// type. Each numeric suffix pairs with the _memberToken field of the same number. The
		/// methods above use 0076 through 0084.
		/// </summary>
		private static string _signature0001 = "ExportEnumerateProfiles(ref GarlaDor.CatalogInternal.dotcatProfileItemEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0002 = "ExportSelectProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0003 = "ExportSelectParametricProfileItemByPrefix(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0004 = "ExportSelectParametricProfileItemByTypeAndSubType(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0005 = "ExportSelectParametricProfileItemByProfileName(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0006 = "ExportSelectProfileItemByTypeAndSubType(System.Int32,System.Int32,System.Int32,ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0007 = "AddCrossSection(System.String,System.Int32,System.Double,System.Int32,System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0008 = "ModifyCrossSection(System.String,System.Int32,System.Double,System.Int32,System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0009 = "DeleteCrossSection(System.String,System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0010 = "SetEquivalentType(System.String,System.Int32,System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0011 = "GetProfileItemCrossSection(System.String,System.Int32,ref GarlaDor.CatalogInternal.dotcatProfileItemCrossSection_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0012 = "ModifyProfileItemProperties(ref GarlaDor.CatalogInternal.dotcatProfileItemPropertiesEnumerator_s);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0013 = "GetProfileItemPropertiesByTypeAndSubType(System.Int32,System.Int32,ref GarlaDor.CatalogInternal.dotcatProfileItemCrossSection_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0014 = "ExportSelectProfileItemSubTypes(ref GarlaDor.CatalogInternal.dotcatProfileItem_t,ref GarlaDor.CatalogInternal.dotcatProfileItemSubTypeEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0015 = "ExportProfileItemToFile(ref GarlaDor.CatalogInternal.dotcatProfileItem_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0016 = "ExportProfileItemsToFile(ref GarlaDor.CatalogInternal.dotcatProfileNames_t,System.String,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0017 = "ExportProfileTreeToFile(ref GarlaDor.CatalogInternal.dotcatProfileTreePath_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0018 = "ExportGetParametricProfilePrefixFromSubtype(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0019 = "ExportGetProfileCrossSection(ref GarlaDor.CatalogInternal.dotcatCrossSection_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0020 = "ExportAddProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t,ref GarlaDor.CatalogInternal.dotcatProfileName_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0021 = "ExportCopyProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t,ref GarlaDor.CatalogInternal.dotcatProfileName_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0022 = "ExportGetParametricProfileTypeByPrefix(System.String,ref System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0023 = "ExportGetProfileType(System.String,ref System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0024 = "ExportDeleteProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0025 = "ExportDeleteUserParametricProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0026 = "ExportModifyProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0027 = "ExportProfileItemProperties(ref GarlaDor.CatalogInternal.dotcatProfileItemPropertiesEnumerator_s);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0028 = "ExportRenameProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t,ref GarlaDor.CatalogInternal.dotcatProfileName_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0029 = "ExportSaveProfileDatabase();System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0030 = "ExportSaveProfileDatabaseNew();System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		/// <summary>
		/// Not every signature returns an int. This one and _signature0032 declare System.Boolean.
		/// </summary>
		private static string _signature0031 = "ExportCreateSavePoint();System.Boolean;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0032 = "ExportRollbackToSavePoint();System.Boolean;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0033 = "ExportImportLibraryProfilesFromFolder(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		/// <summary>
		/// Generic parameter types are spelled out in full inside the signature, including the
		/// element type of the List.
		/// </summary>
		private static string _signature0034 = "ExportInitializeImportProfilesFromFolder(ref GarlaDor.CatalogInternal.dotcatImportItem_t,ref System.Collections.Generic.List<System.Object>);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0035 = "ExportFinalizeImportProfilesFromFolder(ref System.Collections.Generic.List<System.Object>);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0036 = "ExportFinalizeImportProfilesFromFolderWithoutSave(ref System.Collections.Generic.List<System.Object>);System.Boolean;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0037 = "ExportImportParametricProfilesFromFolder(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0038 = "ExportImportMaterialsFromFolder(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0039 = "ExportImportCustomComponentsFromPath(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0040 = "ExportImportCustomComponentsFromPathWithUpdateCheck(System.String,System.Boolean);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0041 = "ExportImportRebarsFromFolder(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0042 = "ExportImportMeshesFromFolder(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0043 = "ExportImportBoltAssembliesFromFolder(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0044 = "ExportEnumerateMaterials(ref GarlaDor.CatalogInternal.dotcatMaterialItemEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0045 = "ExportSelectMaterialItem(ref GarlaDor.CatalogInternal.dotcatMaterialItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0046 = "ExportMaterialNameMaxLength();System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0047 = "ExportInsertMaterialItem(ref GarlaDor.CatalogInternal.dotcatMaterialItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0048 = "ExportModifyMaterialItem(ref GarlaDor.CatalogInternal.dotcatMaterialItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0049 = "ExportDeleteMaterialItem(ref GarlaDor.CatalogInternal.dotcatMaterialItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0050 = "ExportMaterialExists(ref GarlaDor.CatalogInternal.dotcatMaterialItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0051 = "ExportMaterialItemToFile(ref GarlaDor.CatalogInternal.dotcatMaterialItem_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0052 = "ExportEnumerateBolts(ref GarlaDor.CatalogInternal.dotcatBoltItemEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0053 = "ExportEnumerateBoltLengths(System.String,System.Double,ref System.Collections.Generic.List<System.Double>);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0054 = "ExportBoltAssemblyToFile(ref GarlaDor.CatalogInternal.dotcatBoltItemExport_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0055 = "ExportRebarToFile(ref GarlaDor.CatalogInternal.dotcatRebarItemExport_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0056 = "ExportMeshToFile(ref GarlaDor.CatalogInternal.dotcatMeshItemExport_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0057 = "EnumerateShapes(ref GarlaDor.CatalogInternal.dotcatShapeEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0058 = "ExportEnumeratePrinters(ref GarlaDor.CatalogInternal.dotcatPrinterItemEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0059 = "ExportEnumerateComponents(ref GarlaDor.CatalogInternal.dotcatComponentItemEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0060 = "ExportCustomComponentItemToFile(ref GarlaDor.CatalogInternal.dotcatComponentName_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0061 = "ExportShapeItemToFile(ref GarlaDor.CatalogInternal.dotcatShape_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0062 = "ExportEnumerateUserProperties(ref GarlaDor.CatalogInternal.dotcatUserPropertyItemEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0063 = "ExportGetTranslatedOptionLabels(ref GarlaDor.CatalogInternal.dotcatUserPropertyOption2_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0064 = "ExportInsertUserPropertyItem(ref GarlaDor.CatalogInternal.dotcatUserPropertyItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0065 = "ExportModifyUserPropertyItem(ref GarlaDor.CatalogInternal.dotcatUserPropertyItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0066 = "ExportDeleteUserPropertyItem(ref GarlaDor.CatalogInternal.dotcatUserPropertyItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0067 = "ExportSelectUserPropertyItem(ref GarlaDor.CatalogInternal.dotcatUserPropertyItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0068 = "ExportSelectUserPropertyItemObjectTypes(ref GarlaDor.CatalogInternal.dotcatUserPropertyItemObjectTypes_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0069 = "ExportUserPropertyItemObjectTypeOperation(ref GarlaDor.CatalogInternal.dotcatUserPropertyItemObjectTypeOperation_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0070 = "ExportConvertFabricatorProfilesAndMaterialsToTS(ref GarlaDor.CatalogInternal.dotcatFabricatorDataFilePaths_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		/// <summary>
		/// The return-type part can itself be a generic type. Here it is a List of string Tuples.
		/// </summary>
		private static string _signature0071 = "ExportFinishList();System.Collections.Generic.List<System.Tuple<System.String,System.String>>;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0072 = "ExportGetModelPath(ref System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0073 = "ImportShape(ref GarlaDor.CatalogInternal.dotcatShapeImport_t,ref GarlaDor.CatalogInternal.dotcatShape_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0074 = "SelectShape(ref GarlaDor.CatalogInternal.dotcatShape_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0075 = "DeleteShape(ref GarlaDor.CatalogInternal.dotcatShape_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		/// <summary>
		/// The text must list the same parameters, ref markers and return type as InsertShape
		/// above. The header sends this string with every call.
		/// </summary>
		private static string _signature0076 = "InsertShape(ref GarlaDor.CatalogInternal.dotcatShape_t,ref GarlaDor.CatalogInternal.dotcatShape_t,System.Boolean);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0077 = "GetShapeByGuid(ref GarlaDor.CatalogInternal.dotcatShape_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0078 = "ShapeExists(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0079 = "ShapeExistsByName(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0080 = "ModifyShape(ref GarlaDor.CatalogInternal.dotcatShape_t,ref GarlaDor.CatalogInternal.dotcatShape_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0081 = "CleanAndModifyShape(ref GarlaDor.CatalogInternal.dotcatShape_t,ref GarlaDor.CatalogInternal.dotcatShapeCleanParams_t,ref System.Boolean);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		/// <summary>
		/// This string records the ref marker on the bool, matching the method that reads
		/// bModifyingExisting back from the reply.
		/// </summary>
		private static string _signature0082 = "CleanAndModifyShapeByName(System.String,ref GarlaDor.CatalogInternal.dotcatShapeCleanParams_t,ref System.Boolean);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0083 = "RenameShape(ref GarlaDor.CatalogInternal.dotcatShape_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static string _signature0084 = "ShapeLocation(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate";

		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Reads a dotcatBoltItemEnumerator_t field by field from the connection. A leading
			/// version number is read and checked before any field is filled in.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotcatBoltItemEnumerator_t value)
			{
				int num;
				c.DeserializeAny<int>(out num);
				// The first int read is compared with ApiVersion. Any difference ends the read
				// before a single field of value is touched.
				bool flag = num != ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion;
				if (flag)
				{
					// The message reports both numbers. For example, a read value of 3 against an
					// ApiVersion of 2 gives "Actual: 3, Expected: 2".
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", num, ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion));
				}
				// After the version, the fields are read in a fixed order: the three ints, the
				// name array, the types, the sizes and the client id. Each read consumes the next
				// value on the connection, so this order decides which field gets which value.
				c.DeserializeAny<int>(out value.MoreBoltItemsLeft);
				c.DeserializeAny<int>(out value.IndexToStart);
				c.DeserializeAny<int>(out value.nBoltItems);
				// The name array is read with an extra null argument to DeserializeAny, unlike the
				// scalar fields around it.
				c.DeserializeAny<dotcatBoltName_t[]>(out value.aBoltItemNames, null);
				// aBoltItemTypes and aBoltItemSizes are read as a single int and a single double,
				// respectively.
				c.DeserializeAny<int>(out value.aBoltItemTypes);
				c.DeserializeAny<double>(out value.aBoltItemSizes);
				// The client id is the last value read. Once it is filled in, every field of value
				// has been assigned, which an out parameter requires before the method returns.
				c.DeserializeAny<dotcatClientId_t>(out value.ClientId);
			}

			/// <summary>
			/// This is the version that the first int in the stream is checked against. It is
			/// static, so every Deserialize call compares against the same value.
			/// </summary>
			private static readonly int ApiVersion;
		}
	}
}
