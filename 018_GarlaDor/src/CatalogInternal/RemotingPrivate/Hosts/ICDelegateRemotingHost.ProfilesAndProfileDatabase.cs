/*
 * Forwards remote calls to the ICDelegate methods for profile items, profile export and import,
 * save points and saving the profile database. Each private handler reads one call's arguments
 * from the connection in the delegate's parameter order, calls the matching method on RealObject
 * cast to ICDelegate, and writes the reply. Strings and SimpleStructSerializer structs are each
 * preceded by a DeserializeSpecialExpected check, so the read order must stay in step with what
 * the caller writes. On success the reply is a header with no exception, then the return value,
 * then every ref argument in parameter order. By-value arguments are not sent back. If a read or
 * the call throws, only a header carrying the exception is written, and both paths flush before
 * returning.
 */
namespace GarlaDor.CatalogInternal.RemotingPrivate.Hosts
{
    using global::System;
    using global::System.Collections.Generic;
    using global::Brimeto.Remoting;
    using global::Brimeto.Remoting.Channels.Messages;
    using global::Brimeto.Remoting.Proxies;

    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        /// <summary>
        /// Handles GetProfileItemPropertiesByTypeAndSubType. The two ints are passed by value and
        /// are not written back. Only the cross-section struct, which is passed by ref, follows the
        /// int return value in the reply.
        /// </summary>
        private void Invoke_0013(IRemoteConnection c, int memberToken)
        {
            // These locals are declared outside the try so the success path after it can read
            // them. The catch always returns, so the compiler treats returnValue as definitely
            // assigned past it.
            int returnValue;
            int profileType;
            int profileSubType;
            dotcatProfileItemCrossSection_t profileCrossSection;
            try
            {
                // The two ints are read with DeserializeAny and have no leading format check. They
                // must arrive in this order, type first and sub-type second.
                c.DeserializeAny<int>(out profileType);
                c.DeserializeAny<int>(out profileSubType);
                // The request must carry format value 6 right before the struct body that
                // SimpleStructSerializer reads. The reply writes the same 6 before sending the
                // struct back.
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out profileCrossSection);
                // RealObject is cast to ICDelegate on every call. If it holds an object of another
                // type, the cast throws InvalidCastException, and the catch below reports that
                // exception to the caller.
                returnValue = ((ICDelegate)this.RealObject).GetProfileItemPropertiesByTypeAndSubType(profileType, profileSubType, ref profileCrossSection);
            }
            catch (Exception exception)
            {
                // Any exception from the reads or from the delegate call lands here. The header
                // carries the exception, and no return value or arguments follow it.
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            // Code from here on is outside the try, so an exception thrown while writing the
            // success reply leaves this method instead of being put in a header.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // The int result is written behind format value 2. Every handler in this class writes
            // that same value before its return value.
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)6;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, profileCrossSection);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportSelectProfileItemSubTypes. Both arguments are ref and are read with
        /// DeserializeAny, which has no leading format check. Both go back through SerializeObject
        /// behind format value 1: the profile item first, then the enumerator.
        /// </summary>
        private void Invoke_0014(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatProfileItem_t profileItem;
            dotcatProfileItemSubTypeEnumerator_t subTypeEnumerator;
            try
            {
                c.DeserializeAny<dotcatProfileItem_t>(out profileItem, null);
                // The enumerator must come second on the wire, matching its position as the
                // delegate's second parameter.
                c.DeserializeAny<dotcatProfileItemSubTypeEnumerator_t>(out subTypeEnumerator, null);
                returnValue = ((ICDelegate)this.RealObject).ExportSelectProfileItemSubTypes(ref profileItem, ref subTypeEnumerator);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)1;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            c.SerializeObject<dotcatProfileItem_t>(ref profileItem);
            // This second value 1 frames the enumerator. Dropping it would leave the caller
            // reading the enumerator where it expects a format value.
            FormatSpecifier secondArgumentFormat = (FormatSpecifier)1;
            c.SerializeControlData<FormatSpecifier>(ref secondArgumentFormat);
            c.SerializeObject<dotcatProfileItemSubTypeEnumerator_t>(ref subTypeEnumerator);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportProfileItemToFile. Only the profile item is written back. fileName is
        /// passed by value, so the reply holds the return int and one object, not the string.
        /// </summary>
        private void Invoke_0015(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatProfileItem_t profileItem;
            string fileName;
            try
            {
                c.DeserializeAny<dotcatProfileItem_t>(out profileItem, null);
                // Before every DeserializeString in this class, the request must carry format
                // value 4.
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
                c.DeserializeString(out fileName);
                returnValue = ((ICDelegate)this.RealObject).ExportProfileItemToFile(ref profileItem, fileName);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)1;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            c.SerializeObject<dotcatProfileItem_t>(ref profileItem);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportProfileItemsToFile. It reads format 6 and the names struct, then format 4
        /// and type, then format 4 and subType. Both strings are checked against the same value 4,
        /// so if a caller swapped them the reads would still succeed and the delegate would get
        /// them in the wrong parameters.
        /// </summary>
        private void Invoke_0016(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatProfileNames_t profileItemNames;
            string type;
            string subType;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out profileItemNames);
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
                c.DeserializeString(out type);
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
                c.DeserializeString(out subType);
                returnValue = ((ICDelegate)this.RealObject).ExportProfileItemsToFile(ref profileItemNames, type, subType);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            // Only the names struct is returned. The type and subType strings were passed by value
            // and are not part of the reply.
            FormatSpecifier argumentFormat = (FormatSpecifier)6;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, profileItemNames);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportProfileTreeToFile. The tree-path struct is passed by ref and returns
        /// behind format 6. The file name is passed by value and is not echoed.
        /// </summary>
        private void Invoke_0017(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatProfileTreePath_t profileTreePath;
            string fileName;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out profileTreePath);
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
                c.DeserializeString(out fileName);
                returnValue = ((ICDelegate)this.RealObject).ExportProfileTreeToFile(ref profileTreePath, fileName);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)6;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, profileTreePath);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportGetParametricProfilePrefixFromSubtype. A single ref profile item comes in,
        /// and the same item goes back after the return value. These two values are all the caller
        /// receives from the call.
        /// </summary>
        private void Invoke_0018(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatProfileItem_t profileItem;
            try
            {
                c.DeserializeAny<dotcatProfileItem_t>(out profileItem, null);
                returnValue = ((ICDelegate)this.RealObject).ExportGetParametricProfilePrefixFromSubtype(ref profileItem);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)1;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            c.SerializeObject<dotcatProfileItem_t>(ref profileItem);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportGetProfileCrossSection. One struct is read and written back, framed by
        /// format value 6 in both directions and handled by SimpleStructSerializer each time.
        /// </summary>
        private void Invoke_0019(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatCrossSection_t crossSection;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out crossSection);
                returnValue = ((ICDelegate)this.RealObject).ExportGetProfileCrossSection(ref crossSection);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)6;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, crossSection);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportAddProfileItem and mixes both argument styles. The profile item arrives
        /// through DeserializeAny and returns through SerializeObject behind format 1. The name
        /// struct uses format 6 and SimpleStructSerializer both ways. The reply order is return
        /// value, item, name.
        /// </summary>
        private void Invoke_0020(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatProfileItem_t profileItemForSize;
            dotcatProfileName_t newProfileName;
            try
            {
                c.DeserializeAny<dotcatProfileItem_t>(out profileItemForSize, null);
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out newProfileName);
                returnValue = ((ICDelegate)this.RealObject).ExportAddProfileItem(ref profileItemForSize, ref newProfileName);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)1;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            c.SerializeObject<dotcatProfileItem_t>(ref profileItemForSize);
            // The second ref argument is a struct, so its format value is 6 rather than the 1 used
            // for the item before it.
            FormatSpecifier secondArgumentFormat = (FormatSpecifier)6;
            c.SerializeControlData<FormatSpecifier>(ref secondArgumentFormat);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, newProfileName);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportCopyProfileItem, with the same wire layout as Invoke_0020. origProfileItem
        /// is passed by ref, so the state the delegate leaves it in is sent back along with the new
        /// name.
        /// </summary>
        private void Invoke_0021(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatProfileItem_t origProfileItem;
            dotcatProfileName_t newProfileName;
            try
            {
                c.DeserializeAny<dotcatProfileItem_t>(out origProfileItem, null);
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out newProfileName);
                returnValue = ((ICDelegate)this.RealObject).ExportCopyProfileItem(ref origProfileItem, ref newProfileName);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)1;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            c.SerializeObject<dotcatProfileItem_t>(ref origProfileItem);
            FormatSpecifier secondArgumentFormat = (FormatSpecifier)6;
            c.SerializeControlData<FormatSpecifier>(ref secondArgumentFormat);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, newProfileName);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportGetParametricProfileTypeByPrefix. The prefix is passed by value and
        /// profileType by ref, so only profileType returns. For example, if the request carries a
        /// prefix and then the int 0, and the delegate sets profileType to 5 and returns 1, the
        /// reply after the header is format 2, int 1, format 2, int 5.
        /// </summary>
        private void Invoke_0022(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            string prefixOfParametricProfile;
            int profileType;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
                c.DeserializeString(out prefixOfParametricProfile);
                // The int follows the string directly and has no format check of its own, unlike
                // the string before it.
                c.DeserializeAny<int>(out profileType);
                returnValue = ((ICDelegate)this.RealObject).ExportGetParametricProfileTypeByPrefix(prefixOfParametricProfile, ref profileType);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            // A ref int goes back behind format 2, the same value used before the return value,
            // and is written with SerializeUnmanaged rather than SerializeObject.
            FormatSpecifier argumentFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            c.SerializeUnmanaged<int>(ref profileType);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportGetProfileType, with the same wire layout as Invoke_0022: a checked string
        /// read by value, then a ref int written back behind format 2 after the return value.
        /// </summary>
        private void Invoke_0023(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            string profileName;
            int profileType;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
                c.DeserializeString(out profileName);
                c.DeserializeAny<int>(out profileType);
                returnValue = ((ICDelegate)this.RealObject).ExportGetProfileType(profileName, ref profileType);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            c.SerializeUnmanaged<int>(ref profileType);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportDeleteProfileItem. The item is passed by ref, so it is written back after
        /// the call in whatever state the delegate left it, even though the call deletes.
        /// </summary>
        private void Invoke_0024(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatProfileItem_t profileItem;
            try
            {
                c.DeserializeAny<dotcatProfileItem_t>(out profileItem, null);
                returnValue = ((ICDelegate)this.RealObject).ExportDeleteProfileItem(ref profileItem);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)1;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            c.SerializeObject<dotcatProfileItem_t>(ref profileItem);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportDeleteUserParametricProfileItem. After the header, the reply is format 2
        /// with the int result, then format 1 with the profile item.
        /// </summary>
        private void Invoke_0025(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatProfileItem_t profileItem;
            try
            {
                c.DeserializeAny<dotcatProfileItem_t>(out profileItem, null);
                returnValue = ((ICDelegate)this.RealObject).ExportDeleteUserParametricProfileItem(ref profileItem);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)1;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            c.SerializeObject<dotcatProfileItem_t>(ref profileItem);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportModifyProfileItem. The profile item passed by ref is the only argument and
        /// is returned, so the caller sees whatever values the delegate changed in it.
        /// </summary>
        private void Invoke_0026(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatProfileItem_t profileItem;
            try
            {
                c.DeserializeAny<dotcatProfileItem_t>(out profileItem, null);
                returnValue = ((ICDelegate)this.RealObject).ExportModifyProfileItem(ref profileItem);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)1;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            c.SerializeObject<dotcatProfileItem_t>(ref profileItem);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportProfileItemProperties. The struct is the only argument and is passed by
        /// ref, so besides the int return it is the only value the caller gets back. It is framed
        /// by format 6 on the way in and on the way out.
        /// </summary>
        private void Invoke_0027(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatProfileItemPropertiesEnumerator_s profileItemPropertiesEnumerator;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out profileItemPropertiesEnumerator);
                returnValue = ((ICDelegate)this.RealObject).ExportProfileItemProperties(ref profileItemPropertiesEnumerator);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)6;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, profileItemPropertiesEnumerator);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportRenameProfileItem. The item and the new name are both ref and return in
        /// parameter order: the item via SerializeObject behind 1, then the name struct behind 6.
        /// </summary>
        private void Invoke_0028(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatProfileItem_t profileItem;
            dotcatProfileName_t profileItemName;
            try
            {
                c.DeserializeAny<dotcatProfileItem_t>(out profileItem, null);
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out profileItemName);
                returnValue = ((ICDelegate)this.RealObject).ExportRenameProfileItem(ref profileItem, ref profileItemName);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)1;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            c.SerializeObject<dotcatProfileItem_t>(ref profileItem);
            FormatSpecifier secondArgumentFormat = (FormatSpecifier)6;
            c.SerializeControlData<FormatSpecifier>(ref secondArgumentFormat);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, profileItemName);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportSaveProfileDatabase. It takes no arguments, so nothing is read from the
        /// connection before the call. A successful reply is the header, format 2 and the int.
        /// </summary>
        private void Invoke_0029(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            try
            {
                returnValue = ((ICDelegate)this.RealObject).ExportSaveProfileDatabase();
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportSaveProfileDatabaseNew, with the same layout as Invoke_0029: no request
        /// data, and an int-only reply.
        /// </summary>
        private void Invoke_0030(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            try
            {
                returnValue = ((ICDelegate)this.RealObject).ExportSaveProfileDatabaseNew();
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportCreateSavePoint. The result is a bool written with
        /// SerializeUnmanaged&lt;bool&gt; behind the same format value 2 that precedes int results,
        /// so the caller must read a bool at this point rather than an int.
        /// </summary>
        private void Invoke_0031(IRemoteConnection c, int memberToken)
        {
            bool returnValue;
            try
            {
                returnValue = ((ICDelegate)this.RealObject).ExportCreateSavePoint();
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<bool>(ref returnValue);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportRollbackToSavePoint. It takes no arguments and returns a bool framed like
        /// the one in Invoke_0031.
        /// </summary>
        private void Invoke_0032(IRemoteConnection c, int memberToken)
        {
            bool returnValue;
            try
            {
                returnValue = ((ICDelegate)this.RealObject).ExportRollbackToSavePoint();
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<bool>(ref returnValue);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportImportLibraryProfilesFromFolder. importFolder is passed by value, so the
        /// reply carries only the int result.
        /// </summary>
        private void Invoke_0033(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            string importFolder;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)4);
                c.DeserializeString(out importFolder);
                returnValue = ((ICDelegate)this.RealObject).ExportImportLibraryProfilesFromFolder(importFolder);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            c.Flush();
        }

        /// <summary>
        /// Handles ExportInitializeImportProfilesFromFolder. It reads the import struct behind
        /// format 6, then a List&lt;object&gt; through DeserializeAny with no format check. Both
        /// are ref and return in that order.
        /// </summary>
        private void Invoke_0034(IRemoteConnection c, int memberToken)
        {
            int returnValue;
            dotcatImportItem_t importItem;
            List<object> args;
            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>((FormatSpecifier)6);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out importItem);
                c.DeserializeAny<List<object>>(out args, null);
                returnValue = ((ICDelegate)this.RealObject).ExportInitializeImportProfilesFromFolder(ref importItem, ref args);
            }
            catch (Exception exception)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier returnValueFormat = (FormatSpecifier)2;
            c.SerializeControlData<FormatSpecifier>(ref returnValueFormat);
            c.SerializeUnmanaged<int>(ref returnValue);
            FormatSpecifier argumentFormat = (FormatSpecifier)6;
            c.SerializeControlData<FormatSpecifier>(ref argumentFormat);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, importItem);
            // The list goes back through SerializeObject behind format 1, the same framing used
            // for profile items, not the 6 used for the struct just before it.
            FormatSpecifier secondArgumentFormat = (FormatSpecifier)1;
            c.SerializeControlData<FormatSpecifier>(ref secondArgumentFormat);
            c.SerializeObject<List<object>>(ref args);
            c.Flush();
        }
    }
}
