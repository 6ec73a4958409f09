/*
 * Client-side proxy methods for ICDelegate that forward each call across a remoting connection and
 * return the remote reply. Every method follows one fixed sequence: open an InvokeMember command,
 * write a request header naming this proxy's ObjectId plus a per-member token and signature, write
 * each argument behind a FormatSpecifier tag, flush, then read the response header, the return
 * value and every ref argument in parameter order. Each member owns its own _memberTokenNNNN and
 * _signatureNNNN pair, and the response header writes a token back into that same field. Reads
 * mirror writes, so adding, dropping or reordering one step misaligns the rest of the stream.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using GarlaDor.Internal;using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
  internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
  {
    /// <summary>
    /// Sends an int, a double and a ref dotClientId_t; only the ref value and the int result come
    /// back, so the by-value int and double are never read back.
    /// </summary>
    int ICDelegate.ExportModifyGeometryTreeCylindricalNodeRadius(
      int arg0,
      double arg1,
      ref dotClientId_t arg2)
    {
      // The using block disposes the command's connection on every exit, including when a
      // serialize or deserialize call throws partway through the exchange.
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        // The header must go first: it names the target object and, through token 0050 and
        // signature 0050, the member to call, and every tagged argument follows it.
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0050, _signature0050);
        int result;
        // Each value is preceded by its own FormatSpecifier tag; the one local is reset before
        // every argument so each tag is written fresh. Plain numeric and unmanaged struct values
        // use UnmanagedArg.
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg1);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg2);
        // Flush pushes the buffered request out before any response is read; every method here
        // flushes exactly once, between the last write and the first read.
        remoteConnection.Flush();
        // The out argument overwrites _memberToken0050 with the token from the response header, so
        // the next call of this member sends whatever value this reply carried.
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0050);
        // The return value is read before any ref argument; the reads follow
        // result-then-ref-parameters order, which must match the order the response carries them.
        remoteConnection.DeserializeAny(out result);
        remoteConnection.DeserializeAny(out arg2);
        return result;
      }
    }

    /// <summary>
    /// Sends four values, so the request holds the header plus four tag-and-value pairs, eight
    /// writes in all. Of those four, only arg3 is by ref and read back after the result.
    /// </summary>
    int ICDelegate.ExportModifyConicalNodeRadiuses(
      int arg0,
      double arg1,
      double arg2,
      ref dotClientId_t arg3)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0051, _signature0051);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg1);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg2);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg3);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0051);
        remoteConnection.DeserializeAny(out result);
        // Only arg3 comes back; arg1 and arg2 are passed by value and are not part of the response
        // reads.
        remoteConnection.DeserializeAny(out arg3);
        return result;
      }
    }

    /// <summary>
    /// Same shape as the cylindrical radius call: int, double, ref dotClientId_t, with token and
    /// signature 0052.
    /// </summary>
    int ICDelegate.ExportModifyGeometryTreeConicalNodeByScale(
      int arg0,
      double arg1,
      ref dotClientId_t arg2)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0052, _signature0052);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg1);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg2);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0052);
        remoteConnection.DeserializeAny(out result);
        remoteConnection.DeserializeAny(out arg2);
        return result;
      }
    }

    /// <summary>
    /// Differs from the radius variant only in that arg1 is an int rather than a double, so it is
    /// still tagged UnmanagedArg.
    /// </summary>
    int ICDelegate.ExportModifyGeometryTreeCylindricalNodeCurveType(
      int arg0,
      int arg1,
      ref dotClientId_t arg2)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0053, _signature0053);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg1);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg2);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0053);
        remoteConnection.DeserializeAny(out result);
        remoteConnection.DeserializeAny(out arg2);
        return result;
      }
    }

    /// <summary>
    /// The contour travels as a struct, not as raw unmanaged data, so both its write and its
    /// read-back go through SimpleStructSerializer with a StructArg tag.
    /// </summary>
    int ICDelegate.ExportModifyGeometryTreePolygonNode(
      int arg0,
      ref dotContour_t arg1,
      ref dotClientId_t arg2)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0054, _signature0054);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        // StructArg replaces UnmanagedArg for the contour, and SimpleStructSerializer.Serialize
        // writes the value instead of SerializeUnmanaged.
        formatSpecifier = FormatSpecifier.StructArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, in arg1);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg2);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0054);
        remoteConnection.DeserializeAny(out result);
        // A struct read-back is guarded: DeserializeSpecialExpected requires a StructArg marker
        // before SimpleStructSerializer reads the contour, whereas unmanaged values such as arg2
        // are read with DeserializeAny and no marker step.
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.StructArg);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg1);
        // arg2 is read after arg1 because ref arguments come back in parameter order, not grouped
        // by kind.
        remoteConnection.DeserializeAny(out arg2);
        return result;
      }
    }

    /// <summary>
    /// One by-value int goes out and only the int result comes back; with no ref arguments nothing
    /// else is read after the result.
    /// </summary>
    int ICDelegate.ExplodeBentPlate(int arg0)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0055, _signature0055);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0055);
        remoteConnection.DeserializeAny(out result);
        return result;
      }
    }

    /// <summary>
    /// Two arguments, of which only the ref dotClientId_t arg1 is returned alongside the result.
    /// </summary>
    int ICDelegate.ExportSetNewBentPlateRoot(int arg0, ref dotClientId_t arg1)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0056, _signature0056);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg1);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0056);
        remoteConnection.DeserializeAny(out result);
        remoteConnection.DeserializeAny(out arg1);
        return result;
      }
    }

    /// <summary>
    /// Argument order differs from the node calls: the double comes first, then two ints, then the
    /// ref dotClientId_t, and the writes follow that declaration order exactly.
    /// </summary>
    int ICDelegate.ExportModifyBendAngle(
      double arg0,
      int arg1,
      int arg2,
      ref dotClientId_t arg3)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0057, _signature0057);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg1);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg2);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg3);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0057);
        remoteConnection.DeserializeAny(out result);
        // arg3 is the only ref parameter, so it is the single value read after the result.
        remoteConnection.DeserializeAny(out arg3);
        return result;
      }
    }

    /// <summary>
    /// Like ExplodeBentPlate, a single int in and an int result out, using token and signature
    /// 0058.
    /// </summary>
    int ICDelegate.ExportExtractBentPlateFromComponent(int arg0)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0058, _signature0058);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0058);
        remoteConnection.DeserializeAny(out result);
        return result;
      }
    }

    /// <summary>
    /// Five arguments with the contour fourth: three UnmanagedArg ints, one StructArg contour, then
    /// the UnmanagedArg client id. On return the contour is read before arg4, again following
    /// parameter order.
    /// </summary>
    int ICDelegate.ExportModifyBendSurfaceNode(
      int arg0,
      int arg1,
      int arg2,
      ref dotContour_t arg3,
      ref dotClientId_t arg4)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0059, _signature0059);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg1);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg2);
        formatSpecifier = FormatSpecifier.StructArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, in arg3);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg4);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0059);
        remoteConnection.DeserializeAny(out result);
        // The StructArg marker must be consumed here before the contour, otherwise the following
        // struct read would start on the marker instead of the contour data.
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.StructArg);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg3);
        remoteConnection.DeserializeAny(out arg4);
        return result;
      }
    }

    /// <summary>
    /// The result type is double, so the result local and the DeserializeAny overload chosen are
    /// the double forms; the request carries one int.
    /// </summary>
    double ICDelegate.ExportGetBentPlateMinimumRadius(int arg0)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0060, _signature0060);
        double result;
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0060);
        remoteConnection.DeserializeAny(out result);
        return result;
      }
    }

    /// <summary>
    /// Returns a Tuple of two doubles, read from the response before the ref client id arg1.
    /// </summary>
    Tuple<double, double> ICDelegate.ExportGetBentPlateMaximumRadiuses(
      int arg0,
      ref dotClientId_t arg1)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0061, _signature0061);
        Tuple<double, double> result;
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg1);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0061);
        // The tuple result uses a two-argument DeserializeAny overload with an explicit null
        // second argument, unlike the single-argument reads used for plain values.
        remoteConnection.DeserializeAny(out result, null);
        remoteConnection.DeserializeAny(out arg1);
        return result;
      }
    }

    /// <summary>
    /// Six arguments go out: two by-value doubles and four ref values of point and vector types,
    /// all tagged UnmanagedArg. The reply carries a bool result and then the four ref values, five
    /// reads after the header.
    /// </summary>
    bool ICDelegate.ExportGetSpiralBeamEndPoint(
      double arg0,
      double arg1,
      ref dotPoint_t arg2,
      ref dotPoint_t arg3,
      ref dotVector_t arg4,
      ref dotPoint_t arg5)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0062, _signature0062);
        bool result;
        FormatSpecifier formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg0);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg1);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg2);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg3);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg4);
        formatSpecifier = FormatSpecifier.UnmanagedArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeUnmanaged(ref arg5);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0062);
        // arg0 and arg1 are by value and are skipped; the reads run result, arg2, arg3, arg4,
        // arg5, in that order.
        remoteConnection.DeserializeAny(out result);
        remoteConnection.DeserializeAny(out arg2);
        remoteConnection.DeserializeAny(out arg3);
        remoteConnection.DeserializeAny(out arg4);
        remoteConnection.DeserializeAny(out arg5);
        return result;
      }
    }

    /// <summary>
    /// The only argument is a dotBaseComponent_t struct, sent and returned through
    /// SimpleStructSerializer, with the int result read between the response header and the struct.
    /// </summary>
    int ICDelegate.ExportDisplayComponentHelp(ref dotBaseComponent_t arg0)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0063, _signature0063);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.StructArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, in arg0);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0063);
        remoteConnection.DeserializeAny(out result);
        // The StructArg marker is required before the component is read back into arg0.
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.StructArg);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
        return result;
      }
    }

    /// <summary>
    /// Identical wire shape to ExportDisplayComponentHelp, differing only in token and signature
    /// 0064.
    /// </summary>
    int ICDelegate.ExportDisplayAutoDefaultSettings(ref dotBaseComponent_t arg0)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0064, _signature0064);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.StructArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, in arg0);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0064);
        remoteConnection.DeserializeAny(out result);
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.StructArg);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
        return result;
      }
    }

    /// <summary>
    /// A string argument uses its own StringArg tag and SerializeString; it is by value, so only
    /// the int result is read back.
    /// </summary>
    int ICDelegate.ExportStartCustomComponentCreation(string arg0)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0065, _signature0065);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.StringArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeString(arg0);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0065);
        remoteConnection.DeserializeAny(out result);
        return result;
      }
    }

    /// <summary>
    /// Same layout as ExportStartCustomComponentCreation, using token and signature 0066.
    /// </summary>
    int ICDelegate.ExportStartPluginCreation(string arg0)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0066, _signature0066);
        int result;
        FormatSpecifier formatSpecifier = FormatSpecifier.StringArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeString(arg0);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0066);
        remoteConnection.DeserializeAny(out result);
        return result;
      }
    }

    /// <summary>
    /// Sends a component struct and a ref string. Both come back after the bool result: first the
    /// struct behind a StructArg marker, then the string behind a StringArg marker.
    /// </summary>
    bool ICDelegate.ExportComponentGetAttributeFileExtension(ref dotBaseComponent_t arg0, ref string arg1)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0067, _signature0067);
        bool result;
        FormatSpecifier formatSpecifier = FormatSpecifier.StructArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, in arg0);
        formatSpecifier = FormatSpecifier.StringArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeString(arg1);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0067);
        remoteConnection.DeserializeAny(out result);
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.StructArg);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
        // The ref string is read only after the struct; swapping these two blocks would make each
        // DeserializeSpecialExpected meet the wrong marker.
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.StringArg);
        remoteConnection.DeserializeString(out arg1);
        return result;
      }
    }

    /// <summary>
    /// Here arg1 is a by-value string, so after the result only the ref component is read back and
    /// no StringArg read follows.
    /// </summary>
    bool ICDelegate.ExportComponentSaveAppliedAttributes(ref dotBaseComponent_t arg0, string arg1)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0068, _signature0068);
        bool result;
        FormatSpecifier formatSpecifier = FormatSpecifier.StructArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, in arg0);
        formatSpecifier = FormatSpecifier.StringArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeString(arg1);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0068);
        remoteConnection.DeserializeAny(out result);
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.StructArg);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
        return result;
      }
    }

    /// <summary>
    /// Same wire layout as ExportComponentSaveAppliedAttributes: component by ref, string by value,
    /// bool result, then the component read back, with token and signature 0069.
    /// </summary>
    bool ICDelegate.ExportComponentLoadAndSaveToAppliedAttributes(ref dotBaseComponent_t arg0, string arg1)
    {
      using (IRemoteConnection remoteConnection = this.NewCommand(CommandType.InvokeMember))
      {
        InvokeMemberRequest.SerializeHeader(remoteConnection, this.ObjectId, _memberToken0069, _signature0069);
        bool result;
        FormatSpecifier formatSpecifier = FormatSpecifier.StructArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(remoteConnection, in arg0);
        formatSpecifier = FormatSpecifier.StringArg;
        remoteConnection.SerializeControlData(ref formatSpecifier);
        remoteConnection.SerializeString(arg1);
        remoteConnection.Flush();
        InvokeMemberResponse.DeserializeHeader(remoteConnection, out _memberToken0069);
        remoteConnection.DeserializeAny(out result);
        // The StructArg marker is checked before the component is deserialized; no string read
        // follows because arg1 is not ref.
        remoteConnection.DeserializeSpecialExpected(FormatSpecifier.StructArg);
        ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(remoteConnection, out arg0);
        return result;
      }
    }
  }
}
