/*
 * Answers remote calls made against an ICDelegate object. InvokeMemberCore maps an incoming member
 * token to one Invoke_ handler, which reads that member's arguments from the connection in
 * declared order, calls RealObject and writes the reply. Every handler keeps its reads and its
 * call in a single try block, so any failure, including a bad argument, is answered with an
 * exception header only. On success a clean header is followed by the return value and then by
 * each ref argument as the call left it. Struct arguments go through SimpleStructSerializer, which
 * adds a version number and checks it on the way in.
 */
#pragma warning disable 1591
namespace GarlaDor.DialogInternal.RemotingPrivate.Hosts {
    
    
    /// <summary>
    /// Handlers reach the target through the base class's RealObject and cast it to ICDelegate
    /// inside their try blocks. If the target is not an ICDelegate, each call is answered with an
    /// exception response, and InvokeMemberCore itself does not fail.
    /// </summary>
    internal class ICDelegateRemotingHost : Brimeto.Remoting.Proxies.RemotingHost {
        
        /// <summary>
        /// Lists one entry per served member as name(parameter types);return type;declaring type.
        /// Entry N, counting from 1, describes the method that case N of InvokeMemberCore reaches:
        /// entry 13, ExportGetDialogValue, is called by Invoke_0013. Inserting, removing or
        /// reordering an entry without the same change to the switch and the handlers would pair
        /// tokens with the wrong argument layout. The ref markers match the handlers that write a
        /// parameter back after the result.
        /// </summary>
        protected override string[] Signatures {
            get {
                // A new array is built on every read of the property, so a caller that keeps or
                // alters the returned array does not affect later reads.
                return new string[] {
                        "ExportAddExternalWindow(System.String,System.IntPtr);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportRemoveExternalWindow(System.String,System.IntPtr);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportRegisterDialog(System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportGetModelPath(ref System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportAddAttribute(ref GarlaDor.DialogInternal.dotdiaAttributeDefinition_t);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportStoreAppliedValues(System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportGetCB();System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportModifyCB();System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportFindAttributeFile(System.String,ref System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportSetActiveDialog(System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportSetDialogToggles(System.Int32);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportSetDialogValue(System.String,ref GarlaDor.DialogInternal.dotdiaAttributeValue_t);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportGetDialogValue(System.String,ref GarlaDor.DialogInternal.dotdiaAttributeValue_t);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportGetUnitDecimals(GarlaDor.Dialog.dotdiaUnitTypes_e);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportUnitOperation(ref GarlaDor.DialogInternal.dotUnitOperation_t);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportGetSettings(ref GarlaDor.DialogInternal.dotdiaSettings_t);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportGetActiveDialog(ref System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportGetAttributeFileName(ref System.String);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportAddAttributeToStack(System.String,ref GarlaDor.DialogInternal.dotdiaAttributeValue_t);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportConvertFromCurrentUnits(ref GarlaDor.DialogInternal.dotdiaProfile_t);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportConvertToCurrentUnits(ref GarlaDor.DialogInternal.dotdiaProfile_t);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportAddAkitForm(ref Tekla.Technology.Akit.IAkitForm);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportRemoveAkitForm(ref Tekla.Technology.Akit.IAkitForm);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "ExportGetMainFrameHandle(ref System.Int32);System.Int32;GarlaDor.DialogInternal.ICDelegate",
                        "LoadAttributeFileNameToDialogAndApply(System.String,System.String);System.Boolean;GarlaDor.DialogInternal.ICDelegate",
                        "LoadAttributeFileNameToDialogAndModify(System.String,System.String);System.Boolean;GarlaDor.DialogInternal.ICDelegate",
                        "DisplayHtmlHelpTopic(System.String);System.Boolean;GarlaDor.DialogInternal.ICDelegate",
                        "RegisterObjectDialogAttributeCallback(GarlaDor.DialogInternal.RebarAttibuteCallback_t);System.Boolean;GarlaDor.DialogInternal.ICDelegate",
                        "RegisterShapeObjectDialogAttributeCallback(GarlaDor.DialogInternal.ShapeAttibuteCallback_t);System.Boolean;GarlaDor.DialogInternal.ICDelegate",
                        "RegisterProfileObjectDialogAttributeCallback(GarlaDor.DialogInternal.ProfileAttributeCallback_t);System.Boolean;GarlaDor.DialogInternal.ICDelegate",
                        "ProcessValueChangedEvent(System.IntPtr,System.String);System.Boolean;GarlaDor.DialogInternal.ICDelegate",
                        "FreeDialogOwnerHandle(ref System.IntPtr);System.Boolean;GarlaDor.DialogInternal.ICDelegate"};
            }
        }
        
