/*
 * Implements part of ICDelegate as a client-side remoting proxy: each explicit member packs its
 * arguments into an InvokeMember command, sends it, and unpacks the reply into its return value
 * and its ref arguments. Every method follows the same sequence: open a command from the
 * RemotingProxy base, write a request header naming the remote object and the member, write each
 * argument after a FormatSpecifier control value, flush, read the response header, read the
 * result, then read back the ref arguments in the order they were written. Each member owns a
 * _memberTokenNNNN field that goes out with the request and is overwritten from the response
 * header, so successive calls of one member share that state.
 */
using System.Runtime.CompilerServices;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.CatalogInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        /// <summary>
        /// Sends the profile item as an object block and the name as a compact struct, then returns
        /// the remote int result. Both ref arguments are replaced with the values found in the
        /// reply, so the caller's item and name may differ after the call.
        /// </summary>
        int ICDelegate.ExportCopyProfileItem(ref dotcatProfileItem_t arg0, ref dotcatProfileName_t arg1)
        {
            // The using block disposes the command on every exit path, including when a serialize
            // or deserialize call throws partway through the exchange.
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                // The header carries the target ObjectId, this member's current token and its
                // fixed signature. The token is read from the field here and refreshed from the
                // response header further down.
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0021, _signature0021);
                // Each argument is preceded by a control value that marks how the next value is
                // encoded: Object32Block goes before SerializeObject, and CompactStructBlock goes
                // before SimpleStructSerializer.Serialize.
                var format = Brimeto.Remoting.FormatSpecifier.Object32Block;
                connection.SerializeControlData(ref format);
                connection.SerializeObject<dotcatProfileItem_t>(ref arg0);
                // format is reassigned before the second argument so the name struct is marked as
                // a compact struct rather than carrying over the object-block marker used for the
                // item.
                format = Brimeto.Remoting.FormatSpecifier.CompactStructBlock;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg1);
                // Flush ends the request; every step after it reads from the reply.
                connection.Flush();
                // The response header overwrites _memberToken0021, so the next call of this member
                // sends the value this reply supplied.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0021);
                int result;
                // The reply carries the int result first, then the ref arguments in request order;
                // reading them in any other order would misread the stream.
                connection.DeserializeAny<int>(out result);
                connection.DeserializeAny<dotcatProfileItem_t>(out arg0);
                // The name comes back behind a CompactStructBlock marker that is consumed here
                // before SimpleStructSerializer.Deserialize reads the struct, mirroring the marker
                // written ahead of it in the request.
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.CompactStructBlock);
                SimpleStructSerializer.Deserialize(connection, out arg1);
                return result;
            }
        }

        /// <summary>
        /// Sends the prefix string and the int and returns the remote result. Only arg1 is read
        /// back; the string is not part of the reply and the caller's argument is left as passed.
        /// </summary>
        int ICDelegate.ExportGetParametricProfileTypeByPrefix(string arg0, ref int arg1)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0022, _signature0022);
                // Object32AndStringBlock marks the string, and the later Object32AndStructBlock
                // marks the raw int written by SerializeUnmanaged.
                var format = Brimeto.Remoting.FormatSpecifier.Object32AndStringBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeString(arg0);
                format = Brimeto.Remoting.FormatSpecifier.Object32AndStructBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeUnmanaged<int>(ref arg1);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0022);
                int result;
                connection.DeserializeAny<int>(out result);
                // arg1 is overwritten with the reply's int regardless of result: sending arg1 = 5
                // and receiving 7 leaves the caller's variable at 7 even if result signals a
                // failure.
                connection.DeserializeAny<int>(out arg1);
                return result;
            }
        }

        /// <summary>
        /// Same wire layout as ExportGetParametricProfileTypeByPrefix, but it sends
        /// _memberToken0023 and _signature0023, so it addresses a different remote member.
        /// </summary>
        int ICDelegate.ExportGetProfileType(string arg0, ref int arg1)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0023, _signature0023);
                var format = Brimeto.Remoting.FormatSpecifier.Object32AndStringBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeString(arg0);
                format = Brimeto.Remoting.FormatSpecifier.Object32AndStructBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeUnmanaged<int>(ref arg1);
                connection.Flush();
                // The reply header refreshes _memberToken0023 for this member only; the other
                // members' tokens are untouched.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0023);
                int result;
                connection.DeserializeAny<int>(out result);
                connection.DeserializeAny<int>(out arg1);
                return result;
            }
        }

        /// <summary>
        /// Sends one profile item as an object block, then reads the int result and the item as the
        /// reply returns it. The user-parametric delete and the modify member below share this
        /// exact layout and differ only in their token and signature.
        /// </summary>
        int ICDelegate.ExportDeleteProfileItem(ref dotcatProfileItem_t arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0024, _signature0024);
                var format = Brimeto.Remoting.FormatSpecifier.Object32Block;
                connection.SerializeControlData(ref format);
                connection.SerializeObject<dotcatProfileItem_t>(ref arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0024);
                int result;
                connection.DeserializeAny<int>(out result);
                connection.DeserializeAny<dotcatProfileItem_t>(out arg0);
                return result;
            }
        }

        int ICDelegate.ExportDeleteUserParametricProfileItem(ref dotcatProfileItem_t arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                // Only _memberToken0025 and _signature0025 distinguish this request from
                // ExportDeleteProfileItem; copying a method without changing both would invoke the
                // wrong remote member.
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0025, _signature0025);
                var format = Brimeto.Remoting.FormatSpecifier.Object32Block;
                connection.SerializeControlData(ref format);
                connection.SerializeObject<dotcatProfileItem_t>(ref arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0025);
                int result;
                connection.DeserializeAny<int>(out result);
                // The caller's item is replaced with the reply's copy after the result has been
                // read.
                connection.DeserializeAny<dotcatProfileItem_t>(out arg0);
                return result;
            }
        }

        /// <summary>
        /// Same single-item object-block layout as the two delete members; arg0 is replaced from
        /// the reply.
        /// </summary>
        int ICDelegate.ExportModifyProfileItem(ref dotcatProfileItem_t arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0026, _signature0026);
                var format = Brimeto.Remoting.FormatSpecifier.Object32Block;
                connection.SerializeControlData(ref format);
                connection.SerializeObject<dotcatProfileItem_t>(ref arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0026);
                int result;
                connection.DeserializeAny<int>(out result);
                connection.DeserializeAny<dotcatProfileItem_t>(out arg0);
                return result;
            }
        }

        /// <summary>
        /// The enumerator struct travels both ways as a compact struct: the request writes it after
        /// a CompactStructBlock marker, and the reply's copy replaces the caller's after the int
        /// result.
        /// </summary>
        int ICDelegate.ExportProfileItemProperties(ref dotcatProfileItemPropertiesEnumerator_s arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0027, _signature0027);
                var format = Brimeto.Remoting.FormatSpecifier.CompactStructBlock;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0027);
                int result;
                connection.DeserializeAny<int>(out result);
                // Unlike object-block values, which DeserializeAny reads directly, the compact
                // struct is read in two steps: first the expected marker, then the struct body.
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.CompactStructBlock);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return result;
            }
        }

        /// <summary>
        /// Same wire layout as ExportCopyProfileItem: the item as an object block and the name as a
        /// compact struct, both read back after the result. Only _memberToken0028 and
        /// _signature0028 differ.
        /// </summary>
        int ICDelegate.ExportRenameProfileItem(ref dotcatProfileItem_t arg0, ref dotcatProfileName_t arg1)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0028, _signature0028);
                var format = Brimeto.Remoting.FormatSpecifier.Object32Block;
                connection.SerializeControlData(ref format);
                connection.SerializeObject<dotcatProfileItem_t>(ref arg0);
                format = Brimeto.Remoting.FormatSpecifier.CompactStructBlock;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg1);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0028);
                int result;
                connection.DeserializeAny<int>(out result);
                connection.DeserializeAny<dotcatProfileItem_t>(out arg0);
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.CompactStructBlock);
                SimpleStructSerializer.Deserialize(connection, out arg1);
                return result;
            }
        }

        /// <summary>
        /// Takes no arguments, so the request is only the header and the reply carries only the int
        /// result.
        /// </summary>
        int ICDelegate.ExportSaveProfileDatabase()
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0029, _signature0029);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0029);
                int result;
                connection.DeserializeAny<int>(out result);
                return result;
            }
        }

        /// <summary>
        /// Identical to ExportSaveProfileDatabase except that it sends _memberToken0030 and
        /// _signature0030, so it reaches a separate remote member.
        /// </summary>
        int ICDelegate.ExportSaveProfileDatabaseNew()
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0030, _signature0030);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0030);
                int result;
                connection.DeserializeAny<int>(out result);
                return result;
            }
        }

        /// <summary>
        /// Header-only request whose result is read as bool, not int; the type read here has to
        /// match what the reply holds or the value is misread.
        /// </summary>
        bool ICDelegate.ExportCreateSavePoint()
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0031, _signature0031);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0031);
                bool result;
                connection.DeserializeAny<bool>(out result);
                return result;
            }
        }

        /// <summary>
        /// Same header-only request as ExportCreateSavePoint, addressed through _memberToken0032
        /// and returning the reply's bool.
        /// </summary>
        bool ICDelegate.ExportRollbackToSavePoint()
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0032, _signature0032);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0032);
                bool result;
                connection.DeserializeAny<bool>(out result);
                return result;
            }
        }

        /// <summary>
        /// Sends the folder path as one string after an Object32AndStringBlock marker. The string
        /// is not read back; only the int result returns.
        /// </summary>
        int ICDelegate.ExportImportLibraryProfilesFromFolder(string arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0033, _signature0033);
                var format = Brimeto.Remoting.FormatSpecifier.Object32AndStringBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeString(arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0033);
                int result;
                connection.DeserializeAny<int>(out result);
                return result;
            }
        }

        /// <summary>
        /// Writes the import item as a compact struct and then the object list as an object block,
        /// and reads both back in that order after the result. Both ref arguments are replaced,
        /// including the caller's list reference.
        /// </summary>
        int ICDelegate.ExportInitializeImportProfilesFromFolder(ref dotcatImportItem_t arg0, ref System.Collections.Generic.List<object> arg1)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0034, _signature0034);
                var format = Brimeto.Remoting.FormatSpecifier.CompactStructBlock;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                // The marker switches to Object32Block because the second argument is an object,
                // not a compact struct.
                format = Brimeto.Remoting.FormatSpecifier.Object32Block;
                connection.SerializeControlData(ref format);
                connection.SerializeObject<System.Collections.Generic.List<object>>(ref arg1);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0034);
                int result;
                connection.DeserializeAny<int>(out result);
                // The struct is read before the list because it was written first; the marker
                // check sits between the result and the struct.
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.CompactStructBlock);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                // The list is read with DeserializeAny, with no explicit marker step, and the
                // reply's list replaces the caller's reference.
                connection.DeserializeAny<System.Collections.Generic.List<object>>(out arg1);
                return result;
            }
        }

        /// <summary>
        /// Sends the object list as an object block and, after the int result, replaces the
        /// caller's list with the one in the reply.
        /// </summary>
        int ICDelegate.ExportFinalizeImportProfilesFromFolder(ref System.Collections.Generic.List<object> arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0035, _signature0035);
                var format = Brimeto.Remoting.FormatSpecifier.Object32Block;
                connection.SerializeControlData(ref format);
                connection.SerializeObject<System.Collections.Generic.List<object>>(ref arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0035);
                int result;
                connection.DeserializeAny<int>(out result);
                connection.DeserializeAny<System.Collections.Generic.List<object>>(out arg0);
                return result;
            }
        }

        /// <summary>
        /// Same request layout as ExportFinalizeImportProfilesFromFolder but through its own token
        /// pair, and the result is read as bool rather than int before the list.
        /// </summary>
        bool ICDelegate.ExportFinalizeImportProfilesFromFolderWithoutSave(ref System.Collections.Generic.List<object> arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0036, _signature0036);
                var format = Brimeto.Remoting.FormatSpecifier.Object32Block;
                connection.SerializeControlData(ref format);
                connection.SerializeObject<System.Collections.Generic.List<object>>(ref arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0036);
                bool result;
                connection.DeserializeAny<bool>(out result);
                connection.DeserializeAny<System.Collections.Generic.List<object>>(out arg0);
                return result;
            }
        }

        /// <summary>
        /// Same single-string request as ExportImportLibraryProfilesFromFolder: one path out, one
        /// int back. The material, custom component, rebar, mesh and bolt assembly importers below
        /// share this layout, each with its own token and signature.
        /// </summary>
        int ICDelegate.ExportImportParametricProfilesFromFolder(string arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0037, _signature0037);
                var format = Brimeto.Remoting.FormatSpecifier.Object32AndStringBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeString(arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0037);
                int result;
                connection.DeserializeAny<int>(out result);
                return result;
            }
        }

        /// <summary>
        /// Only the int result is read after the header; the path string is sent one way.
        /// </summary>
        int ICDelegate.ExportImportMaterialsFromFolder(string arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0038, _signature0038);
                var format = Brimeto.Remoting.FormatSpecifier.Object32AndStringBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeString(arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0038);
                int result;
                connection.DeserializeAny<int>(out result);
                return result;
            }
        }

        /// <summary>
        /// Same single-string layout, sent with _memberToken0039 and _signature0039.
        /// </summary>
        int ICDelegate.ExportImportCustomComponentsFromPath(string arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0039, _signature0039);
                var format = Brimeto.Remoting.FormatSpecifier.Object32AndStringBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeString(arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0039);
                int result;
                connection.DeserializeAny<int>(out result);
                return result;
            }
        }

        /// <summary>
        /// Adds a bool after the path, written raw by SerializeUnmanaged behind an
        /// Object32AndStructBlock marker. Neither argument is read back; only the int result
        /// returns.
        /// </summary>
        int ICDelegate.ExportImportCustomComponentsFromPathWithUpdateCheck(string arg0, bool arg1)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0040, _signature0040);
                var format = Brimeto.Remoting.FormatSpecifier.Object32AndStringBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeString(arg0);
                format = Brimeto.Remoting.FormatSpecifier.Object32AndStructBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeUnmanaged<bool>(ref arg1);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0040);
                int result;
                connection.DeserializeAny<int>(out result);
                return result;
            }
        }

        /// <summary>
        /// Single-string request with the int result as the only reply value, sent through
        /// _memberToken0041.
        /// </summary>
        int ICDelegate.ExportImportRebarsFromFolder(string arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0041, _signature0041);
                var format = Brimeto.Remoting.FormatSpecifier.Object32AndStringBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeString(arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0041);
                int result;
                connection.DeserializeAny<int>(out result);
                return result;
            }
        }

        /// <summary>
        /// Single-string request with the int result as the only reply value, sent through
        /// _memberToken0042.
        /// </summary>
        int ICDelegate.ExportImportMeshesFromFolder(string arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0042, _signature0042);
                var format = Brimeto.Remoting.FormatSpecifier.Object32AndStringBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeString(arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0042);
                int result;
                connection.DeserializeAny<int>(out result);
                return result;
            }
        }

        /// <summary>
        /// Single-string request with the int result as the only reply value, sent through
        /// _memberToken0043.
        /// </summary>
        int ICDelegate.ExportImportBoltAssembliesFromFolder(string arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0043, _signature0043);
                var format = Brimeto.Remoting.FormatSpecifier.Object32AndStringBlock;
                connection.SerializeControlData(ref format);
                connection.SerializeString(arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0043);
                int result;
                connection.DeserializeAny<int>(out result);
                return result;
            }
        }

        /// <summary>
        /// Round-trips the material enumerator as a compact struct and returns the int result; the
        /// caller's enumerator is replaced with the reply's copy.
        /// </summary>
        int ICDelegate.ExportEnumerateMaterials(ref dotcatMaterialItemEnumerator_t arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0044, _signature0044);
                var format = Brimeto.Remoting.FormatSpecifier.CompactStructBlock;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0044);
                int result;
                connection.DeserializeAny<int>(out result);
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.CompactStructBlock);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return result;
            }
        }

        /// <summary>
        /// Material items use the compact struct encoding, unlike profile items, which go as object
        /// blocks. Every material item member below shares this layout: struct out, int result
        /// back, then the struct again.
        /// </summary>
        int ICDelegate.ExportSelectMaterialItem(ref dotcatMaterialItem_t arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0045, _signature0045);
                var format = Brimeto.Remoting.FormatSpecifier.CompactStructBlock;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0045);
                int result;
                connection.DeserializeAny<int>(out result);
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.CompactStructBlock);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return result;
            }
        }

        /// <summary>
        /// Header-only request; the int comes back as the method result and there are no arguments
        /// to read.
        /// </summary>
        int ICDelegate.ExportMaterialNameMaxLength()
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0046, _signature0046);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0046);
                int result;
                connection.DeserializeAny<int>(out result);
                return result;
            }
        }

        /// <summary>
        /// Same compact-struct round trip as ExportSelectMaterialItem, through _memberToken0047;
        /// the caller's item is replaced from the reply.
        /// </summary>
        int ICDelegate.ExportInsertMaterialItem(ref dotcatMaterialItem_t arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0047, _signature0047);
                var format = Brimeto.Remoting.FormatSpecifier.CompactStructBlock;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0047);
                int result;
                connection.DeserializeAny<int>(out result);
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.CompactStructBlock);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return result;
            }
        }

        /// <summary>
        /// Same compact-struct round trip, through _memberToken0048 and _signature0048.
        /// </summary>
        int ICDelegate.ExportModifyMaterialItem(ref dotcatMaterialItem_t arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0048, _signature0048);
                var format = Brimeto.Remoting.FormatSpecifier.CompactStructBlock;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0048);
                int result;
                connection.DeserializeAny<int>(out result);
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.CompactStructBlock);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return result;
            }
        }

        /// <summary>
        /// Same compact-struct round trip, through _memberToken0049; the reply's item replaces arg0
        /// after the result.
        /// </summary>
        int ICDelegate.ExportDeleteMaterialItem(ref dotcatMaterialItem_t arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0049, _signature0049);
                var format = Brimeto.Remoting.FormatSpecifier.CompactStructBlock;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0049);
                int result;
                connection.DeserializeAny<int>(out result);
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.CompactStructBlock);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return result;
            }
        }

        /// <summary>
        /// Even this check sends arg0 by ref and replaces it with the reply's copy, so the caller's
        /// struct can change after the call, not only the int result.
        /// </summary>
        int ICDelegate.ExportMaterialExists(ref dotcatMaterialItem_t arg0)
        {
            using (var connection = base.NewCommand(Brimeto.Remoting.Channels.CommandType.InvokeMember))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(connection, base.ObjectId, this._memberToken0050, _signature0050);
                var format = Brimeto.Remoting.FormatSpecifier.CompactStructBlock;
                connection.SerializeControlData(ref format);
                SimpleStructSerializer.Serialize(connection, arg0);
                connection.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0050);
                int result;
                connection.DeserializeAny<int>(out result);
                connection.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.CompactStructBlock);
                SimpleStructSerializer.Deserialize(connection, out arg0);
                return result;
            }
        }
    }
}
