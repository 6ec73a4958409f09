/*
 * Each method here carries out one ICDelegate call on a remote object: it opens a connection with
 * NewCommand(CommandType.Invoke), writes a request, flushes it, and then reads the reply. The
 * request header holds ObjectId, a per-member token field and a static signature. Each argument
 * follows, preceded by a format marker that matches its encoding: ReachObject for structs written
 * by SimpleStructSerializer, NoReachObject for raw unmanaged values, ReachArray for strings, and
 * Object for lists. The reply holds a header that rewrites the token field, then the int result,
 * then every ref argument in the order it was sent, so callers get updated values back through
 * their refs. The finally block disposes the connection whether the exchange completes or throws,
 * and the write and read sequences must stay in step with the remote signature.
 */
using System;
using System.Collections.Generic;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

#nullable disable
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies;

internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
{
  /// <summary>
  /// Sends two solid structs and seven list arguments, then reads all nine back, so the remote side
  /// can fill or replace any of them. The lists are nested point lists, flat point lists and
  /// start/end index lists, and the reply returns them in the same order they were written.
  /// </summary>
  int ICDelegate.ExportGetCutSolidSerialized(
    ref dotSolid_t inSolidCopy,
    ref dotSolid_t operatorSolid,
    ref List<List<List<dotPoint_t>>> outPointLists,
    ref List<dotPoint_t> pointListsPoints,
    ref List<int> pointListsPointsInPointInfoStarts,
    ref List<int> pointListsPointsInPointInfoEnds,
    ref List<dotPoint_t> inArcs,
    ref List<int> inArcsInArcInfoStarts,
    ref List<int> inArcsInArcInfoEnds)
  {
    // The connection is created before the try, so a failure here leaves nothing to dispose; the
    // null-conditional Dispose in the finally also tolerates a null connection.
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      // The current value of _memberToken0203 goes out with the header and is overwritten when the
      // response header is read. The signature must match the sequence of arguments written below.
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0203, ICDelegateRemotingProxy._signature0203);
      // ReachObject tells the peer that a struct follows in the SimpleStructSerializer format; the
      // reply repeats the same marker before each returned struct.
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in inSolidCopy);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in operatorSolid);
      // The lists use the Object marker and the general object serializer, which takes each list
      // by ref instead of through the struct serializer.
      connection.SerializeControlData(FormatSpecifier.Object);
      connection.SerializeObject<List<List<List<dotPoint_t>>>>(ref outPointLists);
      connection.SerializeControlData(FormatSpecifier.Object);
      connection.SerializeObject<List<dotPoint_t>>(ref pointListsPoints);
      connection.SerializeControlData(FormatSpecifier.Object);
      connection.SerializeObject<List<int>>(ref pointListsPointsInPointInfoStarts);
      connection.SerializeControlData(FormatSpecifier.Object);
      connection.SerializeObject<List<int>>(ref pointListsPointsInPointInfoEnds);
      connection.SerializeControlData(FormatSpecifier.Object);
      connection.SerializeObject<List<dotPoint_t>>(ref inArcs);
      connection.SerializeControlData(FormatSpecifier.Object);
      connection.SerializeObject<List<int>>(ref inArcsInArcInfoStarts);
      connection.SerializeControlData(FormatSpecifier.Object);
      connection.SerializeObject<List<int>>(ref inArcsInArcInfoEnds);
      // Nothing is sent until Flush, so the response read on the next line depends on this call
      // coming after every argument write.
      connection.Flush();
      // The response header replaces _memberToken0203, and the next call to this member sends the
      // refreshed token.
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0203);
      int res;
      // The int result always comes before the returned arguments, so it must be read first even
      // though it is returned last.
      connection.DeserializeAny<int>(out res);
      // The expected-marker check fails if the stream is not at a ReachObject marker, so a
      // mismatch in argument order shows up here and not as quietly corrupted data.
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out inSolidCopy);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out operatorSolid);
      // Unlike the structs, the lists are read without an explicit marker check, and each replaces
      // the caller's list reference in the same order the lists were sent.
      connection.DeserializeAny<List<List<List<dotPoint_t>>>>(out outPointLists, (object) null);
      connection.DeserializeAny<List<dotPoint_t>>(out pointListsPoints, (object) null);
      connection.DeserializeAny<List<int>>(out pointListsPointsInPointInfoStarts, (object) null);
      connection.DeserializeAny<List<int>>(out pointListsPointsInPointInfoEnds, (object) null);
      connection.DeserializeAny<List<dotPoint_t>>(out inArcs, (object) null);
      connection.DeserializeAny<List<int>>(out inArcsInArcInfoStarts, (object) null);
      connection.DeserializeAny<List<int>>(out inArcsInArcInfoEnds, (object) null);
      // The method returns only after all nine returned values are consumed, so the reply is fully
      // drained before the finally disposes the connection.
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Sends one solid struct and returns the remote result, with the struct refreshed in place from
  /// the reply.
  /// </summary>
  int ICDelegate.ExportGetSolid(ref dotSolid_t inSolid)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      // Uses its own token field and signature (0204); sharing another member's token would send a
      // token the peer issued for a different call.
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0204, ICDelegateRemotingProxy._signature0204);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in inSolid);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0204);
      int res;
      connection.DeserializeAny<int>(out res);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      // The caller's inSolid is overwritten with the struct from the reply, including any fields
      // the remote side filled.
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out inSolid);
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Same single-struct exchange as ExportGetSolid, but for an intersection solid, with token and
  /// signature 0205.
  /// </summary>
  int ICDelegate.ExportGetIntersectionSolid(ref dotIntersectionSolid_t inSolid)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0205, ICDelegateRemotingProxy._signature0205);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in inSolid);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0205);
      int res;
      connection.DeserializeAny<int>(out res);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out inSolid);
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Single-struct exchange for an intersection point set. The struct the caller passes is sent and
  /// then replaced by the reply's version.
  /// </summary>
  int ICDelegate.ExportGetIntersectionPoints(ref dotIntersectionPoints_t inPoints)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0206, ICDelegateRemotingProxy._signature0206);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in inPoints);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0206);
      int res;
      connection.DeserializeAny<int>(out res);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out inPoints);
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Sends the commit data struct and reads it back after the result, so any fields the remote side
  /// sets are visible to the caller afterward.
  /// </summary>
  int ICDelegate.ExportCommitChanges(ref dotModelCommit_t commitData)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0207, ICDelegateRemotingProxy._signature0207);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in commitData);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0207);
      int res;
      connection.DeserializeAny<int>(out res);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out commitData);
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// The bool parameter is passed by value, so the reply holds only the int result and nothing else
  /// is read after it.
  /// </summary>
  int ICDelegate.ExportRunOrStopClashCheck(bool isRunning)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0208, ICDelegateRemotingProxy._signature0208);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      // A bool sent as an unmanaged value under the NoReachObject marker goes as raw bytes, with
      // no struct serializer involved.
      connection.SerializeUnmanaged<bool>(ref isRunning);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0208);
      int result;
      connection.DeserializeAny<int>(out result);
      return result;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// All five options are by-value parameters, each with its own NoReachObject marker, and none are
  /// returned. The order is source type, clash method, target type, gap as a double, and object id,
  /// and it must match _signature0209. For example, the double sits fourth between ints, so
  /// swapping it with objectId would shift every later byte the peer reads.
  /// </summary>
  int ICDelegate.ExportRunClashCheckWithOptions(
    int sourceModelObjType,
    int clashMethod,
    int targetModelObjType,
    double maximumGap,
    int objectId)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0209, ICDelegateRemotingProxy._signature0209);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<int>(ref sourceModelObjType);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<int>(ref clashMethod);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<int>(ref targetModelObjType);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<double>(ref maximumGap);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<int>(ref objectId);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0209);
      int result;
      connection.DeserializeAny<int>(out result);
      return result;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Mixes encodings: source and target go as ReachObject structs, while dotClientId travels as a
  /// raw unmanaged value. All three come back after the result.
  /// </summary>
  int ICDelegate.ExportGetIntersectionBoundingBoxes(
    ref dotIdentifier_t source,
    ref dotIdentifier_t target,
    ref dotClientId_t dotClientId)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0210, ICDelegateRemotingProxy._signature0210);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in source);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in target);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      // dotClientId_t is written with SerializeUnmanaged, so its layout must stay a plain
      // unmanaged struct for this call to compile and for the bytes to line up.
      connection.SerializeUnmanaged<dotClientId_t>(ref dotClientId);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0210);
      int res;
      connection.DeserializeAny<int>(out res);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out source);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out target);
      // The client id is read back with DeserializeAny without a marker check, unlike the two
      // structs before it.
      connection.DeserializeAny<dotClientId_t>(out dotClientId);
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Single-struct exchange for one detected clash; the struct sent is replaced by the one in the
  /// reply.
  /// </summary>
  int ICDelegate.ExportGetDetectedClash(ref dotClash_t inPoints)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0211, ICDelegateRemotingProxy._signature0211);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in inPoints);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0211);
      int res;
      connection.DeserializeAny<int>(out res);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out inPoints);
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// The caller's current clashesCount is sent as a raw int and then replaced by the int that
  /// follows the result in the reply.
  /// </summary>
  int ICDelegate.ExportGetNumberOfClashes(ref int clashesCount)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0212, ICDelegateRemotingProxy._signature0212);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<int>(ref clashesCount);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0212);
      int result;
      connection.DeserializeAny<int>(out result);
      // The second int in the reply is the count; the first, read just above, is the call result,
      // and swapping these reads would swap the two values.
      connection.DeserializeAny<int>(out clashesCount);
      return result;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Two strings go under ReachArray markers and the bool goes as a raw value. On return, each
  /// string is checked against its marker before it is read, while the bool is read directly.
  /// </summary>
  int ICDelegate.ExportGetCommandStatus(ref string commandStatus, ref string message, ref bool success)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0213, ICDelegateRemotingProxy._signature0213);
      connection.SerializeControlData(FormatSpecifier.ReachArray);
      // The current string values are sent, not just placeholders, so whatever the caller passes
      // in reaches the remote side.
      connection.SerializeString(commandStatus);
      connection.SerializeControlData(FormatSpecifier.ReachArray);
      connection.SerializeString(message);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<bool>(ref success);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0213);
      int result;
      connection.DeserializeAny<int>(out result);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachArray);
      connection.DeserializeString(out commandStatus);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachArray);
      connection.DeserializeString(out message);
      // success is read last, after both strings, matching the order of the request.
      connection.DeserializeAny<bool>(out success);
      return result;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Sends three strings and reads three strings back. Each one is checked for its ReachArray
  /// marker on return and replaces the caller's string.
  /// </summary>
  int ICDelegate.ExportGetTrackEvent(
    ref string modifiedIdentifiers,
    ref string instanceSourcesLinkedIdentifiers,
    ref string viewIdentifiers)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0214, ICDelegateRemotingProxy._signature0214);
      connection.SerializeControlData(FormatSpecifier.ReachArray);
      connection.SerializeString(modifiedIdentifiers);
      connection.SerializeControlData(FormatSpecifier.ReachArray);
      connection.SerializeString(instanceSourcesLinkedIdentifiers);
      connection.SerializeControlData(FormatSpecifier.ReachArray);
      connection.SerializeString(viewIdentifiers);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0214);
      int result;
      connection.DeserializeAny<int>(out result);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachArray);
      // The returned strings overwrite the caller's references in the order modifiedIdentifiers,
      // instanceSourcesLinkedIdentifiers, viewIdentifiers, the same order they were written.
      connection.DeserializeString(out modifiedIdentifiers);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachArray);
      connection.DeserializeString(out instanceSourcesLinkedIdentifiers);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachArray);
      connection.DeserializeString(out viewIdentifiers);
      return result;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// The caller's viewId goes out as a raw int and is replaced by the int that follows the result
  /// in the reply.
  /// </summary>
  int ICDelegate.ExportGetViewIdFromCameraChangedEvent(ref int viewId)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0215, ICDelegateRemotingProxy._signature0215);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<int>(ref viewId);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0215);
      int result;
      connection.DeserializeAny<int>(out result);
      connection.DeserializeAny<int>(out viewId);
      return result;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Sends one identifier struct followed by four raw ints, then reads them back in the same order.
  /// The struct comes first, checked against its ReachObject marker, and the ints follow without
  /// marker checks.
  /// </summary>
  int ICDelegate.ExportGetCommitData(
    ref dotIdentifier_t commitParameter,
    ref int numberOfAddedObjects,
    ref int numberOfModifiedObjects,
    ref int numberOfDeletedObjects,
    ref int commitDescriptionLength)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0216, ICDelegateRemotingProxy._signature0216);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      // The identifier struct comes first. The four counts after it are separate NoReachObject
      // values, so adding or removing one means changing both the write and read sequences and the
      // signature.
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in commitParameter);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<int>(ref numberOfAddedObjects);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<int>(ref numberOfModifiedObjects);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<int>(ref numberOfDeletedObjects);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<int>(ref commitDescriptionLength);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0216);
      int res;
      connection.DeserializeAny<int>(out res);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out commitParameter);
      // The counts are read in the order added, modified, deleted, description length; a different
      // order would assign values to the wrong parameters.
      connection.DeserializeAny<int>(out numberOfAddedObjects);
      connection.DeserializeAny<int>(out numberOfModifiedObjects);
      connection.DeserializeAny<int>(out numberOfDeletedObjects);
      connection.DeserializeAny<int>(out commitDescriptionLength);
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Single-struct exchange on a model object; the reply's struct replaces the caller's, so fields
  /// set remotely are visible after the call.
  /// </summary>
  int ICDelegate.ExportGetDotType(ref dotModelObject_t modelObject)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0217, ICDelegateRemotingProxy._signature0217);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in modelObject);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0217);
      int res;
      connection.DeserializeAny<int>(out res);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out modelObject);
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Single-struct exchange for a part mark, using token and signature 0218.
  /// </summary>
  int ICDelegate.ExportGetPartMark(ref dotPartMark_t partMark)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0218, ICDelegateRemotingProxy._signature0218);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in partMark);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0218);
      int res;
      connection.DeserializeAny<int>(out res);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out partMark);
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// The model object goes as a ReachObject struct and the coordinate system as raw unmanaged
  /// bytes; both are replaced from the reply after the result.
  /// </summary>
  int ICDelegate.ExportGetCoordinateSystem(
    ref dotModelObject_t modelObject,
    ref dotCoordinateSystem_t coordinateSystem)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0219, ICDelegateRemotingProxy._signature0219);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in modelObject);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      // dotCoordinateSystem_t goes through SerializeUnmanaged and not through the struct
      // serializer, so it has no ReachObject marker on the way back either.
      connection.SerializeUnmanaged<dotCoordinateSystem_t>(ref coordinateSystem);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0219);
      int res;
      connection.DeserializeAny<int>(out res);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out modelObject);
      connection.DeserializeAny<dotCoordinateSystem_t>(out coordinateSystem);
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Same encoding as ExportGetCoordinateSystem, but with an assembly struct in place of the model
  /// object. Both arguments are refreshed from the reply.
  /// </summary>
  int ICDelegate.ExportSetUserDefinedAssemblyCoordSys(
    ref dotAssembly_t assembly,
    ref dotCoordinateSystem_t coordinateSystem)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0220, ICDelegateRemotingProxy._signature0220);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in assembly);
      connection.SerializeControlData(FormatSpecifier.NoReachObject);
      connection.SerializeUnmanaged<dotCoordinateSystem_t>(ref coordinateSystem);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0220);
      int res;
      connection.DeserializeAny<int>(out res);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out assembly);
      connection.DeserializeAny<dotCoordinateSystem_t>(out coordinateSystem);
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }

  /// <summary>
  /// Sends only the assembly struct; the answer is carried in the int result, and the assembly
  /// struct is also refreshed from the reply.
  /// </summary>
  int ICDelegate.ExportHasUserDefinedAssemblyCoordSys(ref dotAssembly_t assembly)
  {
    IRemoteConnection connection = this.NewCommand(CommandType.Invoke);
    try
    {
      InvokeMemberRequest.SerializeHeader(connection, this.ObjectId, this._memberToken0221, ICDelegateRemotingProxy._signature0221);
      connection.SerializeControlData(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(connection, in assembly);
      connection.Flush();
      InvokeMemberResponse.DeserializeHeader(connection, out this._memberToken0221);
      int res;
      connection.DeserializeAny<int>(out res);
      connection.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.ReachObject);
      ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(connection, out assembly);
      return res;
    }
    finally
    {
      ((IDisposable) connection)?.Dispose();
    }
  }
}