        /// <summary>
        /// Passes the setup straight to the base class. This type declares no instance fields, so
        /// all per-host state lives in RemotingHost.
        /// </summary>
        public ICDelegateRemotingHost(Brimeto.Remoting.Proxies.RemotingHostSetup setup) : 
                base(setup) {
        }
        
        /// <summary>
        /// Token 1 reads a string and then a window handle, calls ExportAddExternalWindow and
        /// returns its int status. The reads follow the parameter order of the first Signatures
        /// entry, because the connection yields values only in the order they were sent.
        /// </summary>
        private void Invoke_0001(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            try {
                // Each string argument is preceded by a String format marker.
                // DeserializeSpecialExpected consumes and checks that marker before
                // DeserializeString reads the text.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aProgramType;
                c.DeserializeString(out aProgramType);
                System.IntPtr aHandle;
                // The handle is read with DeserializeAny, and no DeserializeSpecialExpected call
                // comes before it, unlike the string above.
                c.DeserializeAny(out aHandle);
                // The cast and the call stay inside the try, so a wrong target type, or an
                // exception thrown by the called method, is reported to the caller in the same way
                // as a read failure.
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportAddExternalWindow(aProgramType, aHandle);
            }
            catch (System.Exception ex) {
                // Failure path: the header carries the exception and nothing else is written, so
                // the caller gets no result value. The early return keeps the success writes below
                // from being appended after the exception header.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // Success path: a header with a null exception, then an Unmanaged marker and the int
            // result, then Flush to send everything buffered for this reply. Each value written is
            // preceded by its own format marker.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 2 has the same argument layout and reply as token 1 but forwards to
        /// ExportRemoveExternalWindow.
        /// </summary>
        private void Invoke_0002(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aProgramType;
                c.DeserializeString(out aProgramType);
                System.IntPtr aHandle;
                c.DeserializeAny(out aHandle);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportRemoveExternalWindow(aProgramType, aHandle);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 3 forwards one marked string, the dialog name, to ExportRegisterDialog. The reply
        /// carries only the int result.
        /// </summary>
        private void Invoke_0003(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aDialogName;
                c.DeserializeString(out aDialogName);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportRegisterDialog(aDialogName);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 4 treats the path as a ref parameter. The caller sends its current value, the
        /// handler passes it into ExportGetModelPath, and the string as the call left it is sent
        /// back after the result.
        /// </summary>
        private void Invoke_0004(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            // Declared outside the try because the success path after the catch writes it back. C#
            // definite-assignment rules allow that later read because the catch always returns.
            string tempPath;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                // The incoming path is read even though the call may overwrite it, so the caller
                // must always send a marked string here, or the stream falls out of step.
                c.DeserializeString(out tempPath);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportGetModelPath(ref(tempPath));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            // Reply for token 4 is written in this order: header, Unmanaged marker and int result,
            // then String marker and the updated path.
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
            c.SerializeString(tempPath);
            c.Flush();
        }
        
        /// <summary>
        /// Token 5 decodes the attribute definition struct, which arrives after a Simple marker,
        /// with SimpleStructSerializer. It hands the struct by ref to ExportAddAttribute and
        /// re-encodes the struct as the call left it after the result.
        /// </summary>
        private void Invoke_0005(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            GarlaDor.DialogInternal.dotdiaAttributeDefinition_t aAttributeDefinition;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.Simple);
                // Throws InvalidOperationException when the version prefix differs from
                // ApiVersion. The catch below returns that exception as an exception response.
                global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out aAttributeDefinition);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportAddAttribute(ref(aAttributeDefinition));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            // The handler writes the Simple marker here itself, because
            // SimpleStructSerializer.Serialize writes only the version and the fields. Without
            // this line the struct would go out with no marker in front of it.
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Simple);
            global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, aAttributeDefinition);
            c.Flush();
        }
        
