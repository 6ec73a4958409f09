/*
 * Serves incoming remote calls on the host side by unpacking the arguments and running the
 * matching handler on the wrapped object. Each Invoke method reads one argument from the
 * connection, casts RealObject to ICDelegate and calls one Export handler with it. It then writes
 * a reply in a fixed order: a header carrying the memberToken and a null exception, an Enum-tagged
 * return value, and, for every method except Invoke_0060, a tag and the argument as the handler
 * left it, followed by a flush. Only the read and the handler call sit inside the try; an
 * exception there becomes a header carrying the exception, then a flush and an early return.
 * Arguments travel in one of three encodings: an expected Structure tag plus
 * SimpleStructSerializer, DeserializeAny paired with an OtherStructure-tagged SerializeObject, or
 * DeserializeAny paired with an Enum-tagged SerializeUnmanaged.
 */
namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
  internal partial class ICDelegateRemotingHost : Brimeto.Remoting.Proxies.RemotingHost
  {
    /// <summary>
    /// Reads a reference model attributes structure and passes it by ref to
    /// ExportReferenceModelAttributesHandler. The reply holds the ReturnValuesEnum result, then the
    /// structure as the handler left it, so the caller sees any changes the handler made.
    /// </summary>
    private void Invoke_0049(
      Brimeto.Remoting.IRemoteConnection c,
      int memberToken)
    {
      // Declared outside the try so the reply code after the catch can use it; definite assignment
      // holds because every catch path returns before this is read.
      ReturnValuesEnum retvalus;
      dotGrReferenceModelAttributes_t rmattr;
      try
      {
        // Reads the format tag the caller wrote ahead of the argument, expecting Structure.
        // Anything thrown here, in the read below or in the handler lands in the catch, which
        // reports it instead of calling or finishing the handler.
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        // The same nested serializer writes the structure back at the end, so the read and write
        // layouts for this type come from one place.
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out rmattr);
        // The cast happens on every call. If RealObject is not an ICDelegate, the
        // InvalidCastException takes the same error path as a handler failure.
        retvalus = ((ICDelegate) this.RealObject).ExportReferenceModelAttributesHandler(ref rmattr);
      }
      catch (System.Exception ex)
      {
        // On the error path the header carries the exception and the memberToken, and nothing
        // follows it, so the caller gets neither a return value nor the argument back.
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        // A flush is needed here as well, because the early return skips the flush at the end of
        // the method.
        c.Flush();
        return;
      }
      // Writing the header with a null exception marks success. The payload after it is two tagged
      // values in a fixed order: the return value first, then the argument.
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      // Each value on the wire is preceded by a FormatSpecifier written as control data. The
      // return value is tagged Enum here, and also in later methods where it is a plain int.
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<ReturnValuesEnum>(ref retvalus);
      // The same local is reused for the second tag, because the ref parameter of
      // SerializeControlData needs a variable rather than a constant.
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      // The structure is passed as a read-only reference with in. The tag written just above must
      // be Structure, because this is the writer the caller's Structure read pairs with.
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in rmattr);
      c.Flush();
    }

    /// <summary>
    /// Follows the same request and reply shape as Invoke_0049, but for a text file structure
    /// handled by ExportTextFileHandler, which returns a ReturnValuesEnum.
    /// </summary>
    private void Invoke_0050(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      ReturnValuesEnum retvalus;
      dotGrTextFile_t text;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out text);
        // If the handler throws after changing text through ref, those changes are lost, since the
        // catch path writes only the exception.
        retvalus = ((ICDelegate) this.RealObject).ExportTextFileHandler(ref text);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<ReturnValuesEnum>(ref retvalus);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      // The text structure goes back after the return value, so the caller must read both tags and
      // values in this order.
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in text);
      c.Flush();
    }

    /// <summary>
    /// Carries text file attributes to ExportTextFileAttributesHandler. The local shares the name
    /// rmattr with Invoke_0049 but has a different structure type.
    /// </summary>
    private void Invoke_0051(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      ReturnValuesEnum retvalus;
      dotGrTextFileAttributes_t rmattr;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out rmattr);
        // The ReturnValuesEnum result and the possibly modified rmattr are both sent back on
        // success.
        retvalus = ((ICDelegate) this.RealObject).ExportTextFileAttributesHandler(ref rmattr);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<ReturnValuesEnum>(ref retvalus);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in rmattr);
      c.Flush();
    }

    /// <summary>
    /// Round-trips a link structure through ExportLinkHandler, using the Structure tag and
    /// SimpleStructSerializer on both the read and the reply.
    /// </summary>
    private void Invoke_0052(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      ReturnValuesEnum retvalus;
      dotGrLink_t lk;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out lk);
        // The handler receives lk by ref, and the value written at the end is whatever the handler
        // left in it.
        retvalus = ((ICDelegate) this.RealObject).ExportLinkHandler(ref lk);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<ReturnValuesEnum>(ref retvalus);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in lk);
      c.Flush();
    }

    /// <summary>
    /// Link attributes follow the same pattern, with a ReturnValuesEnum result from
    /// ExportLinkAttributesHandler.
    /// </summary>
    private void Invoke_0053(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      ReturnValuesEnum retvalus;
      dotGrLinkAttributes_t rmattr;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out rmattr);
        retvalus = ((ICDelegate) this.RealObject).ExportLinkAttributesHandler(ref rmattr);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<ReturnValuesEnum>(ref retvalus);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in rmattr);
      c.Flush();
    }

    /// <summary>
    /// Reads a grid with DeserializeAny instead of the Structure tag plus SimpleStructSerializer.
    /// It writes the grid back with SerializeObject under an OtherStructure tag, and the handler's
    /// result is an int rather than a ReturnValuesEnum.
    /// </summary>
    private void Invoke_0054(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrGrid_t grid;
      try
      {
        // DeserializeAny is not preceded by a separate DeserializeSpecialExpected call here; its
        // second argument is passed as null, as in Invoke_0056, 0064, 0070 and 0071.
        c.DeserializeAny<dotGrGrid_t>(out grid, null);
        retvali = ((ICDelegate) this.RealObject).ExportGridHandler(ref grid);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      // The int result still goes out under the Enum tag written just above, the same way the
      // ReturnValuesEnum results are sent.
      c.SerializeUnmanaged<int>(ref retvali);
      // The tag must match the writer that follows. OtherStructure goes with SerializeObject in
      // every method that uses it here: 0054, 0056, 0064, 0070 and 0071.
      format = Brimeto.Remoting.FormatSpecifier.OtherStructure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeObject<dotGrGrid_t>(ref grid);
      c.Flush();
    }

    /// <summary>
    /// Grid attributes use the Structure path, unlike the grid itself in Invoke_0054, but return an
    /// int from ExportGridAttributesHandler.
    /// </summary>
    private void Invoke_0055(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrGridAttributes_t rmattr;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out rmattr);
        // The int result is declared as retvali; methods returning ReturnValuesEnum use retvalus,
        // which also decides the type argument of SerializeUnmanaged below.
        retvali = ((ICDelegate) this.RealObject).ExportGridAttributesHandler(ref rmattr);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in rmattr);
      c.Flush();
    }

    /// <summary>
    /// A grid line is handled like the grid in Invoke_0054: DeserializeAny with a null second
    /// argument, an int result, and an OtherStructure-tagged SerializeObject reply.
    /// </summary>
    private void Invoke_0056(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrGridLine_t gridLine;
      try
      {
        c.DeserializeAny<dotGrGridLine_t>(out gridLine, null);
        retvali = ((ICDelegate) this.RealObject).ExportGridLineHandler(ref gridLine);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      format = Brimeto.Remoting.FormatSpecifier.OtherStructure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      // This writes the grid line as the handler left it through ref.
      c.SerializeObject<dotGrGridLine_t>(ref gridLine);
      c.Flush();
    }

    /// <summary>
    /// Grid line attributes take the Structure path with an int result, mirroring Invoke_0055 for
    /// grids.
    /// </summary>
    private void Invoke_0057(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrGridLineAttributes_t rmattr;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out rmattr);
        retvali = ((ICDelegate) this.RealObject).ExportGridLineAttributesHandler(ref rmattr);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in rmattr);
      c.Flush();
    }

    /// <summary>
    /// Passes drawing attributes to ExportDrawingHandler, which returns a ReturnValuesEnum, and
    /// sends the attributes back in the Structure encoding.
    /// </summary>
    private void Invoke_0058(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      ReturnValuesEnum retvalus;
      dotGrDrawingAttributes_t rmattr;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out rmattr);
        retvalus = ((ICDelegate) this.RealObject).ExportDrawingHandler(ref rmattr);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<ReturnValuesEnum>(ref retvalus);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in rmattr);
      c.Flush();
    }

    /// <summary>
    /// Round-trips the drawing handler as an unmanaged value. It is read by DeserializeAny without
    /// the second argument and written back with SerializeUnmanaged under an Enum tag, the same way
    /// the int result is written.
    /// </summary>
    private void Invoke_0059(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrDrawingHandler_t drawingHandler;
      try
      {
        c.DeserializeAny<dotGrDrawingHandler_t>(out drawingHandler);
        retvali = ((ICDelegate) this.RealObject).ExportDrawingHandlerHandler(ref drawingHandler);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      // format already holds Enum at this point; the assignment keeps each tag write paired with
      // the value that follows it.
      format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      // Using SerializeUnmanaged means the value is written as its raw layout, matching the Enum
      // tag the reader will see first.
      c.SerializeUnmanaged<dotGrDrawingHandler_t>(ref drawingHandler);
      c.Flush();
    }

    /// <summary>
    /// This is the only method here whose argument is passed to the handler by value and not sent
    /// back. The successful reply is the header plus one tagged value, the int result.
    /// </summary>
    private void Invoke_0060(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotClientId_t srv;
      try
      {
        c.DeserializeAny<dotClientId_t>(out srv);
        // srv is passed without ref, so the handler cannot change what the caller holds, and there
        // is nothing to return besides retvali.
        retvali = ((ICDelegate) this.RealObject).ExportGetIdsForDrawingsNeedingNumbering(srv);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      // The flush follows the single return value directly, with no second tag, so the caller must
      // not expect an argument in this reply.
      c.Flush();
    }

    /// <summary>
    /// Sends a layout handler structure to ExportLayoutHandler using the Structure tag on both read
    /// and reply, with an int result.
    /// </summary>
    private void Invoke_0061(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrLayoutHandler_t layH;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out layH);
        // layH is passed by ref, so the structure written back may differ from the one received.
        retvali = ((ICDelegate) this.RealObject).ExportLayoutHandler(ref layH);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in layH);
      c.Flush();
    }

    /// <summary>
    /// Handles the mark learning structure the same way, through ExportMarkLearningHandler, with an
    /// int result and a Structure-tagged reply.
    /// </summary>
    private void Invoke_0062(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrMarkLearningHandler_t markLearning;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out markLearning);
        // A failure here follows the same error path as above, so nothing after the header is
        // sent.
        retvali = ((ICDelegate) this.RealObject).ExportMarkLearningHandler(ref markLearning);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in markLearning);
      c.Flush();
    }

    /// <summary>
    /// The mark listing handler structure goes to ExportMarkListingHandler and comes back under the
    /// Structure encoding with an int result.
    /// </summary>
    private void Invoke_0063(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrMarkListingHandler_t markListingHandler;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out markListingHandler);
        retvali = ((ICDelegate) this.RealObject).ExportMarkListingHandler(ref markListingHandler);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in markListingHandler);
      c.Flush();
    }

    /// <summary>
    /// The operation handler uses the DeserializeAny and SerializeObject pairing with
    /// OtherStructure, like the grid methods, with an int result.
    /// </summary>
    private void Invoke_0064(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrOperationHandler_t operation;
      try
      {
        c.DeserializeAny<dotGrOperationHandler_t>(out operation, null);
        retvali = ((ICDelegate) this.RealObject).ExportOperationHandler(ref operation);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      format = Brimeto.Remoting.FormatSpecifier.OtherStructure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      // The operation value written here is the one the handler may have changed through ref.
      c.SerializeObject<dotGrOperationHandler_t>(ref operation);
      c.Flush();
    }

    /// <summary>
    /// Handles the associativity handler value like Invoke_0059: DeserializeAny without a second
    /// argument, then both the int result and the value written back with SerializeUnmanaged under
    /// Enum tags.
    /// </summary>
    private void Invoke_0065(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrAssociativityHandler_t associativity;
      try
      {
        c.DeserializeAny<dotGrAssociativityHandler_t>(out associativity);
        retvali = ((ICDelegate) this.RealObject).ExportAssociativityHandler(ref associativity);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      // The second Enum tag here labels the associativity value, not the result, so the reader
      // still sees two tag and value pairs.
      format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<dotGrAssociativityHandler_t>(ref associativity);
      c.Flush();
    }

    /// <summary>
    /// Sends the cloning handler structure to ExportCloningHandler through the Structure path, with
    /// an int result.
    /// </summary>
    private void Invoke_0066(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrCloningHandler_t cloningHandler;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out cloningHandler);
        retvali = ((ICDelegate) this.RealObject).ExportCloningHandler(ref cloningHandler);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in cloningHandler);
      c.Flush();
    }

    /// <summary>
    /// The print drawing structure goes to ExportPrintDrawingHandler through the Structure path,
    /// with an int result; the structure sent back reflects any ref changes.
    /// </summary>
    private void Invoke_0067(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrPrintDrawing_t printDraw;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out printDraw);
        retvali = ((ICDelegate) this.RealObject).ExportPrintDrawingHandler(ref printDraw);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in printDraw);
      c.Flush();
    }

    /// <summary>
    /// Sends a user property structure to ExportUserPropertyHandler, which returns a
    /// ReturnValuesEnum; the reply is the result plus the structure.
    /// </summary>
    private void Invoke_0068(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      ReturnValuesEnum retvalus;
      dotGrUserProperty_t user;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out user);
        retvalus = ((ICDelegate) this.RealObject).ExportUserPropertyHandler(ref user);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<ReturnValuesEnum>(ref retvalus);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in user);
      c.Flush();
    }

    /// <summary>
    /// Uses the same dotGrUserProperty_t type and wire layout as Invoke_0068, but a different
    /// handler, ExportModelDatabaseUserPropertyHandler. Only which Invoke method runs decides which
    /// handler receives the value.
    /// </summary>
    private void Invoke_0069(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      ReturnValuesEnum retvalus;
      dotGrUserProperty_t userDbUserProp;
      try
      {
        c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Structure);
        ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out userDbUserProp);
        // Changes the handler makes through ref are what the Serialize call at the end of this
        // method sends back.
        retvalus = ((ICDelegate) this.RealObject).ExportModelDatabaseUserPropertyHandler(ref userDbUserProp);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<ReturnValuesEnum>(ref retvalus);
      format = Brimeto.Remoting.FormatSpecifier.Structure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in userDbUserProp);
      c.Flush();
    }

    /// <summary>
    /// A straight dimension is read with DeserializeAny using a null second argument and written
    /// back with SerializeObject under OtherStructure, with an int result from
    /// ExportStraightDimensionHandler.
    /// </summary>
    private void Invoke_0070(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrStraightDimension_t dimension;
      try
      {
        c.DeserializeAny<dotGrStraightDimension_t>(out dimension, null);
        retvali = ((ICDelegate) this.RealObject).ExportStraightDimensionHandler(ref dimension);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      format = Brimeto.Remoting.FormatSpecifier.OtherStructure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      // The value written here is dimension as the handler left it, so the caller receives its
      // updated contents after the int result.
      c.SerializeObject<dotGrStraightDimension_t>(ref dimension);
      c.Flush();
    }

    /// <summary>
    /// The straight dimension set follows the same OtherStructure pattern as Invoke_0070, through
    /// ExportStraightDimensionSetHandler.
    /// </summary>
    private void Invoke_0071(Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      int retvali;
      dotGrStraightDimensionSet_t dimSet;
      try
      {
        c.DeserializeAny<dotGrStraightDimensionSet_t>(out dimSet, null);
        // Anything thrown while reading dimSet or inside the handler is reported in the header
        // alone; the set is not returned in that case.
        retvali = ((ICDelegate) this.RealObject).ExportStraightDimensionSetHandler(ref dimSet);
      }
      catch (System.Exception ex)
      {
        Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception) null);
      Brimeto.Remoting.FormatSpecifier format = Brimeto.Remoting.FormatSpecifier.Enum;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      c.SerializeUnmanaged<int>(ref retvali);
      format = Brimeto.Remoting.FormatSpecifier.OtherStructure;
      c.SerializeControlData<Brimeto.Remoting.FormatSpecifier>(ref format);
      // The set goes back last, after the result and its tag, and the flush that follows completes
      // the reply.
      c.SerializeObject<dotGrStraightDimensionSet_t>(ref dimSet);
      c.Flush();
    }
  }
}
