/*
 * Serves remote calls against an ICDelegate object: each Invoke_ method reads one call's arguments
 * from the connection in a fixed order, runs the matching ICDelegate method on RealObject, and
 * writes the reply back to the same connection. The reply opens with an InvokeMemberResponse
 * header holding memberToken and either null or the exception caught while reading or calling; an
 * error reply ends there. A success reply adds the Int32 result tagged Unmanaged, then every
 * by-ref argument as the call left it, in parameter order. Structs travel as BinarySimpleStruct
 * through SimpleStructSerializer, while wrappers and lists travel through DeserializeAny and
 * SerializeObject.
 */
using System;
using Brimeto.Remoting;
using Messages = Brimeto.Remoting.Channels.Messages;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts {
    #region RemotingHost ICDelegateRemotingHost
    internal partial class ICDelegateRemotingHost : Brimeto.Remoting.Proxies.RemotingHost {
        /// <summary>
        /// Handles ExportUIObjectHighlight. The highlighter argument is read with DeserializeAny
        /// and passed by ref. It is written back after the result, so any change the call makes to
        /// it reaches the reply.
        /// </summary>
        private void Invoke_0001(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            // Holds the incoming argument, and after the call the value the by-ref parameter was
            // left with.
            GarlaDor.ModelInternal.dotUIModelObjectHighlighter_t _impdp2;
            // Reading and calling share one try. A malformed argument, a RealObject that is not an
            // ICDelegate (the cast throws InvalidCastException), or an exception from the call
            // itself all end in the same error reply.
            try {
                c.DeserializeAny<GarlaDor.ModelInternal.dotUIModelObjectHighlighter_t>(out _impdp2, null);
                // The argument goes in by ref, so _impdp2 may differ after this line from what was
                // read.
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportUIObjectHighlight(ref _impdp2);
            }
            catch (System.Exception _exc) {
                // The caught exception goes into the header and nothing else is written, so an
                // error reply carries no result and no by-ref values.
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                // Each exit path flushes exactly once, after its last write.
                c.Flush();
                return;
            }
            // A null exception in the header marks success. From here on the writes are outside
            // the try, so a failure while writing the reply propagates out of this method instead
            // of becoming an error reply.
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            // The argument came in through DeserializeAny and goes back as an Object-tagged
            // SerializeObject.
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject<GarlaDor.ModelInternal.dotUIModelObjectHighlighter_t>(ref _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportUIObjectSelect. Unlike Invoke_0001, the selector is a simple struct: the
        /// reader first demands a BinarySimpleStruct tag, then decodes the struct with
        /// SimpleStructSerializer.
        /// </summary>
        private void Invoke_0002(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotUIModelObjectSelector_t _impdp2;
            try {
                // Any exception raised here, such as one for a different tag, is caught below and
                // sent as the error reply.
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                // The struct is passed by ref, so the copy held in _impdp2 is what goes back after
                // the call.
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportUIObjectSelect(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            // The result is written before the struct, following the same success layout as every
            // handler here.
            c.SerializeUnmanaged<Int32>(ref _result);
            // The struct returns with the same tag and serializer used to read it. Serialize takes
            // it by in and reads the value ExportUIObjectSelect left in _impdp2.
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportUIObjectPick. It has the same shape as Invoke_0001: a picker wrapper is
        /// read by DeserializeAny and echoed back as an Object after the result.
        /// </summary>
        private void Invoke_0003(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotUIPickerWrapper_t _impdp2;
            try {
                // The wrapper is read without a tag check of its own; DeserializeAny consumes
                // whatever encoding comes next.
                c.DeserializeAny<GarlaDor.ModelInternal.dotUIPickerWrapper_t>(out _impdp2, null);
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportUIObjectPick(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject<GarlaDor.ModelInternal.dotUIPickerWrapper_t>(ref _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportUIObjectsPick with the same dotUIPickerWrapper_t layout as Invoke_0003.
        /// Only the ICDelegate method differs, so the two share their request and reply formats.
        /// </summary>
        private void Invoke_0004(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotUIPickerWrapper_t _impdp2;
            try {
                c.DeserializeAny<GarlaDor.ModelInternal.dotUIPickerWrapper_t>(out _impdp2, null);
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportUIObjectsPick(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject<GarlaDor.ModelInternal.dotUIPickerWrapper_t>(ref _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportTaskObjectAttach. One attacher struct comes in as BinarySimpleStruct, and
        /// the result plus the struct as the call left it go out.
        /// </summary>
        private void Invoke_0005(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotTaskObjectAttacher_t _impdp2;
            try {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                // SimpleStructSerializer is only reached after the tag has been checked. Reading
                // the struct without first reading the tag would misalign every later read.
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportTaskObjectAttach(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreatePart with two by-ref arguments: a part struct, then a contour point
        /// list. Each keeps its own codec, so the request is tag plus struct followed by a
        /// DeserializeAny list, and the reply repeats them in that order after the result.
        /// </summary>
        private void Invoke_0006(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotPart_t _impdp2;
            System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t> _impdp3;
            try {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                // The list must follow the struct on the wire; the reads are sequential, so
                // swapping them would misread both.
                c.DeserializeAny<System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>>(out _impdp3, null);
                // Both arguments go by ref, so both are written back below.
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreatePart(ref _impdp2, ref _impdp3);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            // Each by-ref value gets its own tag. This reply therefore carries three tags in all:
            // Unmanaged for the result, BinarySimpleStruct, and Object.
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject<System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>>(ref _impdp3);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreateAssembly. A single assembly struct goes in and out, with the same
        /// layout as Invoke_0005.
        /// </summary>
        private void Invoke_0007(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotAssembly_t _impdp2;
            try {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreateAssembly(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreateLoftedPlate with three arguments in order: a part struct, a list of
        /// polycurve point lists, and an Int32.
        /// </summary>
        private void Invoke_0008(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotPart_t _impdp2;
            System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>> _impdp3;
            Int32 _impdp4;
            try {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                // The nested list is read as one value; DeserializeAny handles both list levels in
                // a single call.
                c.DeserializeAny<System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>>>(out _impdp3, null);
                // This Int32 read takes no second argument, unlike the list reads. The value is
                // passed by value, so it is not echoed in the reply.
                c.DeserializeAny<Int32>(out _impdp4);
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreateLoftedPlate(ref _impdp2, ref _impdp3, _impdp4);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            // The reply holds three tagged values: the result, the part struct and the nested
            // list. The Int32 argument is absent because the call receives only a copy.
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject<System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>>>(ref _impdp3);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportValidateLoftedPlate. It takes the same nested polycurve list as
        /// Invoke_0008 but without the part or the Int32, so the request holds only the list and
        /// the reply holds the result plus that list.
        /// </summary>
        private void Invoke_0009(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>> _impdp2;
            try {
                c.DeserializeAny<System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>>>(out _impdp2, null);
                // The list goes by ref, so whatever the call leaves in it is written back below.
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportValidateLoftedPlate(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject<System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.ModelInternal.dotPolycurvePoint_t>>>(ref _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCompareObjects. Both Int32 arguments are passed by value, so the success
        /// reply is only the header and the Unmanaged-tagged result.
        /// </summary>
        private void Invoke_0010(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            Int32 _impdp2;
            Int32 _impdp3;
            try {
                // The first value read becomes the first argument; swapping these reads would swap
                // the call's arguments.
                c.DeserializeAny<Int32>(out _impdp2);
                c.DeserializeAny<Int32>(out _impdp3);
                // Neither argument is by ref, so nothing but _result comes out of this call.
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCompareObjects(_impdp2, _impdp3);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            // With no by-ref arguments, the result is the last thing written before Flush.
            c.SerializeUnmanaged<Int32>(ref _result);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreateBoltGroup: two Doubles by value, then a bolt group struct and two
        /// Double lists by ref. The request is read in that order. The reply carries the result,
        /// the struct, the first list and the second list, but neither Double.
        /// </summary>
        private void Invoke_0011(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            Double _impdp2;
            Double _impdp3;
            GarlaDor.ModelInternal.dotBoltGroup_t _impdp4;
            System.Collections.Generic.List<Double> _impdp5;
            System.Collections.Generic.List<Double> _impdp6;
            try {
                c.DeserializeAny<Double>(out _impdp2);
                c.DeserializeAny<Double>(out _impdp3);
                // The struct sits between the Doubles and the lists on the wire, so its tag check
                // comes third.
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp4);
                c.DeserializeAny<System.Collections.Generic.List<Double>>(out _impdp5, null);
                c.DeserializeAny<System.Collections.Generic.List<Double>>(out _impdp6, null);
                // The two Doubles go by value and the other three by ref, which matches what the
                // reply writes back.
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreateBoltGroup(_impdp2, _impdp3, ref _impdp4, ref _impdp5, ref _impdp6);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp4);
            // The two lists are written in parameter order, each behind its own Object tag. The
            // reply therefore holds four tagged values: result, struct, list, list.
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject<System.Collections.Generic.List<Double>>(ref _impdp5);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject<System.Collections.Generic.List<Double>>(ref _impdp6);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreateSplitBoltGroup with exactly the request and reply layout of
        /// Invoke_0011; only the target ICDelegate method differs.
        /// </summary>
        private void Invoke_0012(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            Double _impdp2;
            Double _impdp3;
            GarlaDor.ModelInternal.dotBoltGroup_t _impdp4;
            System.Collections.Generic.List<Double> _impdp5;
            System.Collections.Generic.List<Double> _impdp6;
            try {
                c.DeserializeAny<Double>(out _impdp2);
                c.DeserializeAny<Double>(out _impdp3);
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp4);
                c.DeserializeAny<System.Collections.Generic.List<Double>>(out _impdp5, null);
                c.DeserializeAny<System.Collections.Generic.List<Double>>(out _impdp6, null);
                // The same five arguments as ExportCreateBoltGroup, in the same by-value and
                // by-ref pattern.
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreateSplitBoltGroup(_impdp2, _impdp3, ref _impdp4, ref _impdp5, ref _impdp6);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp4);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject<System.Collections.Generic.List<Double>>(ref _impdp5);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject<System.Collections.Generic.List<Double>>(ref _impdp6);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreateBooleanPart: one struct comes in, and the result plus the updated
        /// struct go out.
        /// </summary>
        private void Invoke_0013(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotBooleanPart_t _impdp2;
            try {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreateBooleanPart(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreateFittingOrCutPlane, with the same single-struct layout as
        /// Invoke_0013.
        /// </summary>
        private void Invoke_0014(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotFittingOrCutPlane_t _impdp2;
            try {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreateFittingOrCutPlane(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreateEdgeChamfer, with the same single-struct layout: tag and struct in,
        /// then result, tag and struct out.
        /// </summary>
        private void Invoke_0015(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotEdgeChamfer_t _impdp2;
            try {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreateEdgeChamfer(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreateSurfaceTreatment: a treatment struct followed by a contour point
        /// list. This is the same pair layout as Invoke_0006 with a different struct type.
        /// </summary>
        private void Invoke_0016(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotSurfaceTreatment_t _impdp2;
            System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t> _impdp3;
            try {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                c.DeserializeAny<System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>>(out _impdp3, null);
                // Both arguments go by ref, and the reply writes them back struct first, list
                // second.
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreateSurfaceTreatment(ref _impdp2, ref _impdp3);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Object);
            c.SerializeObject<System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>>(ref _impdp3);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreateWeld: one weld struct in, and the result plus the struct out.
        /// </summary>
        private void Invoke_0017(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotWeld_t _impdp2;
            try {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreateWeld(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreateSingleRebar with the single-struct layout.
        /// </summary>
        private void Invoke_0018(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotSingleRebar_t _impdp2;
            try {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreateSingleRebar(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreateRebarGroup with the single-struct layout.
        /// </summary>
        private void Invoke_0019(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotRebarGroup_t _impdp2;
            try {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreateRebarGroup(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            c.Flush();
        }
        /// <summary>
        /// Handles ExportCreateRebarMesh with the single-struct layout. If the call throws, the
        /// catch returns before any result is written, so the struct is not sent back.
        /// </summary>
        private void Invoke_0020(Brimeto.Remoting.IRemoteConnection c, int memberToken) {
            // deserialize arguments
            Int32 _result;
            GarlaDor.ModelInternal.dotRebarMesh_t _impdp2;
            try {
                c.DeserializeSpecialExpected<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
                ICDelegateRemotingHost.SimpleStructSerializer.Deserialize(c, out _impdp2);
                _result = ((GarlaDor.ModelInternal.ICDelegate)RealObject).ExportCreateRebarMesh(ref _impdp2);
            }
            catch (System.Exception _exc) {
                Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, _exc);
                c.Flush();
                return;
            }
            Messages.InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // serialize results
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.Unmanaged);
            c.SerializeUnmanaged<Int32>(ref _result);
            c.SerializeSpecial<Brimeto.Remoting.FormatSpecifier>(Brimeto.Remoting.FormatSpecifier.BinarySimpleStruct);
            ICDelegateRemotingHost.SimpleStructSerializer.Serialize(c, in _impdp2);
            c.Flush();
        }
    }
    #endregion
}