        /// <summary>
        /// Token 6 forwards a dialog name to ExportStoreAppliedValues and returns its int result.
        /// </summary>
        private void Invoke_0006(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string dialogName;
                c.DeserializeString(out dialogName);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportStoreAppliedValues(dialogName);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 7 reads no arguments. It goes straight to ExportGetCB, and the reply holds only
        /// the int result.
        /// </summary>
        private void Invoke_0007(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            try {
                // Because nothing is read, the only failures here come from the cast or from the
                // call itself.
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportGetCB();
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 8 also takes no arguments, like token 7, but calls ExportModifyCB.
        /// </summary>
        private void Invoke_0008(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            try {
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportModifyCB();
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 9 reads two strings, each with its own marker check. The first is passed by value
        /// and the second by ref, so only the second is written back after the result.
        /// </summary>
        private void Invoke_0009(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            // Holds the ref argument and is scoped outside the try for the write-back.
            // aAttributeFile stays inside the try because it is never returned.
            string tempPath;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aAttributeFile;
                c.DeserializeString(out aAttributeFile);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out tempPath);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportFindAttributeFile(aAttributeFile, ref(tempPath));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
            c.SerializeString(tempPath);
            c.Flush();
        }
        
        /// <summary>
        /// Token 10 forwards one marked string, a dialog name, to ExportSetActiveDialog and returns
        /// the int result.
        /// </summary>
        private void Invoke_0010(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aDialogName;
                c.DeserializeString(out aDialogName);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportSetActiveDialog(aDialogName);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 11 reads a single int of toggle flags and forwards it by value to
        /// ExportSetDialogToggles.
        /// </summary>
        private void Invoke_0011(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            try {
                int aToggles;
                // Read with DeserializeAny, with no DeserializeSpecialExpected call before it, the
                // same way the handles and enums elsewhere are read.
                c.DeserializeAny(out aToggles);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportSetDialogToggles(aToggles);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 12 reads the attribute name and then an attribute value struct. It calls
        /// ExportSetDialogValue with the struct by ref and returns both the int result and the
        /// struct as the call left it.
        /// </summary>
        private void Invoke_0012(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            GarlaDor.DialogInternal.dotdiaAttributeValue_t aValue;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aAttributeName;
                c.DeserializeString(out aAttributeName);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.Simple);
                // The struct's own leading version is checked inside Deserialize, after the Simple
                // marker has already been checked on the previous line.
                global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out aValue);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportSetDialogValue(aAttributeName, ref(aValue));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Simple);
            // The struct is sent back even when the call only reads it, so a caller must always
            // expect a second value after the int result.
            global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, aValue);
            c.Flush();
        }
        
        /// <summary>
        /// Token 13 uses the same layout as token 12, even though it forwards to
        /// ExportGetDialogValue. The caller must still send a complete, correctly versioned value
        /// struct, because the handler decodes it before the call and returns it after.
        /// </summary>
        private void Invoke_0013(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            GarlaDor.DialogInternal.dotdiaAttributeValue_t aValue;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aAttributeName;
                c.DeserializeString(out aAttributeName);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.Simple);
                global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out aValue);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportGetDialogValue(aAttributeName, ref(aValue));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Simple);
            global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, aValue);
            c.Flush();
        }
        
