/*
 * Serves incoming remote calls by turning a numeric member token into a call on the wrapped
 * ICDelegate object, then streaming the outcome back over the same connection. InvokeMemberCore
 * sends tokens 1 to 15 to one Invoke_ method each. Each of these methods reads its arguments from
 * the connection, calls the matching Export method on RealObject, then writes a response header,
 * the return value and, for ref parameters, the value as the call left it. If reading or the call
 * throws, only a header carrying the exception is written and flushed. Most struct arguments
 * travel as SimpleStruct payloads encoded by the nested SimpleStructSerializer, whose readers and
 * writers keep one field order and stamp each payload with a shared version number.
 */
namespace GarlaDor.GarlaDorInternal.RemotingPrivate.Hosts
{
    using System;
    using Brimeto.Remoting;
    using Brimeto.Remoting.Channels;
    using Brimeto.Remoting.Channels.Messages;
    using Brimeto.Remoting.Proxies;
    using GarlaDor;
    using GarlaDor.Internal;

    /// <summary>
    /// Remote host for the ICDelegate members. Every Invoke_ method casts the inherited RealObject
    /// to ICDelegate on each call, inside its try block. An object that does not implement the
    /// interface therefore fails with an InvalidCastException that is sent back as an error
    /// response and does not escape.
    /// </summary>
    internal class ICDelegateRemotingHost : Brimeto.Remoting.Proxies.RemotingHost
    {
        /// <summary>
        /// One entry per exposed member, written as name(parameters);return type;declaring type.
        /// The order here matches the token numbers handled in InvokeMemberCore: entry 1,
        /// ExportGetCurrentProgramVersion, is token 1, and entry 15, ExportGetSessionID, is token
        /// 15. When editing either list, keep it in step with the switch and the Invoke_ methods.
        /// </summary>
        protected override string[] Signatures { get; } = new string[] {
			"ExportGetCurrentProgramVersion(ref GarlaDor.Internal.dotProgramVersion_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportGetCurrentUser(ref System.String);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportGetAdvancedOption(ref GarlaDor.Internal.dotGetAdvancedOption_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportGetToolOptionValue(ref System.String);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportGetSetClashCheckOptions(ref GarlaDor.Internal.dotClashCheckOptions_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportGetSetComponentOptions(ref GarlaDor.Internal.dotComponentOptions_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportFeatureSupportHandler(ref GarlaDor.GarlaDorInternal.dotFeatureSupportHandler_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportTestingFeaturesHandler(ref GarlaDor.GarlaDorInternal.dotTestingFeaturesHandler_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportGetModuleQuery(ref GarlaDor.Internal.dotModuleManagerQuery_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportGetAnalysisModuleQuery(ref GarlaDor.Internal.DotAnalysisModuleManagerQuery);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportGetIdentifierByGUID(ref GarlaDor.Internal.dotIdentifierToGUID_t);System.Int32;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportGetSessionLogFile(ref GarlaDor.GarlaDorInternal.dotGetAttributeFile_t);System.Boolean;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportGetAttributeFile(ref GarlaDor.GarlaDorInternal.dotGetAttributeFile_t);System.Boolean;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportGetModelSessionID();System.String;GarlaDor.GarlaDorInternal.ICDelegate",
			"ExportGetSessionID();System.String;GarlaDor.GarlaDorInternal.ICDelegate"
		};

        /// <summary>
        /// Passes the setup straight to the base class; this class adds no state of its own beyond
        /// Signatures.
        /// </summary>
        public ICDelegateRemotingHost(Brimeto.Remoting.Proxies.RemotingHostSetup setup)
            : base(setup)
        {
        }

