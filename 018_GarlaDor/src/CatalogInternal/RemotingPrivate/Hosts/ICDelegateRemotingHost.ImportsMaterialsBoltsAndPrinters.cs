#pragma warning disable 1591

namespace GarlaDor.CatalogInternal.RemotingPrivate.Hosts
{
    using Brimeto.Remoting;
    using Brimeto.Remoting.Channels.Messages;
    using Brimeto.Remoting.Proxies;

    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        /// <summary>
        /// Handles ExportFinalizeImportProfilesFromFolder by passing one list in by reference. It
        /// returns both the int result and the list as the callee left it, so the caller sees any
        /// changes the callee made to the list.
        /// </summary>
        private void Invoke_0035(IRemoteConnection c, int memberToken)
        {
            // This is set only inside the try block. The code after the catch runs only when the
            // call returned normally, so the value is always assigned before it is serialized.
            int __result;
            System.Collections.Generic.List<object> paramhash_;

            // Reading the arguments and making the call share one try block. An exception while
            // decoding the arguments is therefore answered the same way as an exception thrown by
            // the callee.
            try
            {
                // The list is read with DeserializeAny, with no DeserializeSpecialExpected check
                // before it, unlike the string and struct arguments in the other handlers.
                c.DeserializeAny(out paramhash_);
                
                __result = ((ICDelegate)this.RealObject).ExportFinalizeImportProfilesFromFolder(ref paramhash_);
            }
            catch (System.Exception e)
            {
                // The header carries the exception instead of a result. No return value or ref
                // argument follows it, so after an error header the caller must read nothing more
                // for this call.
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                // Returning here skips the success header below. Without it, a second header would
                // follow the error header and the caller would read the stream out of step.
                return;
            }

            // A null exception marks the call as successful. Both branches pass the same
            // memberToken, which ties the response to the requested member.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            // Each returned value is preceded by a control tag: Object before the unmanaged return
            // value, Stream before a ref argument written with SerializeObject.
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            // The ref list goes out after the return value. Because the list was passed by ref,
            // this may be a different list instance than the one received.
            c.SerializeControlData(FormatSpecifier.Stream);
            c.SerializeObject(ref paramhash_);
            
            // The success path ends with a single Flush after every value has been written, just
            // as the error path flushes after its header.
            c.Flush();
        }
        /// <summary>
        /// Uses the same framing as the previous handler, but the callee returns bool. The bool is
        /// still tagged Object and written with SerializeUnmanaged, so here the caller must read a
        /// bool where the previous handler gives an int.
        /// </summary>
        private void Invoke_0036(IRemoteConnection c, int memberToken)
        {
            bool __result;
            System.Collections.Generic.List<object> paramhash_;

            try
            {
                // The list is read with no tag check and is written back after the call, as in the
                // previous handler.
                c.DeserializeAny(out paramhash_);
                
                __result = ((ICDelegate)this.RealObject).ExportFinalizeImportProfilesFromFolderWithoutSave(ref paramhash_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.Stream);
            c.SerializeObject(ref paramhash_);
            
            c.Flush();
        }
        /// <summary>
        /// Takes one by-value string, so the response holds only the header and the int result. The
        /// folder path is not sent back.
        /// </summary>
        private void Invoke_0037(IRemoteConnection c, int memberToken)
        {
            int __result;
            string paramfolderpath_;

            try
            {
                // The string is read in two steps: first the AnsiString tag the caller must put in
                // front of it, then the string itself. A caller that sends the string without that
                // tag does not match this pair of calls.
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString);
                c.DeserializeString(out paramfolderpath_);
                
                __result = ((ICDelegate)this.RealObject).ExportImportParametricProfilesFromFolder(paramfolderpath_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.Flush();
        }
        /// <summary>
        /// Same shape as the previous handler, with one tagged string in and an int out. Only the
        /// invoked member differs.
        /// </summary>
        private void Invoke_0038(IRemoteConnection c, int memberToken)
        {
            int __result;
            string paramfolderpath_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString);
                c.DeserializeString(out paramfolderpath_);
                
                __result = ((ICDelegate)this.RealObject).ExportImportMaterialsFromFolder(paramfolderpath_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.Flush();
        }
        /// <summary>
        /// Same one-string shape, except the argument is handed to
        /// ExportImportCustomComponentsFromPath as a file path. The handler passes it on without
        /// looking at it.
        /// </summary>
        private void Invoke_0039(IRemoteConnection c, int memberToken)
        {
            int __result;
            string paramfilepath_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString);
                c.DeserializeString(out paramfilepath_);
                
                __result = ((ICDelegate)this.RealObject).ExportImportCustomComponentsFromPath(paramfilepath_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.Flush();
        }
        /// <summary>
        /// Reads two arguments in order: a tagged string, then an untagged bool. The stream has no
        /// field names, so the caller must send them in exactly this order.
        /// </summary>
        private void Invoke_0040(IRemoteConnection c, int memberToken)
        {
            int __result;
            string paramfilepath_;
            bool paramchangescheck_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString);
                c.DeserializeString(out paramfilepath_);
                
                // The bool follows the string directly and is read with DeserializeAny, with no
                // tag check before it.
                c.DeserializeAny(out paramchangescheck_);
                
                __result = ((ICDelegate)this.RealObject).ExportImportCustomComponentsFromPathWithUpdateCheck(paramfilepath_, paramchangescheck_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.Flush();
        }
        /// <summary>
        /// Same one-string, int-result framing as the other folder handlers; only the member called
        /// on RealObject differs.
        /// </summary>
        private void Invoke_0041(IRemoteConnection c, int memberToken)
        {
            int __result;
            string paramfolderpath_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString);
                c.DeserializeString(out paramfolderpath_);
                
                __result = ((ICDelegate)this.RealObject).ExportImportRebarsFromFolder(paramfolderpath_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.Flush();
        }
        /// <summary>
        /// Same framing as the previous handler, calling ExportImportMeshesFromFolder.
        /// </summary>
        private void Invoke_0042(IRemoteConnection c, int memberToken)
        {
            int __result;
            string paramfolderpath_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString);
                c.DeserializeString(out paramfolderpath_);
                
                __result = ((ICDelegate)this.RealObject).ExportImportMeshesFromFolder(paramfolderpath_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.Flush();
        }
        /// <summary>
        /// Same framing again; the folder path reaches ExportImportBoltAssembliesFromFolder
        /// unchanged.
        /// </summary>
        private void Invoke_0043(IRemoteConnection c, int memberToken)
        {
            int __result;
            string paramfolderpath_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString);
                c.DeserializeString(out paramfolderpath_);
                
                __result = ((ICDelegate)this.RealObject).ExportImportBoltAssembliesFromFolder(paramfolderpath_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.Flush();
        }
        /// <summary>
        /// Passes a material enumerator struct on a round trip. The struct is read with
        /// SimpleStructSerializer after a tag check, passed by ref, and written back after the
        /// result, so the caller gets whatever state the callee stored in it.
        /// </summary>
        private void Invoke_0044(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatMaterialItemEnumerator_t paramenumerator_;

            try
            {
                // The expected tag is the bitwise OR of the AnsiString and Unmanaged flags. The
                // response writes the same combined value before the struct, so the request and
                // the reply frame the struct the same way.
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
                SimpleStructSerializer.Deserialize(c, out paramenumerator_);
                
                __result = ((ICDelegate)this.RealObject).ExportEnumerateMaterials(ref paramenumerator_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
            // The struct goes out after the int result, so the caller reads the result first and
            // then the updated struct.
            SimpleStructSerializer.Serialize(c, paramenumerator_);

            c.Flush();
        }
        /// <summary>
        /// Passes one material item by ref. The item is returned after the call, so the caller
        /// receives any fields ExportSelectMaterialItem set in it.
        /// </summary>
        private void Invoke_0045(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatMaterialItem_t paramitem_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
                SimpleStructSerializer.Deserialize(c, out paramitem_);
                
                __result = ((ICDelegate)this.RealObject).ExportSelectMaterialItem(ref paramitem_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
            SimpleStructSerializer.Serialize(c, paramitem_);

            c.Flush();
        }
        /// <summary>
        /// Takes no arguments, so nothing is read from the connection. The try block guards only
        /// the call, and a normal response is just the header plus the int.
        /// </summary>
        private void Invoke_0046(IRemoteConnection c, int memberToken)
        {
            int __result;

            try
            {
                
                __result = ((ICDelegate)this.RealObject).ExportMaterialNameMaxLength();
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.Flush();
        }
        /// <summary>
        /// Insert, modify, delete and exists, here and in the next three handlers, all use the same
        /// framing: one struct in, then the int result and the same struct out.
        /// </summary>
        private void Invoke_0047(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatMaterialItem_t paramitem_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
                SimpleStructSerializer.Deserialize(c, out paramitem_);
                
                __result = ((ICDelegate)this.RealObject).ExportInsertMaterialItem(ref paramitem_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
            SimpleStructSerializer.Serialize(c, paramitem_);

            c.Flush();
        }
        /// <summary>
        /// Same struct-in, struct-out framing as the insert handler; the callee may change the item
        /// before it is sent back.
        /// </summary>
        private void Invoke_0048(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatMaterialItem_t paramitem_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
                SimpleStructSerializer.Deserialize(c, out paramitem_);
                
                __result = ((ICDelegate)this.RealObject).ExportModifyMaterialItem(ref paramitem_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
            SimpleStructSerializer.Serialize(c, paramitem_);

            c.Flush();
        }
        /// <summary>
        /// The item is sent back even after a delete, so the caller must still read the struct that
        /// follows the result.
        /// </summary>
        private void Invoke_0049(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatMaterialItem_t paramitem_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
                SimpleStructSerializer.Deserialize(c, out paramitem_);
                
                __result = ((ICDelegate)this.RealObject).ExportDeleteMaterialItem(ref paramitem_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
            SimpleStructSerializer.Serialize(c, paramitem_);

            c.Flush();
        }
        /// <summary>
        /// ExportMaterialExists also returns the whole item, not just the int. The caller must
        /// consume the struct to stay in step with the stream.
        /// </summary>
        private void Invoke_0050(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatMaterialItem_t paramitem_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
                SimpleStructSerializer.Deserialize(c, out paramitem_);
                
                __result = ((ICDelegate)this.RealObject).ExportMaterialExists(ref paramitem_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
            SimpleStructSerializer.Serialize(c, paramitem_);

            c.Flush();
        }
        /// <summary>
        /// Reads two inputs, each with its own tag check: a struct tagged AnsiString|Unmanaged,
        /// then a string tagged AnsiString. Only the struct is passed by ref and written back; the
        /// file path is sent to the callee only.
        /// </summary>
        private void Invoke_0051(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatMaterialItem_t paramitem_;
            string paramfilepath_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
                SimpleStructSerializer.Deserialize(c, out paramitem_);
                
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString);
                c.DeserializeString(out paramfilepath_);
                
                __result = ((ICDelegate)this.RealObject).ExportMaterialItemToFile(ref paramitem_, paramfilepath_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
            SimpleStructSerializer.Serialize(c, paramitem_);

            c.Flush();
        }
        /// <summary>
        /// The bolt enumerator struct uses the same round trip as the material enumerator: tag
        /// check, read, pass by ref, write back after the result.
        /// </summary>
        private void Invoke_0052(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatBoltItemEnumerator_t paramenumerator_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
                SimpleStructSerializer.Deserialize(c, out paramenumerator_);
                
                __result = ((ICDelegate)this.RealObject).ExportEnumerateBolts(ref paramenumerator_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
            SimpleStructSerializer.Serialize(c, paramenumerator_);

            c.Flush();
        }
        /// <summary>
        /// Reads three inputs in order: a tagged string, an untagged double and an untagged list.
        /// Only the list is passed by ref, so the response holds the int result and then the list
        /// tagged Stream; the name and length are not returned.
        /// </summary>
        private void Invoke_0053(IRemoteConnection c, int memberToken)
        {
            int __result;
            string paramReturn_Param_Name;
            double paramReturn_Param_Profile_Length;
            System.Collections.Generic.List<double> paramenumerator_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString);
                c.DeserializeString(out paramReturn_Param_Name);
                
                // The double is read directly after the string with DeserializeAny and no tag. If
                // the caller drops or reorders it, the list read would start in the wrong place.
                c.DeserializeAny(out paramReturn_Param_Profile_Length);
                
                c.DeserializeAny(out paramenumerator_);
                
                __result = ((ICDelegate)this.RealObject).ExportEnumerateBoltLengths(paramReturn_Param_Name, paramReturn_Param_Profile_Length, ref paramenumerator_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.Stream);
            c.SerializeObject(ref paramenumerator_);
            
            c.Flush();
        }
        /// <summary>
        /// The bolt item struct is passed by ref and written back after the result, so the caller
        /// sees any fields ExportBoltAssemblyToFile changed.
        /// </summary>
        private void Invoke_0054(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatBoltItemExport_t paramboltItem_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
                SimpleStructSerializer.Deserialize(c, out paramboltItem_);
                
                __result = ((ICDelegate)this.RealObject).ExportBoltAssemblyToFile(ref paramboltItem_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
            SimpleStructSerializer.Serialize(c, paramboltItem_);

            c.Flush();
        }
        /// <summary>
        /// Same struct round trip, using the rebar item type with ExportRebarToFile.
        /// </summary>
        private void Invoke_0055(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatRebarItemExport_t paramItem_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
                SimpleStructSerializer.Deserialize(c, out paramItem_);
                
                __result = ((ICDelegate)this.RealObject).ExportRebarToFile(ref paramItem_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
            SimpleStructSerializer.Serialize(c, paramItem_);

            c.Flush();
        }
        /// <summary>
        /// Same struct round trip, using the mesh item type with ExportMeshToFile.
        /// </summary>
        private void Invoke_0056(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatMeshItemExport_t paramItem_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
                SimpleStructSerializer.Deserialize(c, out paramItem_);
                
                __result = ((ICDelegate)this.RealObject).ExportMeshToFile(ref paramItem_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
            SimpleStructSerializer.Serialize(c, paramItem_);

            c.Flush();
        }
        /// <summary>
        /// Unlike the enumerator structs in the other handlers, dotcatShapeEnumerator_t is read
        /// with DeserializeAny and written back tagged Stream using SerializeObject. The caller
        /// must therefore use the object framing here, not the AnsiString|Unmanaged struct framing.
        /// </summary>
        private void Invoke_0057(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatShapeEnumerator_t paramhash_;

            try
            {
                c.DeserializeAny(out paramhash_);
                
                __result = ((ICDelegate)this.RealObject).EnumerateShapes(ref paramhash_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.Stream);
            c.SerializeObject(ref paramhash_);
            
            c.Flush();
        }
        /// <summary>
        /// The printer enumerator uses the same struct framing as the material and bolt
        /// enumerators: it is checked for the combined tag, read, passed by ref and written back
        /// after the result.
        /// </summary>
        private void Invoke_0058(IRemoteConnection c, int memberToken)
        {
            int __result;
            dotcatPrinterItemEnumerator_t paramenumerator_;

            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
                SimpleStructSerializer.Deserialize(c, out paramenumerator_);
                
                __result = ((ICDelegate)this.RealObject).ExportEnumeratePrinters(ref paramenumerator_);
            }
            catch (System.Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);

            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeUnmanaged(ref __result);

            c.SerializeControlData(FormatSpecifier.AnsiString | FormatSpecifier.Unmanaged);
            SimpleStructSerializer.Serialize(c, paramenumerator_);

            c.Flush();
        }
    }
}
