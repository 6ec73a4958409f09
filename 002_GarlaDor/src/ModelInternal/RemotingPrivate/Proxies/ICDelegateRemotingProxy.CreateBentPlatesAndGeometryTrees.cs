/*
 * Each method forwards one ICDelegate call to a remote object as a synchronous command and returns
 * the int the remote side replies with. The request starts with a header carrying this proxy's
 * ObjectId, a per-member token field and a static signature. Each argument follows, preceded by a
 * format marker: blittable structs go through SimpleStructSerializer, and ints, doubles and other
 * structs go through SerializeUnmanaged. After Flush, the reply is read on the same connection: a
 * header that overwrites the member's token field, the int result, then every ref argument in
 * parameter order. Each read must mirror the remote side's write order exactly.
 */
using System.Runtime.CompilerServices;
using GarlaDor.Internal;
using Tekla.Technology.Serialization;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
  internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
  {
    /// <summary>
    /// Sends the load group struct and, after the result, reads it back into arg0, so the caller's
    /// variable holds whatever struct the remote side returned.
    /// </summary>
    int ICDelegate.ExportCreateLoadGroup(ref dotLoadGroup_t arg0)
    {
      int num;
      // The reply is read right after Flush on this connection, so the method returns only once
      // the whole response has been deserialized. The using block disposes the connection even if
      // one of the reads throws.
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        // Object id, _memberToken0035 and _signature0035 together pick the remote member. Each
        // method uses its own numbered token field and signature, and uses that token field again
        // in the response header below. Copying a method means renumbering all three places.
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0035, ICDelegateRemotingProxy._signature0035);
        // Blittable structs get the BlittableStruct marker and SimpleStructSerializer here. On the
        // way back they need the matching DeserializeSpecialExpected check before Deserialize.
        remoteConnection.SerializeControlData(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
        // Sends the buffered request. All reads below depend on the request having been written in
        // full first.
        remoteConnection.Flush();
        // The response header writes a token back into the same field, so the value the remote
        // side returns is what the next call to this member sends.
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0035);
        // The int result always comes first in the reply, ahead of any written-back ref argument.
        remoteConnection.DeserializeAny<int>(out num);
        // Confirms that the next item carries the BlittableStruct marker before the struct is read
        // back into arg0.
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
      }
      return num;
    }

    /// <summary>
    /// Same wire layout as ExportCreateLoadGroup, but with a dotBaseComponent_t and member number
    /// 0036. The struct is sent as blittable and read back into arg0 after the result.
    /// </summary>
    int ICDelegate.ExportCreateComponent(ref dotBaseComponent_t arg0)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0036, ICDelegateRemotingProxy._signature0036);
        remoteConnection.SerializeControlData(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg0);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0036);
        remoteConnection.DeserializeAny<int>(out num);
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
      }
      return num;
    }

    /// <summary>
    /// Three by-value ints, each preceded by its own Unmanaged marker. No argument is ref, so the
    /// reply holds only the header and the int result.
    /// </summary>
    int ICDelegate.ExportCreateBentPlateByParts(int arg0, int arg1, int arg2)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0037, ICDelegateRemotingProxy._signature0037);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        // The ref here points at the local parameter copy, so the caller's variable is not
        // affected and nothing is read back into it.
        remoteConnection.SerializeUnmanaged<int>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg1);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg2);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0037);
        remoteConnection.DeserializeAny<int>(out num);
      }
      return num;
    }

    /// <summary>
    /// Same layout as ExportCreateBentPlateByParts except that the third value is a double. The
    /// marker is the same Unmanaged in both cases, so only the generic type tells the width. The
    /// remote side must expect a double at this position.
    /// </summary>
    int ICDelegate.ExportCreateBentPlateByPartsAndRadius(int arg0, int arg1, double arg2)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0038, ICDelegateRemotingProxy._signature0038);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg1);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        // Serialized as double, so passing the radius as an int here would change the bytes on the
        // wire, not just the type.
        remoteConnection.SerializeUnmanaged<double>(ref arg2);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0038);
        remoteConnection.DeserializeAny<int>(out num);
      }
      return num;
    }

    /// <summary>
    /// Sends int, int, double, double in that order, all by value. Only the header and the int
    /// result come back.
    /// </summary>
    int ICDelegate.ExportCreateConicalBentPlateByPartsAndRadiusAperture(int arg0, int arg1, double arg2, double arg3)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0039, ICDelegateRemotingProxy._signature0039);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg1);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<double>(ref arg2);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<double>(ref arg3);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0039);
        remoteConnection.DeserializeAny<int>(out num);
      }
      return num;
    }

    /// <summary>
    /// Wire layout is identical to ExportCreateConicalBentPlateByPartsAndRadiusAperture. Only
    /// _memberToken0040 and _signature0040 tell the remote side which member to call.
    /// </summary>
    int ICDelegate.ExportCreateConicalBentPlateByPartsAndTwoRadiuses(int arg0, int arg1, double arg2, double arg3)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0040, ICDelegateRemotingProxy._signature0040);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg1);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<double>(ref arg2);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<double>(ref arg3);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0040);
        remoteConnection.DeserializeAny<int>(out num);
      }
      return num;
    }

    /// <summary>
    /// Mixes the two encodings: two ints as unmanaged, two polygons as blittable structs, then a
    /// trailing int. Only the polygons are ref, and they are read back after the result in the
    /// order arg2, then arg3.
    /// </summary>
    int ICDelegate.ExportCreateBentPlateByFaces(int arg0, int arg1, ref dotPolygon_t arg2, ref dotPolygon_t arg3, int arg4)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0041, ICDelegateRemotingProxy._signature0041);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg1);
        // Each polygon gets its own BlittableStruct marker, even though the two are adjacent.
        remoteConnection.SerializeControlData(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg2);
        remoteConnection.SerializeControlData(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg3);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg4);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0041);
        remoteConnection.DeserializeAny<int>(out num);
        // Each read-back polygon is checked against the same marker that preceded it in the
        // request. The checks sit between the reads, so arg2's check must come before arg2's
        // Deserialize and not after arg3.
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg2);
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg3);
      }
      return num;
    }

    /// <summary>
    /// Same as ExportCreateBentPlateByFaces, except that the last argument is a double sent as
    /// unmanaged, under member number 0042. Both polygons are read back after the result.
    /// </summary>
    int ICDelegate.ExportCreateBentPlateByFacesAndRadius(int arg0, int arg1, ref dotPolygon_t arg2, ref dotPolygon_t arg3, double arg4)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0042, ICDelegateRemotingProxy._signature0042);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg1);
        remoteConnection.SerializeControlData(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg2);
        remoteConnection.SerializeControlData(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg3);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        // The trailing double is by value, so it is not part of the reply.
        remoteConnection.SerializeUnmanaged<double>(ref arg4);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0042);
        remoteConnection.DeserializeAny<int>(out num);
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg2);
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg3);
      }
      return num;
    }

    /// <summary>
    /// Two ints, two blittable polygons, then two doubles, under member number 0043. Only the
    /// polygons are read back, arg2 before arg3.
    /// </summary>
    int ICDelegate.ExportCreateConicalBentPlateByFacesAndRadiusAperture(int arg0, int arg1, ref dotPolygon_t arg2, ref dotPolygon_t arg3, double arg4, double arg5)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0043, ICDelegateRemotingProxy._signature0043);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg1);
        remoteConnection.SerializeControlData(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg2);
        remoteConnection.SerializeControlData(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, arg3);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<double>(ref arg4);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<double>(ref arg5);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0043);
        remoteConnection.DeserializeAny<int>(out num);
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg2);
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.BlittableStruct);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg3);
      }
      return num;
    }

    /// <summary>
    /// The client id struct goes through SerializeUnmanaged, not SimpleStructSerializer. It is read
    /// back with DeserializeAny, with no expected-marker check of the kind the polygons get.
    /// </summary>
    int ICDelegate.ExportConnectGeometryTrees(ref dotClientId_t arg0, int arg1)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0044, ICDelegateRemotingProxy._signature0044);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotClientId_t>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        // arg1 is by value and goes out after the client id, so the argument order on the wire
        // follows the parameter list.
        remoteConnection.SerializeUnmanaged<int>(ref arg1);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0044);
        remoteConnection.DeserializeAny<int>(out num);
        // After the result, the client id is read back into arg0, so the caller sees any id the
        // remote side filled in.
        remoteConnection.DeserializeAny<dotClientId_t>(out arg0);
      }
      return num;
    }

    /// <summary>
    /// The double comes before the client id here, unlike ExportConnectGeometryTrees, where the id
    /// leads. The remote side relies on this position, not on a name.
    /// </summary>
    int ICDelegate.ExportConnectGeometryTreesWithRadius(double arg0, ref dotClientId_t arg1)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0045, ICDelegateRemotingProxy._signature0045);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<double>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotClientId_t>(ref arg1);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0045);
        remoteConnection.DeserializeAny<int>(out num);
        // Only arg1 is ref, so it is the single value read after the result.
        remoteConnection.DeserializeAny<dotClientId_t>(out arg1);
      }
      return num;
    }

    /// <summary>
    /// Two leading doubles, then the client id, under member number 0046. The id is read back into
    /// arg2 after the result.
    /// </summary>
    int ICDelegate.ExportConnectGeometryTreesWithRadiusAperture(double arg0, double arg1, ref dotClientId_t arg2)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0046, ICDelegateRemotingProxy._signature0046);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<double>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<double>(ref arg1);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotClientId_t>(ref arg2);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0046);
        remoteConnection.DeserializeAny<int>(out num);
        remoteConnection.DeserializeAny<dotClientId_t>(out arg2);
      }
      return num;
    }

    /// <summary>
    /// Four points, a client id and a trailing by-value int, each with an Unmanaged marker. The
    /// five ref arguments are read back in the order they were sent. arg5 is not read back.
    /// </summary>
    int ICDelegate.ExportConnectGeometryTreesByPoints(ref dotPoint_t arg0, ref dotPoint_t arg1, ref dotPoint_t arg2, ref dotPoint_t arg3, ref dotClientId_t arg4, int arg5)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0047, ICDelegateRemotingProxy._signature0047);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotPoint_t>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotPoint_t>(ref arg1);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotPoint_t>(ref arg2);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotPoint_t>(ref arg3);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotClientId_t>(ref arg4);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<int>(ref arg5);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0047);
        remoteConnection.DeserializeAny<int>(out num);
        // The reads carry no parameter names, so reordering them would put each returned point
        // into the wrong argument.
        remoteConnection.DeserializeAny<dotPoint_t>(out arg0);
        remoteConnection.DeserializeAny<dotPoint_t>(out arg1);
        remoteConnection.DeserializeAny<dotPoint_t>(out arg2);
        remoteConnection.DeserializeAny<dotPoint_t>(out arg3);
        // The client id is read last, after all four points, matching its position in the request.
        remoteConnection.DeserializeAny<dotClientId_t>(out arg4);
      }
      return num;
    }

    /// <summary>
    /// The leading radius is by value and is not read back. Points arg1 to arg4 and client id arg5
    /// come back after the result, in parameter order.
    /// </summary>
    int ICDelegate.ExportConnectGeometryTreesByPointsWithRadius(double arg0, ref dotPoint_t arg1, ref dotPoint_t arg2, ref dotPoint_t arg3, ref dotPoint_t arg4, ref dotClientId_t arg5)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0048, ICDelegateRemotingProxy._signature0048);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<double>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotPoint_t>(ref arg1);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotPoint_t>(ref arg2);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotPoint_t>(ref arg3);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotPoint_t>(ref arg4);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotClientId_t>(ref arg5);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0048);
        remoteConnection.DeserializeAny<int>(out num);
        // The reads start at arg1 because arg0 is the by-value radius and is absent from the
        // reply.
        remoteConnection.DeserializeAny<dotPoint_t>(out arg1);
        remoteConnection.DeserializeAny<dotPoint_t>(out arg2);
        remoteConnection.DeserializeAny<dotPoint_t>(out arg3);
        remoteConnection.DeserializeAny<dotPoint_t>(out arg4);
        remoteConnection.DeserializeAny<dotClientId_t>(out arg5);
      }
      return num;
    }

    /// <summary>
    /// Two leading by-value doubles, then four points and a client id, under member number 0049.
    /// The reply holds the result, then arg2 to arg6 in that order.
    /// </summary>
    int ICDelegate.ExportConnectGeometryTreesByPointsWithRadiusAperture(double arg0, double arg1, ref dotPoint_t arg2, ref dotPoint_t arg3, ref dotPoint_t arg4, ref dotPoint_t arg5, ref dotClientId_t arg6)
    {
      int num;
      using (IRemoteConnection remoteConnection = base.NewCommand(CommandType.Synchronous))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, this._memberToken0049, ICDelegateRemotingProxy._signature0049);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<double>(ref arg0);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<double>(ref arg1);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotPoint_t>(ref arg2);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotPoint_t>(ref arg3);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotPoint_t>(ref arg4);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotPoint_t>(ref arg5);
        remoteConnection.SerializeControlData(FormatSpecifier.Unmanaged);
        remoteConnection.SerializeUnmanaged<dotClientId_t>(ref arg6);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out this._memberToken0049);
        remoteConnection.DeserializeAny<int>(out num);
        // The first read-back value lands in arg2, the first ref parameter, because the two
        // leading doubles are not returned.
        remoteConnection.DeserializeAny<dotPoint_t>(out arg2);
        remoteConnection.DeserializeAny<dotPoint_t>(out arg3);
        remoteConnection.DeserializeAny<dotPoint_t>(out arg4);
        remoteConnection.DeserializeAny<dotPoint_t>(out arg5);
        remoteConnection.DeserializeAny<dotClientId_t>(out arg6);
      }
      return num;
    }
  }
}