        /// <summary>
        /// Token 1 reads a dotProgramVersion_t and passes it by ref to
        /// ExportGetCurrentProgramVersion. It answers with the Int32 result, followed by the struct
        /// as the call left it. The other Invoke_ methods follow this same shape and differ only in
        /// how each argument and result is encoded.
        /// </summary>
        private void Invoke_0001(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            // Declared outside the try so that the success path after it can still read the values
            // the call produced.
            System.Int32 __result;
            GarlaDor.Internal.dotProgramVersion_t __value;
            // Reading the argument and making the call share one try. A malformed payload, a
            // version mismatch thrown by SimpleStructSerializer, a failed cast of RealObject or an
            // exception from the target all end in the same error response.
            try
            {
                // The payload must begin with the SimpleStruct marker, and this is checked before
                // SimpleStructSerializer reads its version and fields.
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                // Resolves to the dotProgramVersion_t overload, which checks the version stamp
                // before it reads any field.
                SimpleStructSerializer.Deserialize(c, out __value);
                // __value is passed by ref, so whatever the target writes into it is what gets
                // sent back below.
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetCurrentProgramVersion(ref __value);
            }
            catch (System.Exception x)
            {
                // On failure the response is only the header with the exception. No result or ref
                // value follows it.
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                // Returning here keeps the success writes below from running after an error
                // header.
                return;
            }

            // A null exception in the header marks success. These writes happen outside the try,
            // so an exception thrown while writing is not turned into an error response and leaves
            // this method.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // Each value is preceded by its format marker. The Int32 return value comes first,
            // then the ref struct.
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<System.Int32>(in __result);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
            // Re-encodes the possibly changed struct, version stamp first, through the overload
            // for its type.
            SimpleStructSerializer.Serialize(c, in __value);
            // Both the success path and the error path end with Flush.
            c.Flush();
        }

        /// <summary>
        /// Token 2 passes a string by ref to ExportGetCurrentUser. A string travels as a String
        /// marker plus the text, with no version stamp, unlike SimpleStruct payloads.
        /// </summary>
        private void Invoke_0002(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.Int32 __result;
            System.String __value;
            try
            {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out __value);
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetCurrentUser(ref __value);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<System.Int32>(in __result);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
            // The string is written after the call, so any value the target assigned to the ref
            // parameter replaces the one the caller sent.
            c.SerializeString(__value);
            c.Flush();
        }

        /// <summary>
        /// Token 3 calls ExportGetAdvancedOption. A successful reply is laid out as: the header, an
        /// Unmanaged marker and the Int32 result, a SimpleStruct marker, then an Unmanaged marker
        /// and the version Int32. After that come aName, Type, ValueBool, ValueInt, aValueString,
        /// ValueDouble and ValueStringIteration, each behind its own marker.
        /// </summary>
        private void Invoke_0003(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.Int32 __result;
            GarlaDor.Internal.dotGetAdvancedOption_t __value;
            try
            {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out __value);
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetAdvancedOption(ref __value);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<System.Int32>(in __result);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in __value);
            c.Flush();
        }

        /// <summary>
        /// Token 4 makes the same string round trip as token 2, against ExportGetToolOptionValue.
        /// </summary>
        private void Invoke_0004(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.Int32 __result;
            System.String __value;
            try
            {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out __value);
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetToolOptionValue(ref __value);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<System.Int32>(in __result);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
            c.SerializeString(__value);
            c.Flush();
        }

        /// <summary>
        /// Token 5 encodes its struct differently from every other struct member in this class.
        /// </summary>
        private void Invoke_0005(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.Int32 __result;
            GarlaDor.Internal.dotClashCheckOptions_t __value;
            try
            {
                // No SimpleStruct marker is expected here. DeserializeAny reads the whole
                // dotClashCheckOptions_t, and since SimpleStructSerializer has no overload for
                // this type, no version stamp is checked.
                c.DeserializeAny<GarlaDor.Internal.dotClashCheckOptions_t>(out __value);
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetSetClashCheckOptions(ref __value);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<System.Int32>(in __result);
            // The struct goes back under the Unmanaged marker as one SerializeUnmanaged value
            // rather than field by field. The remote side must decode this member's ref value in
            // that form.
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<GarlaDor.Internal.dotClashCheckOptions_t>(in __value);
            c.Flush();
        }

        /// <summary>
        /// Token 6 calls ExportGetSetComponentOptions. Its dotComponentOptions_t travels both ways
        /// with the fields listed in its serializer pair below.
        /// </summary>
        private void Invoke_0006(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.Int32 __result;
            GarlaDor.Internal.dotComponentOptions_t __value;
            try
            {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out __value);
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetSetComponentOptions(ref __value);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<System.Int32>(in __result);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in __value);
            c.Flush();
        }

