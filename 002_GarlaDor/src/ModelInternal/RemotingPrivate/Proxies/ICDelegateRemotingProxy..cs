/*
 * Carries out ICDelegate calls on a remote object by sending each call as an InvokeMember command
 * over a new connection and returning the int read back from the reply. Every method follows the
 * same path: open the command, write a header with ObjectId plus that member's token and
 * signature, write each argument after a FormatSpecifier tag, flush, read the response header into
 * the token field, read the int result, then read the ref arguments back in the order they were
 * sent. The tag picks the encoding: Primary uses SimpleStructSerializer, Micro uses
 * SerializeUnmanaged, and Object uses SerializeObject. Each member has its own token field, which
 * is both sent and overwritten per call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using GarlaDor.ModelInternal;

using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;


namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    using GarlaDor.Datatype;
    using GarlaDor.Internal;
    using GarlaDor.Model;
    using GarlaDor.ModelInternal.RemotingPrivate.Proxies;
    
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        /// <summary>
        /// Template for a single Primary-tagged ref struct. The request is header, Primary tag,
        /// arg0, and the reply is header, int, Primary tag, arg0. The struct the server sends back
        /// replaces the caller's arg0 through the ref, so callers see any changes made remotely.
        /// </summary>
        int ICDelegate.ExportDeleteUserDefinedAssemblyCoordSys(ref GarlaDor.ModelInternal.dotAssembly_t arg0)
        {
            // The connection is scoped to one call and is disposed by the using block, even when a
            // serialize or deserialize step throws partway through.
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                // Sends the target object and this member's token and signature. _memberToken0222
                // is also the out target of the response header, so the value sent on a later call
                // is whatever the previous reply returned.
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0222, _signature0222);
                // The control tag goes before the payload because it tells the receiver which
                // encoding follows. Primary is paired with SimpleStructSerializer here and in
                // every other method of this class.
                FormatSpecifier formatSpecifier9 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier9);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                // Nothing is read until the whole request has been flushed. Any change to the
                // argument writes must therefore stay above this line.
                remoteConnection.Flush();
                // Overwrites the shared token field with the value from the reply header before
                // any result data is read.
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0222);
                // The int result comes first in the reply, ahead of any ref argument data, so it
                // must be read before the arguments.
                remoteConnection.DeserializeAny<int>(out int ret);
                // For a Primary struct, the reply repeats the Primary tag before the struct bytes.
                // This call consumes that tag so the following Deserialize starts at the struct
                // itself.
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                // Writes the returned struct into the caller's variable, which completes the ref
                // round trip.
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Template for a Micro-tagged ref struct. The struct goes out as unmanaged data and comes
        /// back through DeserializeAny, with no tag check on the reply.
        /// </summary>
        int ICDelegate.ExportGetPlane(ref GarlaDor.ModelInternal.dotPlane_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0223, _signature0223);
                FormatSpecifier formatSpecifier22 = FormatSpecifier.Micro;
                remoteConnection.SerializeControlData(ref formatSpecifier22);
                // SerializeUnmanaged takes the struct by ref and writes it as unmanaged data. That
                // is why the Micro tag, not Primary, is sent before it.
                remoteConnection.SerializeUnmanaged(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0223);
                remoteConnection.DeserializeAny<int>(out int ret);
                // Micro arguments are read back with the generic DeserializeAny, unlike Primary
                // ones, so no DeserializeSpecialExpected call comes before this read.
                remoteConnection.DeserializeAny<dotPlane_t>(out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Uses the same wire shape as ExportGetPlane (Micro tag, unmanaged send, DeserializeAny
        /// readback). The two differ only in the token and signature fields they send.
        /// </summary>
        int ICDelegate.ExportSetPlane(ref GarlaDor.ModelInternal.dotPlane_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0224, _signature0224);
                FormatSpecifier formatSpecifier29 = FormatSpecifier.Micro;
                remoteConnection.SerializeControlData(ref formatSpecifier29);
                remoteConnection.SerializeUnmanaged(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0224);
                remoteConnection.DeserializeAny<int>(out int ret);
                // Even a setter reads the plane back, so the caller's arg0 holds the value the
                // server returned, not necessarily the one passed in.
                remoteConnection.DeserializeAny<dotPlane_t>(out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Primary round trip of a transformation plane struct, using the same sequence as
        /// ExportDeleteUserDefinedAssemblyCoordSys.
        /// </summary>
        int ICDelegate.ExportGetTransformationPlane(ref GarlaDor.ModelInternal.dotTransformationPlane_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0225, _signature0225);
                FormatSpecifier formatSpecifier35 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier35);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0225);
                remoteConnection.DeserializeAny<int>(out int ret);
                // The Primary tag has to be consumed before the struct is read. Dropping this call
                // would start SimpleStructSerializer.Deserialize at the tag instead of the struct.
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// This setter uses the same Primary round trip as the getter above, so the caller's arg0
        /// is replaced by the server's copy after the call.
        /// </summary>
        int ICDelegate.ExportSetTransformationPlane(ref GarlaDor.ModelInternal.dotTransformationPlane_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0226, _signature0226);
                FormatSpecifier formatSpecifier42 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier42);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0226);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Template for an Object-tagged ref list. The ContourPoint list is sent with
        /// SerializeObject, and arg0 is then reassigned to the list read back from the reply.
        /// </summary>
        int ICDelegate.ExportGetPointInputChangedEvent(ref System.Collections.Generic.List<GarlaDor.Model.ContourPoint> arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0227, _signature0227);
                FormatSpecifier formatSpecifier49 = FormatSpecifier.Object;
                remoteConnection.SerializeControlData(ref formatSpecifier49);
                // SerializeObject takes the list by ref. The Object tag written above tells the
                // receiver to expect this encoding rather than a struct.
                remoteConnection.SerializeObject(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0227);
                remoteConnection.DeserializeAny<int>(out int ret);
                // The list comes back through DeserializeAny with an extra null argument and is
                // assigned to arg0. The caller's variable ends up referring to the deserialized
                // list, not to the one it passed in.
                remoteConnection.DeserializeAny<System.Collections.Generic.List<GarlaDor.Model.ContourPoint>>(out arg0, null);
                return ret;
            }
        }

        /// <summary>
        /// Sends two arguments, each preceded by its own tag: Micro for the geometry struct, then
        /// Object for the point list. Example reply: header, int, geometry struct, then point list,
        /// read in exactly that order.
        /// </summary>
        int ICDelegate.ExportStartPolyLineInputGeometry(ref GarlaDor.ModelInternal.dotInputGeometry_t arg0, ref System.Collections.Generic.List<GarlaDor.Model.ContourPoint> arg1)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0228, _signature0228);
                FormatSpecifier formatSpecifier60 = FormatSpecifier.Micro;
                remoteConnection.SerializeControlData(ref formatSpecifier60);
                remoteConnection.SerializeUnmanaged(ref arg0);
                // A second tag is written because each argument carries its own encoding marker.
                // The list must not be written under the Micro tag sent for arg0.
                FormatSpecifier formatSpecifier61 = FormatSpecifier.Object;
                remoteConnection.SerializeControlData(ref formatSpecifier61);
                remoteConnection.SerializeObject(ref arg1);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0228);
                remoteConnection.DeserializeAny<int>(out int ret);
                // The Micro struct is read back first, matching its send order. DeserializeAny
                // needs no tag check for it.
                remoteConnection.DeserializeAny<dotInputGeometry_t>(out arg0);
                // The list is read last, just as it was written last. Both ref arguments are
                // replaced with the server's values.
                remoteConnection.DeserializeAny<System.Collections.Generic.List<GarlaDor.Model.ContourPoint>>(out arg1, null);
                return ret;
            }
        }

        /// <summary>
        /// Primary round trip of one property struct. The struct returned by the server is written
        /// back into arg0.
        /// </summary>
        int ICDelegate.ExportSetProperty(ref GarlaDor.ModelInternal.dotSetProperty_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0229, _signature0229);
                FormatSpecifier formatSpecifier85 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier85);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0229);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// arg0 is not passed by ref. The list is sent, but nothing is read back for it, and the
        /// reply carries only the int result.
        /// </summary>
        int ICDelegate.ExportSetProperties(System.Collections.Generic.List<GarlaDor.ModelInternal.dotSetProperty_t> arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0230, _signature0230);
                FormatSpecifier formatSpecifier97 = FormatSpecifier.Object;
                remoteConnection.SerializeControlData(ref formatSpecifier97);
                remoteConnection.SerializeObject(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0230);
                // Because the reply holds only the result, the method returns right after reading
                // it. The caller's list reference is left as passed.
                remoteConnection.DeserializeAny<int>(out int ret);
                return ret;
            }
        }

        /// <summary>
        /// Object-tagged round trip of a list of property structs. arg0 is replaced by the list
        /// deserialized from the reply.
        /// </summary>
        int ICDelegate.ExportGetAllReportProperties(ref System.Collections.Generic.List<GarlaDor.ModelInternal.dotGetProperties_t> arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0231, _signature0231);
                FormatSpecifier formatSpecifier104 = FormatSpecifier.Object;
                remoteConnection.SerializeControlData(ref formatSpecifier104);
                remoteConnection.SerializeObject(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0231);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeAny<System.Collections.Generic.List<dotGetProperties_t>>(out arg0, null);
                return ret;
            }
        }

        /// <summary>
        /// Three arguments go out in order: the Primary struct, then two Object lists, each with
        /// its own tag. The reply returns them in the same order after the int.
        /// </summary>
        int ICDelegate.ExportGetAllProperties(ref GarlaDor.ModelInternal.dotGetProperties_t arg0, ref System.Collections.Generic.List<object> arg1, ref System.Collections.Generic.List<object> arg2)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0232, _signature0232);
                FormatSpecifier formatSpecifier116 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier116);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                // The tag is switched to Object for the two lists. Each list gets its own tag
                // write even though both use the same encoding.
                FormatSpecifier formatSpecifier117 = FormatSpecifier.Object;
                remoteConnection.SerializeControlData(ref formatSpecifier117);
                remoteConnection.SerializeObject(ref arg1);
                FormatSpecifier formatSpecifier118 = FormatSpecifier.Object;
                remoteConnection.SerializeControlData(ref formatSpecifier118);
                remoteConnection.SerializeObject(ref arg2);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0232);
                remoteConnection.DeserializeAny<int>(out int ret);
                // Only the Primary struct is preceded by a tag check on readback. The two lists
                // that follow are read with DeserializeAny.
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                // The lists must be read after the struct and in arg1, arg2 order. Reading them in
                // another order would take each value from the wrong place in the reply.
                remoteConnection.DeserializeAny<System.Collections.Generic.List<object>>(out arg1, null);
                remoteConnection.DeserializeAny<System.Collections.Generic.List<object>>(out arg2, null);
                return ret;
            }
        }

        /// <summary>
        /// Primary round trip of a single property query struct, with arg0 replaced by the server's
        /// copy.
        /// </summary>
        int ICDelegate.ExportGetProperties(ref GarlaDor.ModelInternal.dotGetProperties_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0233, _signature0233);
                FormatSpecifier formatSpecifier134 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier134);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0233);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Primary round trip of a model info struct. The same call both sends the caller's struct
        /// and receives the updated one into arg0.
        /// </summary>
        int ICDelegate.ExportGetSetModelInfo(ref GarlaDor.ModelInternal.dotModelInfo_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0234, _signature0234);
                FormatSpecifier formatSpecifier141 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier141);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0234);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Primary round trip of a project info struct, using the same sequence as the other
        /// single-struct methods.
        /// </summary>
        int ICDelegate.ExportGetProjectInfo(ref GarlaDor.ModelInternal.dotProjectInfo_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0235, _signature0235);
                FormatSpecifier formatSpecifier148 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier148);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0235);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Primary round trip of a project info struct. Even for a modify call, arg0 is overwritten
        /// with what the server returns.
        /// </summary>
        int ICDelegate.ExportModifyProjectInfo(ref GarlaDor.ModelInternal.dotProjectInfo_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0236, _signature0236);
                FormatSpecifier formatSpecifier155 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier155);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0236);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Primary round trip of a fabricator project struct, with the result int read before the
        /// struct.
        /// </summary>
        int ICDelegate.ExportGetFabricatorProject(ref GarlaDor.ModelInternal.dotFabricatorProject_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0237, _signature0237);
                FormatSpecifier formatSpecifier162 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier162);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0237);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Primary round trip of a fabricator project struct. Like the other Primary methods, it
        /// consumes the Primary tag before reading the struct back.
        /// </summary>
        int ICDelegate.ExportModifyFabricatorProject(ref GarlaDor.ModelInternal.dotFabricatorProject_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0238, _signature0238);
                FormatSpecifier formatSpecifier169 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier169);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0238);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Takes no arguments, so no tag or payload sits between the header and Flush. The reply
        /// carries only the response header and the int result.
        /// </summary>
        int ICDelegate.ExportInitializeComponentStacks()
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0239, _signature0239);
                remoteConnection.Flush();
                // The token field is still updated here, even though no argument data follows it.
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0239);
                remoteConnection.DeserializeAny<int>(out int ret);
                return ret;
            }
        }

        /// <summary>
        /// Primary round trip of a component attribute struct, with the returned struct written
        /// back into arg0.
        /// </summary>
        int ICDelegate.ExportAddComponentAttributeToStack(ref GarlaDor.ModelInternal.dotComponentAttribute_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0240, _signature0240);
                FormatSpecifier formatSpecifier190 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier190);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0240);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Primary round trip of a component input struct, using the same sequence as the attribute
        /// method above.
        /// </summary>
        int ICDelegate.ExportAddComponentInputToStack(ref GarlaDor.ModelInternal.dotComponentInputObject_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0241, _signature0241);
                FormatSpecifier formatSpecifier201 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier201);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0241);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Primary round trip of a component input struct. arg0 goes out as sent and comes back as
        /// the server's version.
        /// </summary>
        int ICDelegate.ExportGetComponentInput(ref GarlaDor.ModelInternal.dotComponentInputObject_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0242, _signature0242);
                FormatSpecifier formatSpecifier209 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier209);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0242);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Primary round trip of a base component struct, with the reply's struct written into
        /// arg0.
        /// </summary>
        int ICDelegate.ExportLoadComponentAttributes(ref GarlaDor.ModelInternal.dotBaseComponent_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0243, _signature0243);
                FormatSpecifier formatSpecifier218 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier218);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0243);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Sends two Primary structs, each behind its own tag. Example: the request is header,
        /// Primary, arg0, Primary, arg1, and the reply is header, int, Primary, arg0, Primary,
        /// arg1.
        /// </summary>
        int ICDelegate.ExportGetComponentAttribute(ref GarlaDor.Internal.dotIdentifier_t arg0, ref GarlaDor.ModelInternal.dotComponentAttribute_t arg1)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0244, _signature0244);
                FormatSpecifier formatSpecifier229 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier229);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                FormatSpecifier formatSpecifier230 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier230);
                SimpleStructSerializer.Serialize(remoteConnection, arg1);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0244);
                remoteConnection.DeserializeAny<int>(out int ret);
                // Each Primary struct in the reply has its own tag, so the tag check runs once
                // before arg0 and again before arg1.
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                // The second tag check is needed before arg1. Without it, arg1 would be read
                // starting at the tag rather than the struct.
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg1);
                return ret;
            }
        }

        /// <summary>
        /// Micro round trip of a numbering query struct: unmanaged send, then DeserializeAny
        /// readback into arg0.
        /// </summary>
        int ICDelegate.ExportGetNumberingUpToDate(ref GarlaDor.ModelInternal.dotNumberingQuery_t arg0)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0245, _signature0245);
                FormatSpecifier formatSpecifier238 = FormatSpecifier.Micro;
                remoteConnection.SerializeControlData(ref formatSpecifier238);
                remoteConnection.SerializeUnmanaged(ref arg0);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0245);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeAny<dotNumberingQuery_t>(out arg0);
                return ret;
            }
        }

        /// <summary>
        /// Takes no arguments. The request is just the header, and the reply is the header plus the
        /// int result.
        /// </summary>
        int ICDelegate.ExportGetIsNumberingAllowed()
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0246, _signature0246);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0246);
                remoteConnection.DeserializeAny<int>(out int ret);
                return ret;
            }
        }

        /// <summary>
        /// Mixes encodings: arg0 is a Primary struct and arg1 a Micro struct, each behind its own
        /// tag. On readback only arg0 is preceded by a tag check.
        /// </summary>
        int ICDelegate.ExportGetSimilarNumberedObjects(ref GarlaDor.Internal.dotIdentifier_t arg0, ref GarlaDor.ModelInternal.dotClientId_t arg1)
        {
            using (IRemoteConnection remoteConnection = NewCommand(CommandType.InvokeMember))
            {
                InvokeMemberRequest.SerializeHeader(remoteConnection, ObjectId, _memberToken0247, _signature0247);
                FormatSpecifier formatSpecifier257 = FormatSpecifier.Primary;
                remoteConnection.SerializeControlData(ref formatSpecifier257);
                SimpleStructSerializer.Serialize(remoteConnection, arg0);
                FormatSpecifier formatSpecifier258 = FormatSpecifier.Micro;
                remoteConnection.SerializeControlData(ref formatSpecifier258);
                remoteConnection.SerializeUnmanaged(ref arg1);
                remoteConnection.Flush();
                InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0247);
                remoteConnection.DeserializeAny<int>(out int ret);
                remoteConnection.DeserializeSpecialExpected(FormatSpecifier.Primary);
                SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
                // The Micro struct is read last with DeserializeAny, matching its position after
                // arg0 in the request.
                remoteConnection.DeserializeAny<dotClientId_t>(out arg1);
                return ret;
            }
        }
    }
}
