/*
 * Unpacks remote calls for numbering, ABM and fabricator-acceptance operations and runs each one
 * on the hosted object. Each Invoke_ method reads its arguments from the connection in a fixed
 * order, casts base.RealObject to ICDelegate and calls one member. It then writes a response
 * header carrying memberToken, followed by the return value and any ref arguments, each preceded
 * by a FormatSpecifier control marker, and flushes. If reading the arguments or the call itself
 * throws, the exception goes into the header and no values follow it. The read order and the write
 * order are the wire contract with the calling side, so both must stay in step with it.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using GarlaDor.Model.Internal;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        /// <summary>
        /// Reads one dotNumberingSettingsType_t and passes it by ref to GetNumberingSettings. The
        /// reply holds the bool result followed by the settings value as the call left it, so the
        /// caller receives whatever the target wrote into the struct.
        /// </summary>
        private void Invoke_0478(IRemoteConnection c, int memberToken)
        {
            bool getNumberingSettingsResult;
            dotNumberingSettingsType_t _settings_t133;
            try
            {
                // The struct is read with DeserializeAny and no separate
                // DeserializeSpecialExpected call, unlike the string arguments in this file, which
                // first confirm a STRING marker.
                c.DeserializeAny<dotNumberingSettingsType_t>(out _settings_t133);
                // If RealObject does not implement ICDelegate, the cast's InvalidCastException is
                // raised inside the try and goes back to the caller like any other failure.
                getNumberingSettingsResult = ((ICDelegate)base.RealObject).GetNumberingSettings(ref _settings_t133);
            }
            catch (Exception result)
            {
                // Only the argument reads and the call sit inside the try. On failure the reply is
                // just the header carrying the exception, and no return or ref values follow it.
                // Exceptions raised while writing the success reply are not caught here.
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            // A null exception marks success. Everything written after it must match, item for
            // item, what the caller reads back.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // format is passed by ref, so it is set explicitly before each marker rather than
            // relying on what the previous SerializeControlData call left in it.
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            // The bool result always comes first after the header, ahead of the echoed settings.
            c.SerializeUnmanaged(ref getNumberingSettingsResult);
            format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref _settings_t133);
            // Each path that completes, success or failure, flushes once and only after the whole
            // reply has been written.
            c.Flush();
        }

        /// <summary>
        /// Reads three arguments in the order name, kind, client id. Only propertyClientId is by
        /// ref, so it is the one argument echoed back. For a call with some name and kind 3, the
        /// reply is: header, UNMANAGED marker, bool, UNMANAGED marker, client id.
        /// </summary>
        private void Invoke_0479(IRemoteConnection c, int memberToken)
        {
            bool getReportPropertyResult_t135;
            string propertyName;
            int propertyKind;
            dotClientId_t propertyClientId;
            try
            {
                // The string carries its own STRING marker on the wire, and this call checks it
                // before the string body is read. Any exception thrown by the check or the read is
                // caught below and returned in the header.
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out propertyName);
                // The int and the client id are read with DeserializeAny and have no explicit
                // marker check, so their position after the string is what identifies them.
                c.DeserializeAny<int>(out propertyKind);
                c.DeserializeAny<dotClientId_t>(out propertyClientId);
                getReportPropertyResult_t135 = ((ICDelegate)base.RealObject).GetReportProperty(propertyName, propertyKind, ref propertyClientId);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref getReportPropertyResult_t135);
            format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref propertyClientId);
            c.Flush();
        }

        /// <summary>
        /// Registers an IAssertEventCallback received over the connection and replies with the bool
        /// result alone.
        /// </summary>
        private void Invoke_0480(IRemoteConnection c, int memberToken)
        {
            bool registerAssertCallbackResult_t136;
            IAssertEventCallback assertCallback;
            try
            {
                // The callback is read through DeserializeAny with a null second argument, the
                // same form the list arguments later in this file use. RegisterAssertCallback
                // receives whatever object this call produces.
                c.DeserializeAny(out assertCallback, null);
                registerAssertCallbackResult_t136 = ((ICDelegate)base.RealObject).RegisterAssertCallback(assertCallback);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref registerAssertCallbackResult_t136);
            c.Flush();
        }

        /// <summary>
        /// Both arguments are bools, so nothing on the wire tells them apart. doDirectUse must be
        /// read first and forceUnconditionalExecution second. Swapping these reads would silently
        /// exchange their meaning instead of failing.
        /// </summary>
        private void Invoke_0481(IRemoteConnection c, int memberToken)
        {
            int runNumberingCommandWithPreviewResult_t149;
            bool doDirectUse;
            bool forceUnconditionalExecution;
            try
            {
                c.DeserializeAny<bool>(out doDirectUse);
                c.DeserializeAny<bool>(out forceUnconditionalExecution);
                runNumberingCommandWithPreviewResult_t149 = ((ICDelegate)base.RealObject).RunNumberingCommandWithPreview(doDirectUse, forceUnconditionalExecution);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            // The int result is the only value returned; neither flag is echoed back.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref runNumberingCommandWithPreviewResult_t149);
            c.Flush();
        }

        /// <summary>
        /// Takes no arguments, so nothing is read from the connection before the call. The reply
        /// carries only the int result of AcceptNumberingResults.
        /// </summary>
        private void Invoke_0482(IRemoteConnection c, int memberToken)
        {
            int acceptNumberingResults_t146;
            try
            {
                acceptNumberingResults_t146 = ((ICDelegate)base.RealObject).AcceptNumberingResults();
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref acceptNumberingResults_t146);
            c.Flush();
        }

        /// <summary>
        /// Same layout as Invoke_0482, for RejectNumberingResults: nothing read, one int in the
        /// reply.
        /// </summary>
        private void Invoke_0483(IRemoteConnection c, int memberToken)
        {
            int rejectNumberingResults_t147;
            try
            {
                rejectNumberingResults_t147 = ((ICDelegate)base.RealObject).RejectNumberingResults();
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref rejectNumberingResults_t147);
            c.Flush();
        }

        /// <summary>
        /// Reads a list of dotCheckABMResult_t, passes it by ref to CheckABMNumbering, and sends
        /// back both the bool result and the list.
        /// </summary>
        private void Invoke_0484(IRemoteConnection c, int memberToken)
        {
            bool checkABMNumberingResult_t138;
            List<dotCheckABMResult_t> _checkABMResults_t137;
            try
            {
                c.DeserializeAny(out _checkABMResults_t137, null);
                checkABMNumberingResult_t138 = ((ICDelegate)base.RealObject).CheckABMNumbering(ref _checkABMResults_t137);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref checkABMNumberingResult_t138);
            // The list is written as an OBJECT through SerializeObject, so the caller must expect
            // an OBJECT marker in this position rather than UNMANAGED. Because the list is passed
            // by ref, the target may replace or refill it, and the reply carries the list as it
            // stands after the call.
            format = FormatSpecifier.OBJECT;
            c.SerializeControlData(ref format);
            c.SerializeObject(ref _checkABMResults_t137);
            c.Flush();
        }

        /// <summary>
        /// Reads a model id string and returns the int from GetDeletedSubmittedPartsCount. The
        /// string is passed by value and is not echoed.
        /// </summary>
        private void Invoke_0485(IRemoteConnection c, int memberToken)
        {
            int getDeletedSubmittedPartsCountResult_t140;
            string modelId;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out modelId);
                getDeletedSubmittedPartsCountResult_t140 = ((ICDelegate)base.RealObject).GetDeletedSubmittedPartsCount(modelId);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref getDeletedSubmittedPartsCountResult_t140);
            c.Flush();
        }

        /// <summary>
        /// Passes the list of part ids by value to ProcessABMNumbering and returns only the bool.
        /// The list is not written back, so the caller never sees changes the target makes to its
        /// contents.
        /// </summary>
        private void Invoke_0486(IRemoteConnection c, int memberToken)
        {
            bool processABMNumberingResult_t142;
            List<int> _partIds_t141;
            try
            {
                // The list is read with DeserializeAny and a null second argument, with no
                // explicit marker check before it.
                c.DeserializeAny(out _partIds_t141, null);
                processABMNumberingResult_t142 = ((ICDelegate)base.RealObject).ProcessABMNumbering(_partIds_t141);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref processABMNumberingResult_t142);
            c.Flush();
        }

        /// <summary>
        /// Same layout as Invoke_0486, for UnnumberProcurementParts: a list of ints in, one bool
        /// out, and the list is not returned.
        /// </summary>
        private void Invoke_0487(IRemoteConnection c, int memberToken)
        {
            bool unnumberProcurementPartsResult_t144;
            List<int> _partIds_t143;
            try
            {
                c.DeserializeAny(out _partIds_t143, null);
                unnumberProcurementPartsResult_t144 = ((ICDelegate)base.RealObject).UnnumberProcurementParts(_partIds_t143);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref unnumberProcurementPartsResult_t144);
            c.Flush();
        }

        /// <summary>
        /// Reads four arguments: the part id list, then three strings, each behind its own STRING
        /// marker. modelId is passed by value. reqProperties and alternativeGroupSplits are by ref
        /// and come back after the bool.
        /// </summary>
        private void Invoke_0488(IRemoteConnection c, int memberToken)
        {
            bool sendCustomPartsToABMNumberingResult_t145;
            List<int> _partIds_t143A;
            string modelId;
            string reqProperties;
            string alternativeGroupSplits;
            try
            {
                c.DeserializeAny(out _partIds_t143A, null);
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out modelId);
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out reqProperties);
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out alternativeGroupSplits);
                // The two ref strings may be reassigned by SendCustomPartsToABMNumbering. The
                // values sent below are the ones after the call, not the ones received.
                sendCustomPartsToABMNumberingResult_t145 = ((ICDelegate)base.RealObject).SendCustomPartsToABMNumbering(_partIds_t143A, modelId, ref reqProperties, ref alternativeGroupSplits);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            // The reply layout is: header; UNMANAGED marker and bool; STRING marker and
            // reqProperties; STRING marker and alternativeGroupSplits. The two strings share a
            // type and marker, so the caller can only tell them apart by this order.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref sendCustomPartsToABMNumberingResult_t145);
            format = FormatSpecifier.STRING;
            c.SerializeControlData(ref format);
            c.SerializeString(reqProperties);
            format = FormatSpecifier.STRING;
            c.SerializeControlData(ref format);
            c.SerializeString(alternativeGroupSplits);
            c.Flush();
        }

        /// <summary>
        /// Reads a dotAbmSettings_t framed as COMPLEX and decoded by SimpleStructSerializer, and
        /// hands it by ref to GetAbmSettings. The reply holds the bool plus the struct as the call
        /// left it.
        /// </summary>
        private void Invoke_0489(IRemoteConnection c, int memberToken)
        {
            bool getAbmSettingsResult_t150;
            dotAbmSettings_t settings_t151;
            try
            {
                // A COMPLEX marker must come before the struct body. The reply uses the same pair
                // in the other direction: marker, then SimpleStructSerializer.Serialize.
                c.DeserializeSpecialExpected(FormatSpecifier.COMPLEX);
                SimpleStructSerializer.Deserialize(c, out settings_t151);
                getAbmSettingsResult_t150 = ((ICDelegate)base.RealObject).GetAbmSettings(ref settings_t151);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref getAbmSettingsResult_t150);
            format = FormatSpecifier.COMPLEX;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, settings_t151);
            c.Flush();
        }

        /// <summary>
        /// Same framing as Invoke_0489, but for SetAbmSettings. The settings are still echoed after
        /// the bool, so the caller receives the struct as SetAbmSettings left it, which may differ
        /// from what was sent.
        /// </summary>
        private void Invoke_0490(IRemoteConnection c, int memberToken)
        {
            bool setAbmSettingsResult_t152;
            dotAbmSettings_t settings_t153;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.COMPLEX);
                SimpleStructSerializer.Deserialize(c, out settings_t153);
                setAbmSettingsResult_t152 = ((ICDelegate)base.RealObject).SetAbmSettings(ref settings_t153);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref setAbmSettingsResult_t152);
            format = FormatSpecifier.COMPLEX;
            c.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(c, settings_t153);
            c.Flush();
        }

        /// <summary>
        /// Takes no arguments and returns the int from ClearOldFabricatorSettings.
        /// </summary>
        private void Invoke_0491(IRemoteConnection c, int memberToken)
        {
            int clearOldFabricatorSettingsResult_t154;
            try
            {
                clearOldFabricatorSettingsResult_t154 = ((ICDelegate)base.RealObject).ClearOldFabricatorSettings();
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref clearOldFabricatorSettingsResult_t154);
            c.Flush();
        }

        /// <summary>
        /// Checks a single marked string with IsValidFabricatorProfile and replies with the bool
        /// alone.
        /// </summary>
        private void Invoke_0492(IRemoteConnection c, int memberToken)
        {
            bool isValidFabricatorProfileResult_t156;
            string name;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out name);
                isValidFabricatorProfileResult_t156 = ((ICDelegate)base.RealObject).IsValidFabricatorProfile(name);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref isValidFabricatorProfileResult_t156);
            c.Flush();
        }

        /// <summary>
        /// Reads two ints, objType then flags, then one marked string. Both ints share a type, so
        /// reading them in the other order would exchange them without any error. Only originalName
        /// is by ref, and it is returned after the bool as GetNormalizedPlateProfileName left it.
        /// </summary>
        private void Invoke_0493(IRemoteConnection c, int memberToken)
        {
            bool getNormalizedPlateProfileNameResult_t162;
            int objType;
            int flags;
            string originalName;
            try
            {
                c.DeserializeAny<int>(out objType);
                c.DeserializeAny<int>(out flags);
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out originalName);
                getNormalizedPlateProfileNameResult_t162 = ((ICDelegate)base.RealObject).GetNormalizedPlateProfileName(objType, flags, ref originalName);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref getNormalizedPlateProfileNameResult_t162);
            // The echoed name uses a STRING marker and SerializeString, while the bool before it
            // uses the UNMANAGED pair.
            format = FormatSpecifier.STRING;
            c.SerializeControlData(ref format);
            c.SerializeString(originalName);
            c.Flush();
        }

        /// <summary>
        /// Reads name then grade as two marked strings. Invoke_0497, Invoke_0500 and Invoke_0503
        /// read grade first, so each handler must keep its own order to match its caller.
        /// </summary>
        private void Invoke_0494(IRemoteConnection c, int memberToken)
        {
            bool isValidFabricatorMaterialResult_t157;
            string name;
            string grade;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out name);
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out grade);
                isValidFabricatorMaterialResult_t157 = ((ICDelegate)base.RealObject).IsValidFabricatorMaterial(name, grade);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref isValidFabricatorMaterialResult_t157);
            c.Flush();
        }

        /// <summary>
        /// One marked string in; the bool from IsValidFabricatorFinish is the whole reply.
        /// </summary>
        private void Invoke_0495(IRemoteConnection c, int memberToken)
        {
            bool isValidFabricatorFinishResult_t158;
            string name;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out name);
                isValidFabricatorFinishResult_t158 = ((ICDelegate)base.RealObject).IsValidFabricatorFinish(name);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref isValidFabricatorFinishResult_t158);
            c.Flush();
        }

        /// <summary>
        /// Same single-string layout, calling IsProfileAccepted and returning only its bool.
        /// </summary>
        private void Invoke_0496(IRemoteConnection c, int memberToken)
        {
            bool isProfileAcceptedResult_t159;
            string profile;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out profile);
                isProfileAcceptedResult_t159 = ((ICDelegate)base.RealObject).IsProfileAccepted(profile);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref isProfileAcceptedResult_t159);
            c.Flush();
        }

        /// <summary>
        /// Reads grade before material and passes them to IsMaterialAccepted in that order. Since
        /// both are strings, the order alone keeps them apart.
        /// </summary>
        private void Invoke_0497(IRemoteConnection c, int memberToken)
        {
            bool isMaterialAcceptedResult_t160;
            string grade;
            string material;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out grade);
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out material);
                isMaterialAcceptedResult_t160 = ((ICDelegate)base.RealObject).IsMaterialAccepted(grade, material);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref isMaterialAcceptedResult_t160);
            c.Flush();
        }

        /// <summary>
        /// One marked string in, the bool from IsFinishAccepted out; nothing is echoed.
        /// </summary>
        private void Invoke_0498(IRemoteConnection c, int memberToken)
        {
            bool isFinishAcceptedResult_t161;
            string profile;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out profile);
                isFinishAcceptedResult_t161 = ((ICDelegate)base.RealObject).IsFinishAccepted(profile);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref isFinishAcceptedResult_t161);
            c.Flush();
        }

        /// <summary>
        /// Passes one marked string to AddAcceptedProfile and replies with its bool. The target
        /// alone decides what that bool reports.
        /// </summary>
        private void Invoke_0499(IRemoteConnection c, int memberToken)
        {
            bool addAcceptedProfileResult_t163;
            string profile;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out profile);
                addAcceptedProfileResult_t163 = ((ICDelegate)base.RealObject).AddAcceptedProfile(profile);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref addAcceptedProfileResult_t163);
            c.Flush();
        }

        /// <summary>
        /// Reads grade then material, in the same order as Invoke_0497 and Invoke_0503, and returns
        /// the bool from AddAcceptedMaterial.
        /// </summary>
        private void Invoke_0500(IRemoteConnection c, int memberToken)
        {
            bool addAcceptedMaterialResult_t164;
            string grade;
            string material;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out grade);
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out material);
                addAcceptedMaterialResult_t164 = ((ICDelegate)base.RealObject).AddAcceptedMaterial(grade, material);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref addAcceptedMaterialResult_t164);
            c.Flush();
        }

        /// <summary>
        /// Passes one marked string to AddAcceptedFinish and replies with its bool alone.
        /// </summary>
        private void Invoke_0501(IRemoteConnection c, int memberToken)
        {
            bool addAcceptedFinishResult_t165;
            string finish;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out finish);
                addAcceptedFinishResult_t165 = ((ICDelegate)base.RealObject).AddAcceptedFinish(finish);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref addAcceptedFinishResult_t165);
            c.Flush();
        }

        /// <summary>
        /// Passes one marked string to DeleteAcceptedProfile and replies with its bool alone.
        /// </summary>
        private void Invoke_0502(IRemoteConnection c, int memberToken)
        {
            bool deleteAcceptedProfileResult_t166;
            string profile;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out profile);
                deleteAcceptedProfileResult_t166 = ((ICDelegate)base.RealObject).DeleteAcceptedProfile(profile);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref deleteAcceptedProfileResult_t166);
            c.Flush();
        }

        /// <summary>
        /// Reads grade then material for DeleteAcceptedMaterial, matching the order of its add and
        /// query counterparts, and replies with the bool.
        /// </summary>
        private void Invoke_0503(IRemoteConnection c, int memberToken)
        {
            bool deleteAcceptedMaterialResult_t167;
            string grade;
            string material;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out grade);
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out material);
                deleteAcceptedMaterialResult_t167 = ((ICDelegate)base.RealObject).DeleteAcceptedMaterial(grade, material);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref deleteAcceptedMaterialResult_t167);
            c.Flush();
        }

        /// <summary>
        /// Passes one marked string to DeleteAcceptedFinish. As in every handler here, a thrown
        /// exception replaces the bool with an exception header.
        /// </summary>
        private void Invoke_0504(IRemoteConnection c, int memberToken)
        {
            bool deleteAcceptedFinishResult_t168;
            string finish;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.STRING);
                c.DeserializeString(out finish);
                deleteAcceptedFinishResult_t168 = ((ICDelegate)base.RealObject).DeleteAcceptedFinish(finish);
            }
            catch (Exception result)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, result);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            FormatSpecifier format = FormatSpecifier.UNMANAGED;
            c.SerializeControlData(ref format);
            c.SerializeUnmanaged(ref deleteAcceptedFinishResult_t168);
            c.Flush();
        }
    }
}
