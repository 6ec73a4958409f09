/*
 * Forwards ICDelegate calls that modify model objects, pour units and shape metadata to a remote
 * object named by ObjectId, one round trip per call. Each method opens an Invoke connection and
 * writes a header with the object id, a member token field and a signature. It then writes its
 * arguments behind format markers and flushes. Last, it reads the reply header, the return value
 * and the new values of its ref arguments, in the order they were sent. Every reply header
 * overwrites the token field that the next call of that member sends. Request and reply are
 * positional, so reads must mirror writes argument by argument.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
  using System;
  using Brimeto.Remoting;
  using Brimeto.Remoting.Channels;
  using Brimeto.Remoting.Channels.Messages;
  using Brimeto.Remoting.Proxies;

  #region Proxy for with remote object.
  /// <summary>
  /// Class to handle GarlaDor.ModelInternal.ICDelegate interface invocation through remoting.
  /// </summary>
  internal partial class ICDelegateRemotingProxy : RemotingProxy, global::GarlaDor.ModelInternal.ICDelegate
  {
    /// <summary>
    /// Sends one rebar strand struct and returns the remote int result. arg0 is both input and
    /// output: after the call the caller's struct holds whatever the remote side wrote back, not
    /// the value passed in.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyRebarStrand(ref dotRebarStrand_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      // The header carries ObjectId so the remote end can find the target, plus _memberToken0134
      // and _signature0134 to name the member being invoked.
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0134, _signature0134);
      // The StructStart marker announces that a struct body follows; the reply is checked for the
      // same marker before the struct is read back.
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      // Flush pushes the buffered request out; the reads below depend on the whole request having
      // been sent first.
      connection.Flush();
      // The reply header writes a token back into _memberToken0134, so the next call of this
      // member sends the value the last reply returned rather than a fixed one.
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0134);
      // The return value comes first in the reply, ahead of the ref arguments, so it has to be
      // read before arg0.
      connection.DeserializeAny(out int result);
      // Checks that the next marker is StructStart before decoding; it pairs with the marker
      // written before arg0 in the request.
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      // Replaces the caller's arg0 with the struct returned by the remote side.
      SimpleStructSerializer.Deserialize(connection, out arg0);
      // The using declaration disposes the connection when the method returns, after the result
      // and arg0 have both been read.
      return result;
    }

    /// <summary>
    /// Same single-struct round trip as the strand call, but for a rebar splice, keyed by
    /// _memberToken0135 and _signature0135; the returned splice is assigned to arg0.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyRebarSplice(ref dotRebarSplice_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0135, _signature0135);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0135);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Single-struct round trip for a control plane, using the dotControlObject_t layout that the
    /// polycurve and spline calls also send as their first argument.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyControlPlane(ref dotControlObject_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0136, _signature0136);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0136);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Sends a control object and a list of polycurve points; the struct and the list both come
    /// back and replace the caller's values.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyControlPolycurve(ref dotControlObject_t arg0, ref System.Collections.Generic.List<dotPolycurvePoint_t> arg1)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0137, _signature0137);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      // Lists are not passed through SimpleStructSerializer: a Reference marker precedes them and
      // SerializeObject writes the list.
      connection.SerializeControlData(FormatSpecifier.Reference);
      connection.SerializeObject(ref arg1);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0137);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      // Unlike the struct, the returned list is read with DeserializeAny and no separate
      // DeserializeSpecialExpected call, and the result is assigned to the caller's arg1 variable.
      connection.DeserializeAny(out arg1);
      return result;
    }

    /// <summary>
    /// Sends a control object and two contour point lists. The reply is read as result, struct,
    /// arg1, arg2, matching the request order, so swapping the two list reads would hand each list
    /// to the other argument.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyControlSpline(ref dotControlObject_t arg0, ref System.Collections.Generic.List<dotContourPoint_t> arg1, ref System.Collections.Generic.List<dotContourPoint_t> arg2)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0138, _signature0138);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.SerializeControlData(FormatSpecifier.Reference);
      connection.SerializeObject(ref arg1);
      // Each list gets its own Reference marker, so the request runs StructStart, struct,
      // Reference, arg1, Reference, arg2.
      connection.SerializeControlData(FormatSpecifier.Reference);
      connection.SerializeObject(ref arg2);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0138);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      connection.DeserializeAny(out arg1);
      connection.DeserializeAny(out arg2);
      return result;
    }

    /// <summary>
    /// Single-struct round trip for a grid plane under _memberToken0139; the updated plane replaces
    /// arg0.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyGridPlane(ref dotGridPlane_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0139, _signature0139);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0139);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Single-struct round trip for a grid; same marker, flush and read-back order as the other
    /// single-struct calls.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyGrid(ref dotGrid_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0140, _signature0140);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0140);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Single-struct round trip for a reference model; the int result is read before the model is
    /// read back into arg0.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyReferenceModel(ref dotReferenceModel_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0141, _signature0141);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0141);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Single-struct round trip for a task, keyed by _memberToken0142 and _signature0142.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyTask(ref dotTask_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0142, _signature0142);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0142);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Single-struct round trip for a task dependency; the reply replaces arg0 after the int
    /// result.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyTaskDependency(ref dotTaskDependency_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0143, _signature0143);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0143);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Single-struct round trip for a task work type, keyed by _memberToken0144.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyTaskWorktype(ref dotTaskWorktype_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0144, _signature0144);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0144);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Sends two structs, common and class load attributes, each behind its own StructStart marker.
    /// Both come back in the same order, replacing arg0 then arg1.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyLoad(ref dotLoadCommonAttributes_t arg0, ref dotLoadClassAttributes_t arg1)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0145, _signature0145);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg1);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0145);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      // The reply carries one StructStart per struct, so the marker is checked again before the
      // second struct rather than once for the whole argument list.
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg1);
      return result;
    }

    /// <summary>
    /// Single-struct round trip for a load group; arg0 is replaced by the returned group.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyLoadGroup(ref dotLoadGroup_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0146, _signature0146);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0146);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Single-struct round trip for an assembly, keyed by _memberToken0147.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyAssembly(ref dotAssembly_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0147, _signature0147);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0147);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Single-struct round trip for a base component; the returned struct replaces arg0.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyComponent(ref dotBaseComponent_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0148, _signature0148);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0148);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Single-struct round trip for a pour object, keyed by _memberToken0149.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyPourObject(ref dotPourObject_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0149, _signature0149);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0149);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Single-struct round trip for a pour unit; the layout matches the first argument of the
    /// add-to-pour-unit call below.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportModifyPourUnit(ref dotPourUnit_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0150, _signature0150);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0150);
      connection.DeserializeAny(out int result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      return result;
    }

    /// <summary>
    /// Returns bool rather than int. Sends a pour unit struct and then a client id, and reads both
    /// back after the result.
    /// </summary>
    bool global::GarlaDor.ModelInternal.ICDelegate.ExportAddToPourUnit(ref dotPourUnit_t arg0, ref dotClientId_t arg1)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0151, _signature0151);
      connection.SerializeControlData(FormatSpecifier.StructStart);
      SimpleStructSerializer.Serialize(connection, in arg0);
      // dotClientId_t is sent behind an UnmanagedStruct marker and goes through SerializeUnmanaged
      // instead of SimpleStructSerializer.
      connection.SerializeControlData(FormatSpecifier.UnmanagedStruct);
      connection.SerializeUnmanaged(ref arg1);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0151);
      connection.DeserializeAny(out bool result);
      connection.DeserializeSpecialExpected(FormatSpecifier.StructStart);
      SimpleStructSerializer.Deserialize(connection, out arg0);
      // The client id is read back with DeserializeAny and no separate marker check, unlike the
      // struct read before it.
      connection.DeserializeAny(out arg1);
      return result;
    }

    /// <summary>
    /// Sends only a client id and returns bool; the id comes back after the result and replaces
    /// arg0.
    /// </summary>
    bool global::GarlaDor.ModelInternal.ICDelegate.ExportRemoveFromPourUnit(ref dotClientId_t arg0)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0152, _signature0152);
      connection.SerializeControlData(FormatSpecifier.UnmanagedStruct);
      connection.SerializeUnmanaged(ref arg0);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0152);
      connection.DeserializeAny(out bool result);
      connection.DeserializeAny(out arg0);
      return result;
    }

    /// <summary>
    /// Takes no arguments, so the request is only the header and the reply holds only the bool
    /// result.
    /// </summary>
    bool global::GarlaDor.ModelInternal.ICDelegate.ExportCalculatePourUnits()
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0153, _signature0153);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0153);
      connection.DeserializeAny(out bool result);
      return result;
    }

    /// <summary>
    /// arg0 is a string passed by value: it is written behind a String marker but not read back.
    /// Only the client id in arg1 returns alongside the bool.
    /// </summary>
    bool global::GarlaDor.ModelInternal.ICDelegate.ExportAppendMetadata(string arg0, ref dotClientId_t arg1)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0154, _signature0154);
      connection.SerializeControlData(FormatSpecifier.String);
      connection.SerializeString(arg0);
      connection.SerializeControlData(FormatSpecifier.UnmanagedStruct);
      connection.SerializeUnmanaged(ref arg1);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0154);
      connection.DeserializeAny(out bool result);
      connection.DeserializeAny(out arg1);
      return result;
    }

    /// <summary>
    /// Sends two strings then a client id. The int result is read first, then arg2; the strings are
    /// not returned.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportAddShapeMetadata(string arg0, string arg1, ref dotClientId_t arg2)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0155, _signature0155);
      connection.SerializeControlData(FormatSpecifier.String);
      connection.SerializeString(arg0);
      connection.SerializeControlData(FormatSpecifier.String);
      connection.SerializeString(arg1);
      connection.SerializeControlData(FormatSpecifier.UnmanagedStruct);
      connection.SerializeUnmanaged(ref arg2);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0155);
      connection.DeserializeAny(out int result);
      connection.DeserializeAny(out arg2);
      return result;
    }

    /// <summary>
    /// Same layout as the add-shape call, two strings and a client id with only arg2 updated from
    /// the reply, but keyed by _memberToken0156 and _signature0156.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportUpdateShapeMetadata(string arg0, string arg1, ref dotClientId_t arg2)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0156, _signature0156);
      connection.SerializeControlData(FormatSpecifier.String);
      connection.SerializeString(arg0);
      connection.SerializeControlData(FormatSpecifier.String);
      connection.SerializeString(arg1);
      connection.SerializeControlData(FormatSpecifier.UnmanagedStruct);
      connection.SerializeUnmanaged(ref arg2);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0156);
      connection.DeserializeAny(out int result);
      connection.DeserializeAny(out arg2);
      return result;
    }

    /// <summary>
    /// The strings are sent and not read back; the only outputs are the int result and the client
    /// id in arg2.
    /// </summary>
    int global::GarlaDor.ModelInternal.ICDelegate.ExportGetShapeMetadataVal(string arg0, string arg1, ref dotClientId_t arg2)
    {
      using IRemoteConnection connection = NewCommand(CommandType.Invoke);
      InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0157, _signature0157);
      connection.SerializeControlData(FormatSpecifier.String);
      connection.SerializeString(arg0);
      connection.SerializeControlData(FormatSpecifier.String);
      connection.SerializeString(arg1);
      connection.SerializeControlData(FormatSpecifier.UnmanagedStruct);
      connection.SerializeUnmanaged(ref arg2);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0157);
      connection.DeserializeAny(out int result);
      // arg2 is the last value in the reply, so it is read after the int result.
      connection.DeserializeAny(out arg2);
      return result;
    }
  }
  #endregion
}