        /// <summary>
        /// Token 7 calls ExportFeatureSupportHandler. Command, InputParameter and OutputParameter
        /// all go to the target and all come back, so a value the target writes to any of them,
        /// OutputParameter included, returns to the caller.
        /// </summary>
        private void Invoke_0007(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.Int32 __result;
            dotFeatureSupportHandler_t __value;
            try
            {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out __value);
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportFeatureSupportHandler(ref __value);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<System.Int32>(in __result);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in __value);
            c.Flush();
        }

        /// <summary>
        /// Token 8 has the same shape as token 7, for dotTestingFeaturesHandler_t and
        /// ExportTestingFeaturesHandler.
        /// </summary>
        private void Invoke_0008(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.Int32 __result;
            dotTestingFeaturesHandler_t __value;
            try
            {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out __value);
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportTestingFeaturesHandler(ref __value);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<System.Int32>(in __result);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in __value);
            c.Flush();
        }

        /// <summary>
        /// Token 9 calls ExportGetModuleQuery with a dotModuleManagerQuery_t carried as a
        /// SimpleStruct.
        /// </summary>
        private void Invoke_0009(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.Int32 __result;
            GarlaDor.Internal.dotModuleManagerQuery_t __value;
            try
            {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out __value);
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetModuleQuery(ref __value);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<System.Int32>(in __result);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in __value);
            c.Flush();
        }

        /// <summary>
        /// Token 10 calls ExportGetAnalysisModuleQuery. DotAnalysisModuleManagerQuery has its own
        /// serializer pair holding only Module and IsPresent, separate from the
        /// dotModuleManagerQuery_t pair used by token 9.
        /// </summary>
        private void Invoke_0010(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.Int32 __result;
            GarlaDor.Internal.DotAnalysisModuleManagerQuery __value;
            try
            {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out __value);
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetAnalysisModuleQuery(ref __value);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<System.Int32>(in __result);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in __value);
            c.Flush();
        }

        /// <summary>
        /// Token 11 uses the generic object path in both directions instead of
        /// SimpleStructSerializer.
        /// </summary>
        private void Invoke_0011(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.Int32 __result;
            GarlaDor.Internal.dotIdentifierToGUID_t __value;
            try
            {
                // DeserializeAny is called here with an extra null argument, unlike token 5, and
                // no SimpleStruct marker is expected first.
                c.DeserializeAny<GarlaDor.Internal.dotIdentifierToGUID_t>(out __value, null);
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetIdentifierByGUID(ref __value);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<System.Int32>(in __result);
            // The struct is sent back under the Any marker through SerializeObject. This reply
            // encoding differs from both the SimpleStruct and the Unmanaged forms used by the
            // other members.
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Any);
            c.SerializeObject<GarlaDor.Internal.dotIdentifierToGUID_t>(in __value);
            c.Flush();
        }

        /// <summary>
        /// Token 12 calls ExportGetSessionLogFile.
        /// </summary>
        private void Invoke_0012(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.Boolean __result;
            // dotGetAttributeFile_t is shared with token 13, so both members use one serializer
            // pair, and a change to its fields affects both.
            dotGetAttributeFile_t __value;
            try
            {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out __value);
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetSessionLogFile(ref __value);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            // The result is written as an Unmanaged Boolean, not the Int32 that tokens 1 to 11
            // send, so the reader of this reply must decode a Boolean here.
            c.SerializeUnmanaged<System.Boolean>(in __result);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in __value);
            c.Flush();
        }

        /// <summary>
        /// Token 13 makes the same Boolean-plus-struct exchange as token 12, calling
        /// ExportGetAttributeFile.
        /// </summary>
        private void Invoke_0013(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.Boolean __result;
            dotGetAttributeFile_t __value;
            try
            {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out __value);
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetAttributeFile(ref __value);
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<System.Boolean>(in __result);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in __value);
            c.Flush();
        }

        /// <summary>
        /// Token 14 takes no arguments, so nothing is read from the connection before the call. The
        /// reply is only the header and the String result.
        /// </summary>
        private void Invoke_0014(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.String __result;
            try
            {
                // Only the cast and the call sit in the try, so the error response covers
                // exceptions from the target and from the RealObject cast.
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetModelSessionID();
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
            c.SerializeString(__result);
            c.Flush();
        }

        /// <summary>
        /// Token 15 gives the same no-argument string reply as token 14, calling
        /// ExportGetSessionID.
        /// </summary>
        private void Invoke_0015(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            System.String __result;
            try
            {
                __result = ((GarlaDor.GarlaDorInternal.ICDelegate)(object)this.RealObject).ExportGetSessionID();
            }
            catch (System.Exception x)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, x);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
            c.SerializeString(__result);
            c.Flush();
        }

        /// <summary>
        /// Maps a member token to its Invoke_ method. Each case returns right after its handler,
        /// which has already written and flushed its own response, so nothing more is sent here.
        /// </summary>
        protected override void InvokeMemberCore(Brimeto.Remoting.IRemoteConnection c, System.Int32 memberToken)
        {
            // Tokens run from 1 to 15 in the same order as Signatures. A new member needs a new
            // case, an Invoke_ method and a Signatures entry together.
            switch (memberToken)
            {
                case 1:
                    this.Invoke_0001(c, memberToken);
                    return;
                case 2:
                    this.Invoke_0002(c, memberToken);
                    return;
                case 3:
                    this.Invoke_0003(c, memberToken);
                    return;
                case 4:
                    this.Invoke_0004(c, memberToken);
                    return;
                case 5:
                    this.Invoke_0005(c, memberToken);
                    return;
                case 6:
                    this.Invoke_0006(c, memberToken);
                    return;
                case 7:
                    this.Invoke_0007(c, memberToken);
                    return;
                case 8:
                    this.Invoke_0008(c, memberToken);
                    return;
                case 9:
                    this.Invoke_0009(c, memberToken);
                    return;
                case 10:
                    this.Invoke_0010(c, memberToken);
                    return;
                case 11:
                    this.Invoke_0011(c, memberToken);
                    return;
                case 12:
                    this.Invoke_0012(c, memberToken);
                    return;
                case 13:
                    this.Invoke_0013(c, memberToken);
                    return;
                case 14:
                    this.Invoke_0014(c, memberToken);
                    return;
                case 15:
                    this.Invoke_0015(c, memberToken);
                    return;
                // Any other token, including 0 and negative values, throws without writing a
                // response header. Unlike failures inside the handlers, this exception goes to
                // whatever called InvokeMemberCore.
                default:
                    throw new System.InvalidOperationException("Target member not found.");
            }
        }

        /// <summary>
        /// Encodes the struct arguments that travel in SimpleStruct form, with one Deserialize and
        /// one Serialize overload per struct type, chosen by overload resolution on the argument
        /// type. Each Serialize writes the version, then every field behind its own marker; each
        /// Deserialize checks the version, then reads the fields in the same order. Fields are read
        /// purely in sequence, so the two halves of a pair and the remote encoder must agree field
        /// by field.
        /// </summary>
        private static class SimpleStructSerializer
        {
            /// <summary>
            /// The version stamp written at the start of every SimpleStruct payload and compared on
            /// every read. All struct types here share this one value.
            /// </summary>
            private static readonly System.Int32 ApiVersion;

            /// <summary>
            /// Reader for token 10: the version, then Module and IsPresent.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.Internal.DotAnalysisModuleManagerQuery value)
            {
                System.Int32 __apiVersion;
                // Read with DeserializeAny and no explicit marker check, whereas Serialize writes
                // this value behind an Unmanaged marker.
                c.DeserializeAny<System.Int32>(out __apiVersion);
                // A mismatch throws before any field is read, for example a payload stamped 2
                // against any other ApiVersion. Inside an Invoke_ method this is caught and
                // returned as an error response, and the target is never called.
                if (__apiVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", __apiVersion, SimpleStructSerializer.ApiVersion));
                }

                // String fields check for the String marker first; numeric and enum fields are
                // read with DeserializeAny.
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.Module);
                c.DeserializeAny<System.Int32>(out value.IsPresent);
            }

            /// <summary>
            /// Mirror of the reader above: the version, Module and IsPresent, each preceded by its
            /// format marker.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.Internal.DotAnalysisModuleManagerQuery value)
            {
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                // The reply carries the same version stamp that incoming payloads are checked
                // against.
                c.SerializeUnmanaged<System.Int32>(in SimpleStructSerializer.ApiVersion);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.Module);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in value.IsPresent);
            }

            /// <summary>
            /// Reader for token 6. The field order here, from PlateProfileName through GetSet, must
            /// match Serialize below and the sender.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out dotComponentOptions_t value)
            {
                System.Int32 __apiVersion;
                c.DeserializeAny<System.Int32>(out __apiVersion);
                if (__apiVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", __apiVersion, SimpleStructSerializer.ApiVersion));
                }

                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.PlateProfileName);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.FoldedPlateProfileName);
                // BoltEdgeDistanceFactor is the only double in this struct. Reading it at another
                // type or moving it would shift every later field.
                c.DeserializeAny<double>(out value.BoltEdgeDistanceFactor);
                c.DeserializeAny<System.Int32>(out value.BoltEdgeDistanceReference);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.BoltStandard);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.BoltSize);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.PartMaterial);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.PartWeldedToPrimaryStartNumber);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.PartWeldedToSecondaryStartNumber);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.LoosePartStartNumber);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.AssemblyLoosePartStartNumber);
                // GetSet comes last and travels both ways: the target sees the caller's value, and
                // the caller gets back whatever the target leaves in it.
                c.DeserializeAny<System.Int32>(out value.GetSet);
            }

            /// <summary>
            /// Writes the same sequence that Deserialize reads, starting with the version stamp.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in dotComponentOptions_t value)
            {
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in SimpleStructSerializer.ApiVersion);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.PlateProfileName);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.FoldedPlateProfileName);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<double>(in value.BoltEdgeDistanceFactor);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in value.BoltEdgeDistanceReference);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.BoltStandard);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.BoltSize);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.PartMaterial);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.PartWeldedToPrimaryStartNumber);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.PartWeldedToSecondaryStartNumber);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.LoosePartStartNumber);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.AssemblyLoosePartStartNumber);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in value.GetSet);
            }

            /// <summary>
            /// Reader for token 3: the name and type code, then the bool, int, string and double
            /// value slots, then ValueStringIteration, in that order. ValueBool travels as an
            /// Int32.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out dotGetAdvancedOption_t value)
            {
                System.Int32 __apiVersion;
                c.DeserializeAny<System.Int32>(out __apiVersion);
                if (__apiVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", __apiVersion, SimpleStructSerializer.ApiVersion));
                }

                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aName);
                c.DeserializeAny<System.Int32>(out value.Type);
                c.DeserializeAny<System.Int32>(out value.ValueBool);
                c.DeserializeAny<System.Int32>(out value.ValueInt);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aValueString);
                c.DeserializeAny<double>(out value.ValueDouble);
                c.DeserializeAny<System.Int32>(out value.ValueStringIteration);
            }

            /// <summary>
            /// Writer for token 3, in the reader's order.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in dotGetAdvancedOption_t value)
            {
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in SimpleStructSerializer.ApiVersion);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aName);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in value.Type);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in value.ValueBool);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in value.ValueInt);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aValueString);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<double>(in value.ValueDouble);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in value.ValueStringIteration);
            }

            /// <summary>
            /// Reader for token 9. After the two leading fields, Configuration is read as a
            /// ProgramConfigurationEnum with DeserializeAny.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out dotModuleManagerQuery_t value)
            {
                System.Int32 __apiVersion;
                c.DeserializeAny<System.Int32>(out __apiVersion);
                if (__apiVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", __apiVersion, SimpleStructSerializer.ApiVersion));
                }

                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aModule);
                c.DeserializeAny<System.Int32>(out value.IsPresent);
                c.DeserializeAny<GarlaDor.ModuleManager.ProgramConfigurationEnum>(out value.Configuration);
            }

            /// <summary>
            /// Writer for token 9. The enum is written with SerializeUnmanaged at its own type,
            /// matching the reader.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in dotModuleManagerQuery_t value)
            {
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in SimpleStructSerializer.ApiVersion);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aModule);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in value.IsPresent);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<GarlaDor.ModuleManager.ProgramConfigurationEnum>(in value.Configuration);
            }

            /// <summary>
            /// Reader for token 1: seven strings, from aProgramVersion to aFullTSRegistryKeyText,
            /// then BuildType as an Int32.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out dotProgramVersion_t value)
            {
                System.Int32 __apiVersion;
                c.DeserializeAny<System.Int32>(out __apiVersion);
                if (__apiVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", __apiVersion, SimpleStructSerializer.ApiVersion));
                }

                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aProgramVersion);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aBuildNumber);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aRevisionDate);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aCopyRightText);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aLocalAppDataFolder);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aCommonAppDataFolder);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aFullTSRegistryKeyText);
                c.DeserializeAny<System.Int32>(out value.BuildType);
            }

            /// <summary>
            /// Writer for token 1. The values the target filled in leave here in the reader's
            /// order.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in dotProgramVersion_t value)
            {
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in SimpleStructSerializer.ApiVersion);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aProgramVersion);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aBuildNumber);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aRevisionDate);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aCopyRightText);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aLocalAppDataFolder);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aCommonAppDataFolder);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aFullTSRegistryKeyText);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in value.BuildType);
            }

            /// <summary>
            /// Reader for token 7. The Command enum comes before the two strings, whereas in the
            /// file struct the enum sits between two strings.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out dotFeatureSupportHandler_t value)
            {
                System.Int32 __apiVersion;
                c.DeserializeAny<System.Int32>(out __apiVersion);
                if (__apiVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", __apiVersion, SimpleStructSerializer.ApiVersion));
                }

                c.DeserializeAny<dotFeatureSupportCommandEnum_e>(out value.Command);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.InputParameter);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.OutputParameter);
            }

            /// <summary>
            /// Writer for token 7, in the reader's order.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in dotFeatureSupportHandler_t value)
            {
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in SimpleStructSerializer.ApiVersion);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<dotFeatureSupportCommandEnum_e>(in value.Command);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.InputParameter);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.OutputParameter);
            }

            /// <summary>
            /// Reader shared by tokens 12 and 13: FileName, then the LocationType enum, then
            /// FilePath.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out dotGetAttributeFile_t value)
            {
                System.Int32 __apiVersion;
                c.DeserializeAny<System.Int32>(out __apiVersion);
                if (__apiVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", __apiVersion, SimpleStructSerializer.ApiVersion));
                }

                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.FileName);
                // Read at SharingAttributeFileLocationType and written back at the same type, so
                // both ends must use that enum type for this field.
                c.DeserializeAny<GarlaDor.GarlaDorInternal.Operation.SharingAttributeFileLocationType>(out value.LocationType);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.FilePath);
            }

            /// <summary>
            /// Writer shared by tokens 12 and 13, in the reader's order.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in dotGetAttributeFile_t value)
            {
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in SimpleStructSerializer.ApiVersion);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.FileName);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<GarlaDor.GarlaDorInternal.Operation.SharingAttributeFileLocationType>(in value.LocationType);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.FilePath);
            }

            /// <summary>
            /// Reader for token 8, laid out like the token 7 struct but with
            /// dotTestingFeaturesCommandEnum_e as the command type.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out dotTestingFeaturesHandler_t value)
            {
                System.Int32 __apiVersion;
                c.DeserializeAny<System.Int32>(out __apiVersion);
                if (__apiVersion != SimpleStructSerializer.ApiVersion)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", __apiVersion, SimpleStructSerializer.ApiVersion));
                }

                c.DeserializeAny<dotTestingFeaturesCommandEnum_e>(out value.Command);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.InputParameter);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.OutputParameter);
            }

            /// <summary>
            /// Writer for token 8, in the reader's order.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in dotTestingFeaturesHandler_t value)
            {
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<System.Int32>(in SimpleStructSerializer.ApiVersion);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged<dotTestingFeaturesCommandEnum_e>(in value.Command);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.InputParameter);
                c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.OutputParameter);
            }
        }
    }
}
