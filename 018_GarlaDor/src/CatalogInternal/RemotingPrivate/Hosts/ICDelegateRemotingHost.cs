/*
 * Serves calls that arrive over a remoting connection by running them on a local ICDelegate object
 * and writing the results back on the same connection. Each Invoke_ method handles one remote
 * method and follows the same path. It reads the arguments in declaration order and casts
 * RealObject to ICDelegate to make the call. It then writes a response header carrying the
 * caller's memberToken, followed by the Int32 return value and the updated value of every ref
 * argument. If anything fails while arguments are read or the call runs, only a header carrying
 * the exception is sent. The Signatures table describes the remote methods; its first twelve
 * entries line up, in order, with Invoke_0001 through Invoke_0012.
 */
using System;
using System.Runtime;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using GarlaDor.CatalogInternal;

namespace GarlaDor.CatalogInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		/// <summary>
		/// Each entry has the form "Name(parameter types);return type;declaring type", with ref
		/// parameters marked "ref" and generic types spelled in C# syntax, for example
		/// "DeleteCrossSection(System.String,System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate".
		/// The get-only auto-property initializer builds a fresh array for each host instance.
		/// Entry order matters wherever a position is used to refer to a method: the first entry
		/// corresponds to Invoke_0001, the sixth to Invoke_0006, and so on.
		/// </summary>
		protected override string[] Signatures
		{
			get;
		} = new string[]
		{
			"ExportEnumerateProfiles(ref GarlaDor.CatalogInternal.dotcatProfileItemEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportSelectProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportSelectParametricProfileItemByPrefix(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportSelectParametricProfileItemByTypeAndSubType(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportSelectParametricProfileItemByProfileName(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportSelectProfileItemByTypeAndSubType(System.Int32,System.Int32,System.Int32,ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"AddCrossSection(System.String,System.Int32,System.Double,System.Int32,System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ModifyCrossSection(System.String,System.Int32,System.Double,System.Int32,System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"DeleteCrossSection(System.String,System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"SetEquivalentType(System.String,System.Int32,System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"GetProfileItemCrossSection(System.String,System.Int32,ref GarlaDor.CatalogInternal.dotcatProfileItemCrossSection_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ModifyProfileItemProperties(ref GarlaDor.CatalogInternal.dotcatProfileItemPropertiesEnumerator_s);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"GetProfileItemPropertiesByTypeAndSubType(System.Int32,System.Int32,ref GarlaDor.CatalogInternal.dotcatProfileItemCrossSection_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportSelectProfileItemSubTypes(ref GarlaDor.CatalogInternal.dotcatProfileItem_t,ref GarlaDor.CatalogInternal.dotcatProfileItemSubTypeEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportProfileItemToFile(ref GarlaDor.CatalogInternal.dotcatProfileItem_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportProfileItemsToFile(ref GarlaDor.CatalogInternal.dotcatProfileNames_t,System.String,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportProfileTreeToFile(ref GarlaDor.CatalogInternal.dotcatProfileTreePath_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportGetParametricProfilePrefixFromSubtype(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportGetProfileCrossSection(ref GarlaDor.CatalogInternal.dotcatCrossSection_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportAddProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t,ref GarlaDor.CatalogInternal.dotcatProfileName_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportCopyProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t,ref GarlaDor.CatalogInternal.dotcatProfileName_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportGetParametricProfileTypeByPrefix(System.String,ref System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportGetProfileType(System.String,ref System.Int32);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportDeleteProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportDeleteUserParametricProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportModifyProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportProfileItemProperties(ref GarlaDor.CatalogInternal.dotcatProfileItemPropertiesEnumerator_s);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportRenameProfileItem(ref GarlaDor.CatalogInternal.dotcatProfileItem_t,ref GarlaDor.CatalogInternal.dotcatProfileName_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportSaveProfileDatabase();System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportSaveProfileDatabaseNew();System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportCreateSavePoint();System.Boolean;GarlaDor.CatalogInternal.ICDelegate",
			"ExportRollbackToSavePoint();System.Boolean;GarlaDor.CatalogInternal.ICDelegate",
			"ExportImportLibraryProfilesFromFolder(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportInitializeImportProfilesFromFolder(ref GarlaDor.CatalogInternal.dotcatImportItem_t,ref System.Collections.Generic.List<System.Object>);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportFinalizeImportProfilesFromFolder(ref System.Collections.Generic.List<System.Object>);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportFinalizeImportProfilesFromFolderWithoutSave(ref System.Collections.Generic.List<System.Object>);System.Boolean;GarlaDor.CatalogInternal.ICDelegate",
			"ExportImportParametricProfilesFromFolder(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportImportMaterialsFromFolder(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportImportCustomComponentsFromPath(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportImportCustomComponentsFromPathWithUpdateCheck(System.String,System.Boolean);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportImportRebarsFromFolder(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportImportMeshesFromFolder(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportImportBoltAssembliesFromFolder(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportEnumerateMaterials(ref GarlaDor.CatalogInternal.dotcatMaterialItemEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportSelectMaterialItem(ref GarlaDor.CatalogInternal.dotcatMaterialItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportMaterialNameMaxLength();System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportInsertMaterialItem(ref GarlaDor.CatalogInternal.dotcatMaterialItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportModifyMaterialItem(ref GarlaDor.CatalogInternal.dotcatMaterialItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportDeleteMaterialItem(ref GarlaDor.CatalogInternal.dotcatMaterialItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportMaterialExists(ref GarlaDor.CatalogInternal.dotcatMaterialItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportMaterialItemToFile(ref GarlaDor.CatalogInternal.dotcatMaterialItem_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportEnumerateBolts(ref GarlaDor.CatalogInternal.dotcatBoltItemEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportEnumerateBoltLengths(System.String,System.Double,ref System.Collections.Generic.List<System.Double>);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportBoltAssemblyToFile(ref GarlaDor.CatalogInternal.dotcatBoltItemExport_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportRebarToFile(ref GarlaDor.CatalogInternal.dotcatRebarItemExport_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportMeshToFile(ref GarlaDor.CatalogInternal.dotcatMeshItemExport_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"EnumerateShapes(ref GarlaDor.CatalogInternal.dotcatShapeEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportEnumeratePrinters(ref GarlaDor.CatalogInternal.dotcatPrinterItemEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportEnumerateComponents(ref GarlaDor.CatalogInternal.dotcatComponentItemEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportCustomComponentItemToFile(ref GarlaDor.CatalogInternal.dotcatComponentName_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportShapeItemToFile(ref GarlaDor.CatalogInternal.dotcatShape_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportEnumerateUserProperties(ref GarlaDor.CatalogInternal.dotcatUserPropertyItemEnumerator_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportGetTranslatedOptionLabels(ref GarlaDor.CatalogInternal.dotcatUserPropertyOption2_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportInsertUserPropertyItem(ref GarlaDor.CatalogInternal.dotcatUserPropertyItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportModifyUserPropertyItem(ref GarlaDor.CatalogInternal.dotcatUserPropertyItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportDeleteUserPropertyItem(ref GarlaDor.CatalogInternal.dotcatUserPropertyItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportSelectUserPropertyItem(ref GarlaDor.CatalogInternal.dotcatUserPropertyItem_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportSelectUserPropertyItemObjectTypes(ref GarlaDor.CatalogInternal.dotcatUserPropertyItemObjectTypes_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportUserPropertyItemObjectTypeOperation(ref GarlaDor.CatalogInternal.dotcatUserPropertyItemObjectTypeOperation_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportConvertFabricatorProfilesAndMaterialsToTS(ref GarlaDor.CatalogInternal.dotcatFabricatorDataFilePaths_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ExportFinishList();System.Collections.Generic.List<System.Tuple<System.String,System.String>>;GarlaDor.CatalogInternal.ICDelegate",
			"ExportGetModelPath(ref System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ImportShape(ref GarlaDor.CatalogInternal.dotcatShapeImport_t,ref GarlaDor.CatalogInternal.dotcatShape_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"SelectShape(ref GarlaDor.CatalogInternal.dotcatShape_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"DeleteShape(ref GarlaDor.CatalogInternal.dotcatShape_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"InsertShape(ref GarlaDor.CatalogInternal.dotcatShape_t,ref GarlaDor.CatalogInternal.dotcatShape_t,System.Boolean);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"GetShapeByGuid(ref GarlaDor.CatalogInternal.dotcatShape_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ShapeExists(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ShapeExistsByName(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ModifyShape(ref GarlaDor.CatalogInternal.dotcatShape_t,ref GarlaDor.CatalogInternal.dotcatShape_t);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"CleanAndModifyShape(ref GarlaDor.CatalogInternal.dotcatShape_t,ref GarlaDor.CatalogInternal.dotcatShapeCleanParams_t,ref System.Boolean);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"CleanAndModifyShapeByName(System.String,ref GarlaDor.CatalogInternal.dotcatShapeCleanParams_t,ref System.Boolean);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"RenameShape(ref GarlaDor.CatalogInternal.dotcatShape_t,System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate",
			"ShapeLocation(System.String);System.Int32;GarlaDor.CatalogInternal.ICDelegate"
		};
		/// <summary>
		/// Passes the setup straight to RemotingHost and adds no state, so RealObject and the
		/// connection handling come entirely from the base class.
		/// </summary>
		public ICDelegateRemotingHost(RemotingHostSetup setup) : base(setup)
		{
		}
		/// <summary>
		/// Remote form of ExportEnumerateProfiles. The enumerator struct travels as StructNonData
		/// through SimpleStructSerializer in both directions, so the client must send it with that
		/// tag and read it back the same way.
		/// </summary>
		private void Invoke_0001(IRemoteConnection c, int memberToken)
		{
			// The locals are declared outside the try so the reply code after the catch can use
			// them. Definite assignment holds because the catch always returns, so reaching the
			// reply means the call completed and returnValue was set.
			int returnValue;
			dotcatProfileItemEnumerator_t aitem;
			try
			{
				// Reads the format tag and checks it against StructNonData before the struct body
				// is read. A client that sends the struct in another encoding fails here, inside
				// the try, and gets an exception response instead of a half-read struct.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructNonData);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out aitem);
				// The cast goes through object, so it compiles whatever RealObject's static type
				// is. If the target is not an ICDelegate, an InvalidCastException is raised inside
				// the try and returned to the caller like any other failure. The method may change
				// aitem, and that changed value is what is sent back.
				returnValue = ((ICDelegate)(object)(base.RealObject)).ExportEnumerateProfiles(ref aitem);
			}
			catch (Exception exception)
			{
				// On failure the header carries the exception and nothing else follows it. The
				// memberToken is echoed so the caller can match this reply to its request.
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				return;
			}
			// Passing null as the exception marks a successful call. Because this write happens
			// outside the try, a failure while serializing the reply is not turned into an
			// exception response; it propagates out of Invoke_0001.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// Each value in the reply is preceded by its own format tag. Here the Int32 tag comes
			// first, then the raw four-byte return value through SerializeUnmanaged.
			FormatSpecifier format = FormatSpecifier.Int32;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref returnValue);
			// After the return value, the ref argument is written back under the same
			// StructNonData tag it arrived with. This gives the remote caller ref semantics across
			// the connection.
			format = FormatSpecifier.StructNonData;
			c.SerializeControlData(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, aitem);
			// Flush sends the buffered reply. Without it the client could wait forever on a
			// response that is still sitting in the buffer.
			c.Flush();
		}
		/// <summary>
		/// Remote form of ExportSelectProfileItem. Unlike the enumerator, dotcatProfileItem_t is
		/// read through DeserializeAny and returned as a Serializable object. The ref item usually
		/// carries the search key in and the selected record out.
		/// </summary>
		private void Invoke_0002(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotcatProfileItem_t aitem;
			try
			{
				// No explicit tag check precedes DeserializeAny here, whereas string and
				// StructNonData arguments get one through DeserializeSpecialExpected. The null
				// second argument is passed unchanged into the connection call.
				c.DeserializeAny(out aitem, null);
				returnValue = ((ICDelegate)(object)(base.RealObject)).ExportSelectProfileItem(ref aitem);
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Int32;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref returnValue);
			// The Serializable tag tells the client to read the returned item with general object
			// deserialization, matching how it was received.
			format = FormatSpecifier.Serializable;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref aitem);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportSelectParametricProfileItemByPrefix with the same wire layout as
		/// Invoke_0002: one Serializable profile item in, then the Int32 result and the updated
		/// item out.
		/// </summary>
		private void Invoke_0003(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotcatProfileItem_t aitem;
			try
			{
				c.DeserializeAny(out aitem, null);
				returnValue = ((ICDelegate)(object)(base.RealObject)).ExportSelectParametricProfileItemByPrefix(ref aitem);
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Int32;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref returnValue);
			format = FormatSpecifier.Serializable;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref aitem);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportSelectParametricProfileItemByTypeAndSubType. Its wire layout is identical
		/// to Invoke_0002, so the item must already hold whatever fields the call reads before it
		/// is sent.
		/// </summary>
		private void Invoke_0004(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotcatProfileItem_t aitem;
			try
			{
				c.DeserializeAny(out aitem, null);
				returnValue = ((ICDelegate)(object)(base.RealObject)).ExportSelectParametricProfileItemByTypeAndSubType(ref aitem);
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Int32;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref returnValue);
			format = FormatSpecifier.Serializable;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref aitem);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportSelectParametricProfileItemByProfileName with the same one-item-in,
		/// result-plus-item-out layout as the other select calls.
		/// </summary>
		private void Invoke_0005(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotcatProfileItem_t aitem;
			try
			{
				c.DeserializeAny(out aitem, null);
				returnValue = ((ICDelegate)(object)(base.RealObject)).ExportSelectParametricProfileItemByProfileName(ref aitem);
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Int32;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref returnValue);
			format = FormatSpecifier.Serializable;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref aitem);
			c.Flush();
		}
		/// <summary>
		/// Handles ExportSelectProfileItemByTypeAndSubType, whose signature lists three Int32
		/// values and then the ref item. The wire order follows that list: astype, ampsubType and
		/// anid, then the item. Only the item comes back after the return value, because the three
		/// integers are passed by value.
		/// </summary>
		private void Invoke_0006(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			int astype, ampsubType, anid;
			dotcatProfileItem_t aitem;
			try
			{
				// The reads must match the order of the parameters. If a client sent the integers
				// in a different order, the values would reach the wrong parameters without any
				// error, since all three are Int32.
				c.DeserializeAny(out astype);
				c.DeserializeAny(out ampsubType);
				c.DeserializeAny(out anid);
				c.DeserializeAny(out aitem, null);
				returnValue = ((ICDelegate)(object)(base.RealObject)).ExportSelectProfileItemByTypeAndSubType(astype, ampsubType, anid, ref aitem);
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Int32;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref returnValue);
			format = FormatSpecifier.Serializable;
			c.SerializeControlData(ref format);
			c.SerializeObject(ref aitem);
			c.Flush();
		}
		/// <summary>
		/// Handles AddCrossSection: a string, an Int32, a Double and two more Int32 values. No
		/// argument is passed by ref, so the reply carries only the Int32 result.
		/// </summary>
		private void Invoke_0007(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			String amwanted;
			int amcsType;
			double amprofileArea;
			int amcs, amguid;
			try
			{
				// A string argument has its String tag checked explicitly before DeserializeString
				// reads the text. The numeric arguments after it go through DeserializeAny without
				// a separate check.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out amwanted);
				c.DeserializeAny(out amcsType);
				c.DeserializeAny(out amprofileArea);
				c.DeserializeAny(out amcs);
				c.DeserializeAny(out amguid);
				// The arguments are passed in the same order the signature entry lists them: the
				// string, then amcsType, amprofileArea, amcs and amguid.
				returnValue = ((ICDelegate)(object)(base.RealObject)).AddCrossSection(amwanted, amcsType, amprofileArea, amcs, amguid);
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				return;
			}
			// There is no ref argument to echo, so the success reply is just the header, the Int32
			// tag and the value.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Int32;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref returnValue);
			// The reply ends after the return value. A client that expects a trailing argument
			// block for this call would read past the message.
			c.Flush();
		}
		/// <summary>
		/// Handles ModifyCrossSection, with the same five-argument layout as AddCrossSection in
		/// Invoke_0007. The two calls differ only in which ICDelegate method runs.
		/// </summary>
		private void Invoke_0008(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			String amwanted;
			int amcsType;
			double amprofileArea;
			int amcs, amguid;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out amwanted);
				c.DeserializeAny(out amcsType);
				c.DeserializeAny(out amprofileArea);
				c.DeserializeAny(out amcs);
				c.DeserializeAny(out amguid);
				returnValue = ((ICDelegate)(object)(base.RealObject)).ModifyCrossSection(amwanted, amcsType, amprofileArea, amcs, amguid);
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Int32;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref returnValue);
			c.Flush();
		}
		/// <summary>
		/// Handles DeleteCrossSection. Only the string key and one Int32 are read, and only the
		/// Int32 result is sent back.
		/// </summary>
		private void Invoke_0009(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			String amwanted;
			int amcsType;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out amwanted);
				c.DeserializeAny(out amcsType);
				returnValue = ((ICDelegate)(object)(base.RealObject)).DeleteCrossSection(amwanted, amcsType);
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Int32;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref returnValue);
			c.Flush();
		}
		/// <summary>
		/// Handles SetEquivalentType. The string comes first, then the source type and then the
		/// destination type. Swapping the two Int32 values on the client side would go unnoticed on
		/// the wire.
		/// </summary>
		private void Invoke_0010(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			String amwanted;
			int amsourcecsType, amdestinationCsType;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out amwanted);
				c.DeserializeAny(out amsourcecsType);
				c.DeserializeAny(out amdestinationCsType);
				returnValue = ((ICDelegate)(object)(base.RealObject)).SetEquivalentType(amwanted, amsourcecsType, amdestinationCsType);
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Int32;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref returnValue);
			c.Flush();
		}
		/// <summary>
		/// Handles GetProfileItemCrossSection. The arguments are a string, an Int32 and a ref
		/// cross-section struct, so two encodings appear in one call: a tagged string and a
		/// StructNonData struct.
		/// </summary>
		private void Invoke_0011(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			String amwanted;
			int amcsType;
			dotcatProfileItemCrossSection_t amcrosssection;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
				c.DeserializeString(out amwanted);
				c.DeserializeAny(out amcsType);
				// The struct argument needs its own StructNonData tag check, separate from the
				// String tag checked earlier. Each argument on the wire carries its own tag.
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructNonData);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out amcrosssection);
				returnValue = ((ICDelegate)(object)(base.RealObject)).GetProfileItemCrossSection(amwanted, amcsType, ref amcrosssection);
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Int32;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref returnValue);
			// The filled cross-section goes back as StructNonData after the return value. This is
			// where the caller gets the data, since the Int32 result alone carries no
			// cross-section values.
			format = FormatSpecifier.StructNonData;
			c.SerializeControlData(ref format);
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, amcrosssection);
			c.Flush();
		}
		/// <summary>
		/// Handles ModifyProfileItemProperties with the same single-StructNonData layout as
		/// Invoke_0001. The properties enumerator is read, passed by ref, and written back after
		/// the Int32 result.
		/// </summary>
		private void Invoke_0012(IRemoteConnection c, int memberToken)
		{
			int returnValue;
			dotcatProfileItemPropertiesEnumerator_s ampItems;
			try
			{
				c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.StructNonData);
				ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out ampItems);
				returnValue = ((ICDelegate)(object)(base.RealObject)).ModifyProfileItemProperties(ref ampItems);
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				return;
			}
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			FormatSpecifier format = FormatSpecifier.Int32;
			c.SerializeControlData(ref format);
			c.SerializeUnmanaged(ref returnValue);
			format = FormatSpecifier.StructNonData;
			c.SerializeControlData(ref format);
			// The struct is serialized after the call, so any changes ModifyProfileItemProperties
			// made to ampItems reach the caller. Flush then ends the reply.
			ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, ampItems);
			c.Flush();
		}
	}
}
