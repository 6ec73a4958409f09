/*
 * Runs remote calls on the ICDelegate behind this host: each Invoke_ handler reads its arguments
 * from the connection, calls the matching member on RealObject, then writes a reply and flushes.
 * Arguments are read in a fixed order, and the caller must write them in that same order. A
 * successful reply is a header followed by the return value and then every by-ref argument as the
 * real object left it. Each value is preceded by a control marker naming its wire format. If
 * reading or the call throws, the reply is only a header carrying the exception.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using GarlaDor.Filtering.Categories;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model.Internal;
using GarlaDor.Model.UI;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
  internal partial class ICDelegateRemotingHost : RemotingHost
  {
    /// <summary>
    /// Fetches the extreme points of the object with this identifier. Both points are read from the
    /// caller and passed by ref, so the real object can overwrite them in place. The reply sends
    /// Result, cpLower and cpUpper in that order, so the caller must read them in that order.
    /// </summary>
    private void Invoke_0451(IRemoteConnection c, int memberToken)
    {
      bool Result;
      int modelObjectIdentifier;
      dotPoint_t cpLower = default;
      dotPoint_t cpUpper = default;
      try
      {
        // The read order is identifier, lower point, upper point. A caller that writes them in
        // another order would have its bytes decoded into the wrong parameters.
        c.DeserializeAny(out modelObjectIdentifier);
        c.DeserializeAny(out cpLower);
        c.DeserializeAny(out cpUpper);
        // RealObject is cast to ICDelegate on every call. If it is any other type, the cast throws
        // inside the try and is reported to the caller like any other failure.
        Result = ((ICDelegate) this.RealObject).ExportGetPartExtrema(modelObjectIdentifier, ref cpLower, ref cpUpper);
      }
      catch (Exception ex)
      {
        // The exception goes back in the header, and the early return means no result or ref
        // values follow. The caller must not try to read them after an error header.
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      // The success header always comes before the values. Each value below is preceded by its own
      // format marker, and Unmanaged here marks plain fixed-size data such as bool, int and the
      // point struct.
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref cpLower);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref cpUpper);
      c.Flush();
    }

    /// <summary>
    /// Exchanges a batch editor handler struct. The struct is read with SimpleStructSerializer
    /// rather than DeserializeAny, is passed by ref, and is sent back after the int result, so
    /// changes made by the real object reach the caller.
    /// </summary>
    private void Invoke_0452(IRemoteConnection c, int memberToken)
    {
      int nativePointer;
      dotBatchEditorHandler_t Handler;
      try
      {
        // Consumes the StructRemotable marker that must come before the struct. The struct body
        // itself is then read by SimpleStructSerializer, so the caller has to send both the marker
        // and the struct in that layout.
        c.DeserializeSpecialExpected(FormatSpecifier.StructRemotable);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out Handler);
        nativePointer = ((ICDelegate) this.RealObject).ExportBatchEditorHandler(ref Handler);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      // Reply order is the int result and then the struct, each with its own marker. This mirrors
      // how the arguments were read.
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref nativePointer);
      c.SerializeControlData(FormatSpecifier.StructRemotable);
      // The struct goes back with the same marker and serializer it arrived with, so the caller
      // can decode it the same way it encoded it.
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in Handler);
      c.Flush();
    }

    /// <summary>
    /// Has the same shape as the batch editor handler above but for the fabrication handler struct.
    /// It reads a StructRemotable marker and the struct, passes the struct by ref, and replies with
    /// the int result and then the struct.
    /// </summary>
    private void Invoke_0453(IRemoteConnection c, int memberToken)
    {
      int nativePointer;
      dotFabricationHandler_t Handler;
      try
      {
        c.DeserializeSpecialExpected(FormatSpecifier.StructRemotable);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out Handler);
        nativePointer = ((ICDelegate) this.RealObject).ExportFabricationHandler(ref Handler);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref nativePointer);
      c.SerializeControlData(FormatSpecifier.StructRemotable);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in Handler);
      c.Flush();
    }

    /// <summary>
    /// Hands a printing controller received from the caller to the real object. Only the int result
    /// is returned; the controller is passed by value and is not written back.
    /// </summary>
    private void Invoke_0454(IRemoteConnection c, int memberToken)
    {
      int Result;
      IPrintingController m_IPrintingController;
      try
      {
        // The controller is read with DeserializeAny as an interface type, so it may arrive as an
        // object reference rather than as plain data.
        c.DeserializeAny<IPrintingController>(out m_IPrintingController);
        Result = ((ICDelegate) this.RealObject).ExportSetPrintingController(m_IPrintingController);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Getter for the printing controller. A controller value is still read first because the real
    /// member takes it by ref. The reply returns the int result and then the controller as it
    /// stands after the call.
    /// </summary>
    private void Invoke_0455(IRemoteConnection c, int memberToken)
    {
      int Result;
      IPrintingController m_IPrintingController;
      try
      {
        c.DeserializeAny<IPrintingController>(out m_IPrintingController);
        Result = ((ICDelegate) this.RealObject).ExportGetPrintingController(ref m_IPrintingController);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      // The controller goes back with the Object marker and SerializeObject, not Unmanaged,
      // because it is an interface reference and not fixed-size data.
      c.SerializeControlData(FormatSpecifier.Object);
      c.SerializeObject<IPrintingController>(ref m_IPrintingController);
      c.Flush();
    }

    /// <summary>
    /// Sends two point lists to the real object, both by ref. The reply returns Result, then the
    /// contour list, then the polycurve list, so the caller receives any changes or replacements
    /// made to either list.
    /// </summary>
    private void Invoke_0456(IRemoteConnection c, int memberToken)
    {
      int Result;
      List<dotContourPoint_t> contourPoints;
      List<dotPolycurvePoint_t> polycurvePoints;
      try
      {
        // Read order is contour points and then polycurve points, and the reply writes them back
        // in the same order.
        c.DeserializeAny<List<dotContourPoint_t>>(out contourPoints);
        c.DeserializeAny<List<dotPolycurvePoint_t>>(out polycurvePoints);
        Result = ((ICDelegate) this.RealObject).ExportCalculateContourPolycurve(ref contourPoints, ref polycurvePoints);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.SerializeControlData(FormatSpecifier.Object);
      c.SerializeObject<List<dotContourPoint_t>>(ref contourPoints);
      c.SerializeControlData(FormatSpecifier.Object);
      c.SerializeObject<List<dotPolycurvePoint_t>>(ref polycurvePoints);
      c.Flush();
    }

    /// <summary>
    /// Reads an attribute of an object: an int identifier, an attribute name as a string, and a
    /// dotClientId_t passed by ref. The reply returns the int result and then that dotClientId_t as
    /// the real object left it.
    /// </summary>
    private void Invoke_0457(IRemoteConnection c, int memberToken)
    {
      int Result;
      int identifier;
      string propertyName;
      dotClientId_t retval;
      try
      {
        c.DeserializeAny<int>(out identifier);
        // Strings are preceded by a StringLatin1 marker, which is consumed here before
        // DeserializeString reads the text. Every string argument in this handler set follows that
        // same two-step pattern.
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out propertyName);
        c.DeserializeAny<dotClientId_t>(out retval);
        Result = ((ICDelegate) this.RealObject).ExportGetObjectAttribute(identifier, propertyName, ref retval);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref retval);
      c.Flush();
    }

    /// <summary>
    /// Passes one string message to the real object and returns only its int result.
    /// </summary>
    private void Invoke_0458(IRemoteConnection c, int memberToken)
    {
      int Result;
      string message;
      try
      {
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out message);
        Result = ((ICDelegate) this.RealObject).AutomatedTesting_BroadcastMessage(message);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Takes no arguments, so nothing is read before the call. The reply carries only the int
    /// result.
    /// </summary>
    private void Invoke_0459(IRemoteConnection c, int memberToken)
    {
      int Result;
      try
      {
        Result = ((ICDelegate) this.RealObject).WriteTrbCreatedEvent();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Reads four arguments in the order file name, int format, snapshot settings and orthographic
    /// flag, and passes them by value. Only the bool result is returned, so nothing written to the
    /// settings reaches the caller.
    /// </summary>
    private void Invoke_0460(IRemoteConnection c, int memberToken)
    {
      bool Result;
      string fileName;
      int fileFormat;
      SnapshotSettings settings;
      bool orthographic;
      try
      {
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out fileName);
        c.DeserializeAny<int>(out fileFormat);
        c.DeserializeAny<SnapshotSettings>(out settings);
        c.DeserializeAny<bool>(out orthographic);
        Result = ((ICDelegate) this.RealObject).ExportCreateViewSnapshotToFile(fileName, fileFormat, settings, orthographic);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Starts live sharing with a callback object supplied by the caller. Only the bool result is
    /// returned.
    /// </summary>
    private void Invoke_0461(IRemoteConnection c, int memberToken)
    {
      bool Result;
      IChangeSetCreatedCallback changeSetCreatedCallback;
      try
      {
        // The callback is read as an interface with DeserializeAny, like the printing controller
        // above, and is handed to the real object without further checks here.
        c.DeserializeAny<IChangeSetCreatedCallback>(out changeSetCreatedCallback);
        Result = ((ICDelegate) this.RealObject).StartLiveSharing(changeSetCreatedCallback);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Stops live sharing. It takes no arguments and replies with only the bool result.
    /// </summary>
    private void Invoke_0462(IRemoteConnection c, int memberToken)
    {
      bool Result;
      try
      {
        Result = ((ICDelegate) this.RealObject).StopLiveSharing();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Reads one Latin1 string, passes it to CreateBaseline, and returns the bool result.
    /// </summary>
    private void Invoke_0463(IRemoteConnection c, int memberToken)
    {
      bool Result;
      string changeServerAddress;
      try
      {
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out changeServerAddress);
        Result = ((ICDelegate) this.RealObject).CreateBaseline(changeServerAddress);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Returns the pending change sets for the given string as a byte array.
    /// </summary>
    private void Invoke_0464(IRemoteConnection c, int memberToken)
    {
      byte[] Result;
      string changeServerAddress;
      try
      {
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out changeServerAddress);
        Result = ((ICDelegate) this.RealObject).GetPendingChangeSets(changeServerAddress);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      // A byte array is sent with the OctetStream marker. It is written through the
      // SerializeUnmanaged overload that takes the array itself rather than a ref value.
      c.SerializeControlData(FormatSpecifier.OctetStream);
      c.SerializeUnmanaged(Result);
      c.Flush();
    }

    /// <summary>
    /// Adds a change set. It reads two strings in the order changeServerAddress then name, then the
    /// content bytes. Only the bool result is returned.
    /// </summary>
    private void Invoke_0465(IRemoteConnection c, int memberToken)
    {
      bool Result;
      string changeServerAddress;
      string name;
      byte[] content;
      try
      {
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out changeServerAddress);
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out name);
        c.DeserializeAny<byte>(out content);
        Result = ((ICDelegate) this.RealObject).AddChangeSet(changeServerAddress, name, content);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Reads one string, passes it to RemoveChangeSet, and returns the bool result.
    /// </summary>
    private void Invoke_0466(IRemoteConnection c, int memberToken)
    {
      bool Result;
      string changeServerAddress;
      try
      {
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out changeServerAddress);
        Result = ((ICDelegate) this.RealObject).RemoveChangeSet(changeServerAddress);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// The result here is a string. It goes back with a StringLatin1 marker and SerializeString
    /// instead of an Unmanaged value.
    /// </summary>
    private void Invoke_0467(IRemoteConnection c, int memberToken)
    {
      string Result;
      string changeServerAddress;
      try
      {
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out changeServerAddress);
        Result = ((ICDelegate) this.RealObject).GetEventTimeGuid(changeServerAddress);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.StringLatin1);
      c.SerializeString(Result);
      c.Flush();
    }

    /// <summary>
    /// Reads two strings, origin first and destination second, and passes them to the real object
    /// in that order. Swapping them on the caller's side would swap the parameters.
    /// </summary>
    private void Invoke_0468(IRemoteConnection c, int memberToken)
    {
      bool Result;
      string origServerAddress;
      string destServerAddress;
      try
      {
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out origServerAddress);
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out destServerAddress);
        Result = ((ICDelegate) this.RealObject).EventsDbTimeOrdered(origServerAddress, destServerAddress);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Reads one string, passes it to WriteEventToDatabase, and returns the bool result.
    /// </summary>
    private void Invoke_0469(IRemoteConnection c, int memberToken)
    {
      bool Result;
      string eventAuthorName;
      try
      {
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out eventAuthorName);
        Result = ((ICDelegate) this.RealObject).WriteEventToDatabase(eventAuthorName);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Reads the old name and then the new name, and the real object receives them in that order.
    /// Only the bool result is returned.
    /// </summary>
    private void Invoke_0470(IRemoteConnection c, int memberToken)
    {
      bool Result;
      string oldName;
      string newName;
      try
      {
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out oldName);
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out newName);
        Result = ((ICDelegate) this.RealObject).RenameEvent(oldName, newName);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Reads a single int identifier and returns the bool result of highlighting.
    /// </summary>
    private void Invoke_0471(IRemoteConnection c, int memberToken)
    {
      bool Result;
      int identifier;
      try
      {
        c.DeserializeAny<int>(out identifier);
        Result = ((ICDelegate) this.RealObject).HighlightSelectedBoltParts(identifier);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Sends a list of object identifiers by ref. The reply returns the bool result and then the
    /// list as the real object left it, marked as Object, so any change it makes is visible to the
    /// caller.
    /// </summary>
    private void Invoke_0472(IRemoteConnection c, int memberToken)
    {
      bool Result;
      List<int> modelObjectIdentifiers;
      try
      {
        c.DeserializeAny<List<int>>(out modelObjectIdentifiers);
        Result = ((ICDelegate) this.RealObject).HighlightConnectedObjects(ref modelObjectIdentifiers);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.SerializeControlData(FormatSpecifier.Object);
      c.SerializeObject<List<int>>(ref modelObjectIdentifiers);
      c.Flush();
    }

    /// <summary>
    /// Takes no arguments and returns only the bool result.
    /// </summary>
    private void Invoke_0473(IRemoteConnection c, int memberToken)
    {
      bool Result;
      try
      {
        Result = ((ICDelegate) this.RealObject).UnhighlightConnectedObjects();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.Flush();
    }

    /// <summary>
    /// Takes no arguments. The string result is sent with a StringLatin1 marker.
    /// </summary>
    private void Invoke_0474(IRemoteConnection c, int memberToken)
    {
      string Result;
      try
      {
        Result = ((ICDelegate) this.RealObject).GetTSLanguageCultureString();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.StringLatin1);
      c.SerializeString(Result);
      c.Flush();
    }

    /// <summary>
    /// A dotClientId_t is read and passed by ref. The reply sends the int result and then the value
    /// as updated by the call, both marked Unmanaged.
    /// </summary>
    private void Invoke_0475(IRemoteConnection c, int memberToken)
    {
      int Result;
      dotClientId_t profileList;
      try
      {
        c.DeserializeAny<dotClientId_t>(out profileList);
        Result = ((ICDelegate) this.RealObject).GetAvailableProfiles(ref profileList);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref profileList);
      c.Flush();
    }

    /// <summary>
    /// Reads a profile name string and a dotClientId_t. The second is passed by ref, so the reply
    /// returns the int result followed by that value after the call.
    /// </summary>
    private void Invoke_0476(IRemoteConnection c, int memberToken)
    {
      int Result;
      string profileName;
      dotClientId_t materialList;
      try
      {
        c.DeserializeSpecialExpected(FormatSpecifier.StringLatin1);
        c.DeserializeString(out profileName);
        c.DeserializeAny<dotClientId_t>(out materialList);
        Result = ((ICDelegate) this.RealObject).GetAvailableMaterials(profileName, ref materialList);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref Result);
      c.SerializeControlData(FormatSpecifier.Unmanaged);
      c.SerializeUnmanaged(ref materialList);
      c.Flush();
    }

    /// <summary>
    /// Takes no arguments. The byte array result is sent with the OctetStream marker, as in the
    /// pending change sets handler above.
    /// </summary>
    private void Invoke_0477(IRemoteConnection c, int memberToken)
    {
      byte[] Result;
      try
      {
        Result = ((ICDelegate) this.RealObject).GetNumberingTemporaryRecordList();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.OctetStream);
      c.SerializeUnmanaged(Result);
      c.Flush();
    }
  }
}
