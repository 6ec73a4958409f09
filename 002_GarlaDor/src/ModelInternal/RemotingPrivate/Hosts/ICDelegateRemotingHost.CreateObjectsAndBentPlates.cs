/*
 * Server-side handlers for a block of remote calls on an ICDelegate object. Each Invoke_NNNN
 * method reads one call's arguments from an IRemoteConnection, forwards them to the matching
 * Export method on base.RealObject, and writes the reply back to the same connection. Every
 * handler has one shape: deserialize the arguments and call the method, then either write an error
 * header carrying the exception, or write a success header, the int result and any by-ref
 * arguments, and finally flush. The handlers share no state besides the connection and the wrapped
 * object. Reads and writes on c must therefore happen in exactly the order the calling side writes
 * and reads them.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using GarlaDor.ModelInternal.RemotingPrivate;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        /// <summary>
        /// Handles one call whose single argument is a dotRebarStrand_t struct passed by reference.
        /// memberToken does not steer the work here; it is only passed into whichever response
        /// header gets written.
        /// </summary>
        private void Invoke_0021(IRemoteConnection c, int memberToken)
        {
            // _RetVal is assigned only inside the try. The compiler accepts its use below because
            // the catch path returns before reaching the success writes.
            int _RetVal;
            dotRebarStrand_t _rebarStrand;

            // The try wraps deserialization as well as the call. A failed read, a failed cast of
            // RealObject to ICDelegate, or an exception from ExportCreateRebarStrand all end in
            // the same error reply.
            try
            {
                // Consumes the SimpleStruct format tag that precedes the struct body on the wire;
                // SimpleStructSerializer then reads the struct bytes.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _rebarStrand);
                // The struct is passed by ref, so whatever the callee leaves in _rebarStrand is
                // what gets sent back after the return value.
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateRebarStrand(ref _rebarStrand);
            }
            catch (Exception e)
            {
                // Error reply: the header carries the exception and nothing else follows, so the
                // caller receives neither a return value nor the by-ref struct.
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                // Flushes here as on the success path, so the error reply is pushed out before the
                // handler returns.
                c.Flush();
                return;
            }
            // A null exception marks success. The values after it must appear in the order the
            // caller reads them: the return value first, then each by-ref argument in parameter
            // order.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // Each written value is preceded by its own format tag: SimpleUnmanaged for the int
            // result, SimpleStruct for structs, and Object for lists.
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _rebarStrand);
            c.Flush();
        }

        /// <summary>
        /// Same shape as Invoke_0021 for a dotRebarSplice_t: one by-ref struct comes in, and the
        /// int result plus the struct as the callee left it go out.
        /// </summary>
        private void Invoke_0022(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotRebarSplice_t _splice;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _splice);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateRebarSplice(ref _splice);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _splice);
            c.Flush();
        }

        /// <summary>
        /// Same shape for a control plane built from a dotControlObject_t. Invoke_0024 and
        /// Invoke_0025 start from the same struct type and add point lists after it.
        /// </summary>
        private void Invoke_0023(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotControlObject_t _controlObject;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _controlObject);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateControlPlane(ref _controlObject);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _controlObject);
            c.Flush();
        }

        /// <summary>
        /// Handles a control polycurve: a dotControlObject_t struct followed by a list of polycurve
        /// points. Both are passed by ref and both are written back in that order.
        /// </summary>
        private void Invoke_0024(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotControlObject_t _controlObject;
            List<dotPolycurvePoint_t> _points;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _controlObject);
                // Unlike the struct, the list is read through DeserializeAny with no expected-tag
                // read before it in this method, and it must follow the struct on the wire.
                c.DeserializeAny(out _points, null);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateControlPolycurve(ref _controlObject, ref _points);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _controlObject);
            // Lists go back under the Object tag through SerializeObject, after the struct,
            // matching the order in which they were read.
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref _points);
            c.Flush();
        }

        /// <summary>
        /// Handles a control spline from one dotControlObject_t and two contour point lists. The
        /// lower list is read before the upper list and written back in the same order. Swapping
        /// either pair would hand each list to the wrong parameter on the other side of the
        /// connection.
        /// </summary>
        private void Invoke_0025(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotControlObject_t _controlObject;
            List<dotContourPoint_t> _lowerPoints;
            List<dotContourPoint_t> _upperPoints;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _controlObject);
                c.DeserializeAny(out _lowerPoints, null);
                c.DeserializeAny(out _upperPoints, null);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateControlSpline(ref _controlObject, ref _lowerPoints, ref _upperPoints);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _controlObject);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref _lowerPoints);
            c.SerializeControlData(FormatSpecifier.Object);
            c.SerializeObject(ref _upperPoints);
            c.Flush();
        }

        /// <summary>
        /// Grid plane creation with a single by-ref dotGridPlane_t in and out, the same shape as
        /// Invoke_0021.
        /// </summary>
        private void Invoke_0026(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotGridPlane_t _gridPlane;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _gridPlane);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateGridPlane(ref _gridPlane);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _gridPlane);
            c.Flush();
        }

        /// <summary>
        /// Grid creation with one by-ref dotGrid_t. The success reply carries the result and the
        /// struct as ExportCreateGrid left it.
        /// </summary>
        private void Invoke_0027(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotGrid_t _grid;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _grid);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateGrid(ref _grid);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _grid);
            c.Flush();
        }

        /// <summary>
        /// Reference model creation with one by-ref dotReferenceModel_t, following the
        /// single-struct pattern.
        /// </summary>
        private void Invoke_0028(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotReferenceModel_t _referenceModel;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _referenceModel);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateReferenceModel(ref _referenceModel);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _referenceModel);
            c.Flush();
        }

        /// <summary>
        /// Creates a reference model object attribute enumerator from a
        /// dotReferenceModelObjectAttributeEnumerator_t. The struct is sent back so the caller sees
        /// it as the callee left it.
        /// </summary>
        private void Invoke_0029(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotReferenceModelObjectAttributeEnumerator_t _enumeratorAttributes;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _enumeratorAttributes);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateReferenceModelObjectAttributeEnumerator(ref _enumeratorAttributes);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _enumeratorAttributes);
            c.Flush();
        }

        /// <summary>
        /// Single-struct handler for a dotReferenceModelObjectAttribute_t, forwarded to
        /// ExportCreateReferenceModelObjectAttribute.
        /// </summary>
        private void Invoke_0030(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotReferenceModelObjectAttribute_t _attribute;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _attribute);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateReferenceModelObjectAttribute(ref _attribute);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _attribute);
            c.Flush();
        }

        /// <summary>
        /// Task creation with one by-ref dotTask_t, using the same read, call and reply shape as
        /// the handlers above.
        /// </summary>
        private void Invoke_0031(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotTask_t _task;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _task);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateTask(ref _task);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _task);
            c.Flush();
        }

        /// <summary>
        /// Task dependency creation with one by-ref dotTaskDependency_t, using the same read, call
        /// and reply shape.
        /// </summary>
        private void Invoke_0032(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotTaskDependency_t _taskDependency;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _taskDependency);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateTaskDependency(ref _taskDependency);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _taskDependency);
            c.Flush();
        }

        /// <summary>
        /// Task worktype creation with one by-ref dotTaskWorktype_t.
        /// </summary>
        private void Invoke_0033(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotTaskWorktype_t _taskWorktype;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _taskWorktype);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateTaskWorktype(ref _taskWorktype);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _taskWorktype);
            c.Flush();
        }

        /// <summary>
        /// Creates a load from two structs, common attributes first and class attributes second,
        /// each passed by ref.
        /// </summary>
        private void Invoke_0034(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotLoadCommonAttributes_t _loadCommonAttrs;
            dotLoadClassAttributes_t _loadClassAttrs;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _loadCommonAttrs);
                // Each struct has its own SimpleStruct tag on the wire, so the tag is consumed
                // again before the second struct.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _loadClassAttrs);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateLoad(ref _loadCommonAttrs, ref _loadClassAttrs);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _loadCommonAttrs);
            // The class attributes follow the common attributes in the reply too, each behind its
            // own tag, mirroring the read order.
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _loadClassAttrs);
            c.Flush();
        }

        /// <summary>
        /// Load group creation with one by-ref dotLoadGroup_t.
        /// </summary>
        private void Invoke_0035(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotLoadGroup_t _loadGroup;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _loadGroup);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateLoadGroup(ref _loadGroup);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _loadGroup);
            c.Flush();
        }

        /// <summary>
        /// Component creation from a dotBaseComponent_t, with a single by-ref struct in and out.
        /// </summary>
        private void Invoke_0036(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            dotBaseComponent_t _component;

            try
            {
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _component);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateComponent(ref _component);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _component);
            c.Flush();
        }

        /// <summary>
        /// Creates a bent plate from three ints passed by value. The success reply therefore holds
        /// only the int result; nothing else is written back.
        /// </summary>
        private void Invoke_0037(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            int _faceIndOuter;
            int _partNumber;
            int _assemblyNumber;

            try
            {
                // Plain values are read with DeserializeAny, and the overload is chosen by the out
                // variable's type. No expected-tag read comes before them here. The order must be
                // face index, part number, then assembly number.
                c.DeserializeAny(out _faceIndOuter);
                c.DeserializeAny(out _partNumber);
                c.DeserializeAny(out _assemblyNumber);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateBentPlateByParts(_faceIndOuter, _partNumber, _assemblyNumber);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            // With no by-ref arguments, the reply ends right after the result.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.Flush();
        }

        /// <summary>
        /// Same as Invoke_0037, except the third argument is a double radius instead of an assembly
        /// number. The double overload of DeserializeAny is picked by the type of _radius.
        /// </summary>
        private void Invoke_0038(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            int _faceIndOuter;
            int _partNumber;
            double _radius;

            try
            {
                c.DeserializeAny(out _faceIndOuter);
                c.DeserializeAny(out _partNumber);
                c.DeserializeAny(out _radius);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateBentPlateByPartsAndRadius(_faceIndOuter, _partNumber, _radius);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.Flush();
        }

        /// <summary>
        /// Conical bent plate from two ints and two doubles. _radiusFirst must be read before
        /// _radiusLast, because both are doubles and only their position tells them apart.
        /// </summary>
        private void Invoke_0039(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            int _faceIndOuter;
            int _partNumber;
            double _radiusFirst;
            double _radiusLast;

            try
            {
                c.DeserializeAny(out _faceIndOuter);
                c.DeserializeAny(out _partNumber);
                c.DeserializeAny(out _radiusFirst);
                c.DeserializeAny(out _radiusLast);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateConicalBentPlateByPartsAndRadiusAperture(_faceIndOuter, _partNumber, _radiusFirst, _radiusLast);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.Flush();
        }

        /// <summary>
        /// Same argument layout as Invoke_0039, with the two doubles being the outer radius and
        /// then the inner radius; again, only position separates them.
        /// </summary>
        private void Invoke_0040(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            int _faceIndOuter;
            int _partNumber;
            double _radiusOuter;
            double _radiusInner;

            try
            {
                c.DeserializeAny(out _faceIndOuter);
                c.DeserializeAny(out _partNumber);
                c.DeserializeAny(out _radiusOuter);
                c.DeserializeAny(out _radiusInner);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateConicalBentPlateByPartsAndTwoRadiuses(_faceIndOuter, _partNumber, _radiusOuter, _radiusInner);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            c.Flush();
        }

        /// <summary>
        /// Creates a bent plate from faces: two ints, two polygon structs and an int scale, read in
        /// that order. Only the polygons are passed by ref, so only they follow the result in the
        /// reply.
        /// </summary>
        private void Invoke_0041(IRemoteConnection c, int memberToken)
        {
            int _RetVal;
            int _faceIndOuter;
            int _partNumber;
            dotPolygon_t _outerPolygon;
            dotPolygon_t _innerPolygon;
            int _scale;

            try
            {
                c.DeserializeAny(out _faceIndOuter);
                c.DeserializeAny(out _partNumber);
                // Each polygon has its own SimpleStruct tag, consumed before its body. The ints
                // around the polygons have no expected-tag read here.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _outerPolygon);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.SimpleStruct);
                SimpleStructSerializer.Deserialize(c, out _innerPolygon);
                // _scale comes last on the wire, after both polygons.
                c.DeserializeAny(out _scale);
                _RetVal = ((ICDelegate)base.RealObject).ExportCreateBentPlateByFaces(_faceIndOuter, _partNumber, ref _outerPolygon, ref _innerPolygon, _scale);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.SimpleUnmanaged);
            c.SerializeUnmanaged(ref _RetVal);
            // The outer polygon is written back before the inner one, the order in which they were
            // read. The ints and _scale are passed by value and are not sent back.
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _outerPolygon);
            c.SerializeControlData(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Serialize(c, in _innerPolygon);
            c.Flush();
        }
    }
}