        /// <summary>
        /// Token 14 reads the unit type enum and passes it by value to ExportGetUnitDecimals. The
        /// reply is just the int result.
        /// </summary>
        private void Invoke_0014(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            try {
                GarlaDor.Dialog.dotdiaUnitTypes_e aUnitType;
                // Enums are read with DeserializeAny like plain ints, with no marker check first.
                c.DeserializeAny(out aUnitType);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportGetUnitDecimals(aUnitType);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 15 passes a unit operation struct by ref to ExportUnitOperation and sends it back
        /// after the result, so the caller receives any fields the call changed.
        /// </summary>
        private void Invoke_0015(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            GarlaDor.DialogInternal.dotUnitOperation_t value;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.Simple);
                // Six fields plus the version are read here; see the matching Deserialize for
                // their order.
                global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out value);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportUnitOperation(ref(value));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Simple);
            global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, value);
            c.Flush();
        }
        
        /// <summary>
        /// Token 16 requires the caller to send a settings struct with a matching version, even
        /// though it is passed into ExportGetSettings by ref and sent back after the result.
        /// </summary>
        private void Invoke_0016(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            GarlaDor.DialogInternal.dotdiaSettings_t settings;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.Simple);
                global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out settings);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportGetSettings(ref(settings));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Simple);
            global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, settings);
            c.Flush();
        }
        
        /// <summary>
        /// Token 17 is a ref string round trip through ExportGetActiveDialog, with the same reply
        /// layout as token 4.
        /// </summary>
        private void Invoke_0017(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            string tempPath;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out tempPath);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportGetActiveDialog(ref(tempPath));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
            c.SerializeString(tempPath);
            c.Flush();
        }
        
        /// <summary>
        /// Token 18 is a ref string round trip through ExportGetAttributeFileName, laid out like
        /// token 4.
        /// </summary>
        private void Invoke_0018(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            string tempPath;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out tempPath);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportGetAttributeFileName(ref(tempPath));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
            c.SerializeString(tempPath);
            c.Flush();
        }
        
        /// <summary>
        /// Token 19 passes an attribute name plus a value struct to ExportAddAttributeToStack. The
        /// struct is written back after the result, as for tokens 12 and 13.
        /// </summary>
        private void Invoke_0019(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            GarlaDor.DialogInternal.dotdiaAttributeValue_t aValue;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aAttributeName;
                c.DeserializeString(out aAttributeName);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.Simple);
                global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out aValue);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportAddAttributeToStack(aAttributeName, ref(aValue));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Simple);
            global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, aValue);
            c.Flush();
        }
        
        /// <summary>
        /// Token 20 passes a profile struct, which holds a single string, by ref into
        /// ExportConvertFromCurrentUnits and returns it after the result.
        /// </summary>
        private void Invoke_0020(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            GarlaDor.DialogInternal.dotdiaProfile_t aProfile;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.Simple);
                global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out aProfile);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportConvertFromCurrentUnits(ref(aProfile));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Simple);
            global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, aProfile);
            c.Flush();
        }
        
        /// <summary>
        /// Token 21 mirrors token 20 for ExportConvertToCurrentUnits. Both read and write the same
        /// profile layout.
        /// </summary>
        private void Invoke_0021(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            GarlaDor.DialogInternal.dotdiaProfile_t aProfile;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.Simple);
                global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out aProfile);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportConvertToCurrentUnits(ref(aProfile));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Simple);
            global::GarlaDor.DialogInternal.RemotingPrivate.Hosts.ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, aProfile);
            c.Flush();
        }
        
        /// <summary>
        /// Token 22 reads the form as an object value through DeserializeAny, not through
        /// SimpleStructSerializer. After ExportAddAkitForm it is written back with an Object marker
        /// and SerializeObject.
        /// </summary>
        private void Invoke_0022(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            Tekla.Technology.Akit.IAkitForm form;
            try {
                // The second argument is null here and in the other object and callback reads.
                c.DeserializeAny(out form, null);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportAddAkitForm(ref(form));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            // Object values go out behind the Object format marker, unlike the Unmanaged marker
            // used for ints, bools and handles.
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject(ref form);
            c.Flush();
        }
        
        /// <summary>
        /// Token 23 does the same object round trip as token 22 but calls ExportRemoveAkitForm.
        /// </summary>
        private void Invoke_0023(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            Tekla.Technology.Akit.IAkitForm aForm;
            try {
                c.DeserializeAny(out aForm, null);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportRemoveAkitForm(ref(aForm));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject(ref aForm);
            c.Flush();
        }
        
        /// <summary>
        /// Token 24 reads a process id, passes it by ref to ExportGetMainFrameHandle and returns it
        /// after the int result as a second Unmanaged value.
        /// </summary>
        private void Invoke_0024(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            int result;
            int aProcessId;
            try {
                c.DeserializeAny(out aProcessId);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ExportGetMainFrameHandle(ref(aProcessId));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            // The reply for token 24 holds two Unmanaged values in a row: the result first, then
            // the ref int.
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref aProcessId);
            c.Flush();
        }
        
        /// <summary>
        /// Token 25 is the first handler whose result is a bool, which is still written behind an
        /// Unmanaged marker. It reads the attribute file name, then the section name, and forwards
        /// both to LoadAttributeFileNameToDialogAndApply.
        /// </summary>
        private void Invoke_0025(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            bool result;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aAttributeFile;
                c.DeserializeString(out aAttributeFile);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aSection;
                c.DeserializeString(out aSection);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).LoadAttributeFileNameToDialogAndApply(aAttributeFile, aSection);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 26 uses the same two-string layout as token 25 but calls
        /// LoadAttributeFileNameToDialogAndModify.
        /// </summary>
        private void Invoke_0026(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            bool result;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aAttributeFile;
                c.DeserializeString(out aAttributeFile);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aSection;
                c.DeserializeString(out aSection);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).LoadAttributeFileNameToDialogAndModify(aAttributeFile, aSection);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 27 passes one marked string, the topic file, to DisplayHtmlHelpTopic and returns a
        /// bool.
        /// </summary>
        private void Invoke_0027(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            bool result;
            try {
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aTopicFile;
                c.DeserializeString(out aTopicFile);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).DisplayHtmlHelpTopic(aTopicFile);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 28 reads the callback through DeserializeAny with a null second argument and
        /// passes it by value to RegisterObjectDialogAttributeCallback. The callback is not written
        /// back; only the bool result returns.
        /// </summary>
        private void Invoke_0028(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            bool result;
            try {
                GarlaDor.DialogInternal.RebarAttibuteCallback_t CB;
                c.DeserializeAny(out CB, null);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).RegisterObjectDialogAttributeCallback(CB);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 29 follows the pattern of token 28, with the shape callback type and
        /// RegisterShapeObjectDialogAttributeCallback.
        /// </summary>
        private void Invoke_0029(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            bool result;
            try {
                GarlaDor.DialogInternal.ShapeAttibuteCallback_t CB;
                c.DeserializeAny(out CB, null);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).RegisterShapeObjectDialogAttributeCallback(CB);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 30 follows the pattern of token 28, with the profile callback type and
        /// RegisterProfileObjectDialogAttributeCallback.
        /// </summary>
        private void Invoke_0030(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            bool result;
            try {
                GarlaDor.DialogInternal.ProfileAttributeCallback_t CB;
                c.DeserializeAny(out CB, null);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).RegisterProfileObjectDialogAttributeCallback(CB);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 31 reads the window handle first and the keyword second, matching the parameter
        /// order in its signature. Swapping these reads would make DeserializeSpecialExpected look
        /// for a String marker where the handle sits.
        /// </summary>
        private void Invoke_0031(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            bool result;
            try {
                System.IntPtr aHwnd;
                c.DeserializeAny(out aHwnd);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                string aKeyWord;
                c.DeserializeString(out aKeyWord);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).ProcessValueChangedEvent(aHwnd, aKeyWord);
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.Flush();
        }
        
        /// <summary>
        /// Token 32 passes the owner handle by ref to FreeDialogOwnerHandle and sends it back after
        /// the bool result, so the caller sees whatever value the call left in it.
        /// </summary>
        private void Invoke_0032(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            bool result;
            System.IntPtr aOwner;
            try {
                c.DeserializeAny(out aOwner);
                result = ((GarlaDor.DialogInternal.ICDelegate)this.RealObject).FreeDialogOwnerHandle(ref(aOwner));
            }
            catch (System.Exception ex) {
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref result);
            c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged(ref aOwner);
            c.Flush();
        }
        
        /// <summary>
        /// Entry point called by the base class. The token selects a handler, and each case returns
        /// once that handler has written and flushed its reply. Tokens run from 1 to 32 with no
        /// gaps, and 0, negatives or anything above 32 reach the default case. For example, token 9
        /// runs Invoke_0009, which reads two strings and answers with an int and a string.
        /// </summary>
        protected override void InvokeMemberCore(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            switch (memberToken) {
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
                case 16:
                    this.Invoke_0016(c, memberToken);
                    return;
                case 17:
                    this.Invoke_0017(c, memberToken);
                    return;
                case 18:
                    this.Invoke_0018(c, memberToken);
                    return;
                case 19:
                    this.Invoke_0019(c, memberToken);
                    return;
                case 20:
                    this.Invoke_0020(c, memberToken);
                    return;
                case 21:
                    this.Invoke_0021(c, memberToken);
                    return;
                case 22:
                    this.Invoke_0022(c, memberToken);
                    return;
                case 23:
                    this.Invoke_0023(c, memberToken);
                    return;
                case 24:
                    this.Invoke_0024(c, memberToken);
                    return;
                case 25:
                    this.Invoke_0025(c, memberToken);
                    return;
                case 26:
                    this.Invoke_0026(c, memberToken);
                    return;
                case 27:
                    this.Invoke_0027(c, memberToken);
                    return;
                case 28:
                    this.Invoke_0028(c, memberToken);
                    return;
                case 29:
                    this.Invoke_0029(c, memberToken);
                    return;
                case 30:
                    this.Invoke_0030(c, memberToken);
                    return;
                case 31:
                    this.Invoke_0031(c, memberToken);
                    return;
                case 32:
                    this.Invoke_0032(c, memberToken);
                    return;
                default:
                    // An unknown token throws here, outside every handler's try block, so this
                    // class writes no response header for it. The exception goes to whoever called
                    // InvokeMemberCore.
                    throw new System.InvalidOperationException("Target member not found.");
            }
        }
        
        /// <summary>
        /// Encodes and decodes the five struct types used as arguments, with one Deserialize and
        /// Serialize pair per type that must list the same fields in the same order. Deserialize
        /// reads the version and plain values with DeserializeAny and checks only string markers.
        /// Serialize writes a format marker before every item, including the version.
        /// </summary>
        private static class SimpleStructSerializer {
            /// <summary>
            /// The version written at the head of each encoded struct and compared against the one
            /// read back. If the two sides of a connection disagree on it, every call that carries
            /// a struct fails with an exception response.
            /// </summary>
            private static int ApiVersion;
            
            /// <summary>
            /// Reads an attribute definition: the version first, then dialogName, name and
            /// toggleName as marked strings, then valueType and fieldType.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DialogInternal.dotdiaAttributeDefinition_t value) {
                int _version;
                c.DeserializeAny(out _version);
                // The check runs before any field is read. A mismatched payload therefore throws
                // InvalidOperationException with both numbers in the message, and the handler's
                // catch sends that back as an exception response.
                if ((_version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
                }
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                // The three names are read in the order dialogName, name, toggleName, which
                // Serialize below must match.
                c.DeserializeString(out value.dialogName);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.name);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.toggleName);
                // The two type fields are read without a marker check, the same way handlers read
                // ints and enums.
                c.DeserializeAny(out value.valueType);
                c.DeserializeAny(out value.fieldType);
            }
            
            /// <summary>
            /// Writes the same fields as the matching Deserialize, in the same order, each behind
            /// its own marker: Unmanaged for the version and the two type fields, String for the
            /// three names.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DialogInternal.dotdiaAttributeDefinition_t value) {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                // The version always comes first, so the reader can reject a mismatch before
                // touching any field.
                c.SerializeUnmanaged(ref ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.dialogName);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.name);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.toggleName);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.valueType);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.fieldType);
            }
            
            /// <summary>
            /// Reads an attribute value: the version, dialogName, then type, intValue and
            /// doubleValue without marker checks, then stringValue. All value fields are read every
            /// time, whatever type holds.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DialogInternal.dotdiaAttributeValue_t value) {
                int _version;
                c.DeserializeAny(out _version);
                if ((_version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
                }
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.dialogName);
                c.DeserializeAny(out value.type);
                // intValue and doubleValue sit between type and stringValue. Moving either one
                // would shift every later field on the wire.
                c.DeserializeAny(out value.intValue);
                c.DeserializeAny(out value.doubleValue);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.stringValue);
            }
            
            /// <summary>
            /// Mirror of the attribute value reader: version, dialogName, type, intValue,
            /// doubleValue, stringValue, each preceded by its marker. A field added to the struct
            /// has to go in at the same position here and in Deserialize.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DialogInternal.dotdiaAttributeValue_t value) {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ref ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.dialogName);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.type);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.intValue);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.doubleValue);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.stringValue);
            }
            
            /// <summary>
            /// A profile carries only aProfileString after the version, so a version mismatch is
            /// the only failure other than a bad String marker.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DialogInternal.dotdiaProfile_t value) {
                int _version;
                c.DeserializeAny(out _version);
                if ((_version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
                }
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                // The string is read behind the String marker checked on the previous line.
                c.DeserializeString(out value.aProfileString);
            }
            
            /// <summary>
            /// Writes the version and the profile string, matching the reader above.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DialogInternal.dotdiaProfile_t value) {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ref ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aProfileString);
            }
            
            /// <summary>
            /// Reads settings: the version, the distance and angle unit types, then the Language
            /// string.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DialogInternal.dotdiaSettings_t value) {
                int _version;
                c.DeserializeAny(out _version);
                if ((_version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
                }
                // Both unit types are read with DeserializeAny and no marker check, ahead of the
                // marked Language string.
                c.DeserializeAny(out value.DistanceUnitType);
                c.DeserializeAny(out value.AngleUnitType);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.Language);
            }
            
            /// <summary>
            /// Writes the settings fields in reader order: version, DistanceUnitType,
            /// AngleUnitType, Language.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DialogInternal.dotdiaSettings_t value) {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ref ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.DistanceUnitType);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.AngleUnitType);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.Language);
            }
            
            /// <summary>
            /// Reads a unit operation: the version, then Operation, UnitType and Value, then the
            /// marked strings aStringValue and aLabel, then Decimals last.
            /// </summary>
            public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out GarlaDor.DialogInternal.dotUnitOperation_t value) {
                int _version;
                c.DeserializeAny(out _version);
                if ((_version != ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion)) {
                    throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", _version, ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion));
                }
                // Operation, UnitType and Value are read back to back with no marker checks
                // between them.
                c.DeserializeAny(out value.Operation);
                c.DeserializeAny(out value.UnitType);
                c.DeserializeAny(out value.Value);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aStringValue);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aLabel);
                // Decimals is read after the two strings, and Serialize writes it in that same
                // last position.
                c.DeserializeAny(out value.Decimals);
            }
            
            /// <summary>
            /// Writes the six unit operation fields in the same order as the reader, with Decimals
            /// last after the two strings.
            /// </summary>
            public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in GarlaDor.DialogInternal.dotUnitOperation_t value) {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ref ICDelegateRemotingHost.SimpleStructSerializer.ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Operation);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.UnitType);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Value);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aStringValue);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.String);
                c.SerializeString(value.aLabel);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Decimals);
            }
        }
    }
}
#pragma warning restore 1591
