/*
 * Converts the drawing-interface structures passed through ICDelegateRemotingProxy to and from an
 * IRemoteConnection. Each struct type has a Serialize and Deserialize pair, and overload
 * resolution on the value's type picks the pair. Every Serialize writes the shared ApiVersion
 * first, then each field, with a FormatSpecifier control marker before each value. The matching
 * Deserialize reads the version, throws on a mismatch, and reads the fields back in the same
 * order. A field that is itself a struct recurses into its own overload, so each nested struct
 * carries its own version header and field sequence. The two halves of a pair must stay in step,
 * or every later read on the connection is misaligned.
 */
using System;
using GarlaDor;
using GarlaDor.DrawingInternal;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Version stamp written at the head of every struct and compared on every read. All
            /// overloads share it, so sender and receiver must hold the same value or every struct
            /// fails to deserialize, nested ones included.
            /// </summary>
            private static int ApiVersion;
            /// <summary>
            /// Rebuilds an enumerator record in this order: seven int fields, three nested id
            /// structs each behind a StructFormat marker, the filter name as a string behind a
            /// StringFormat marker, and the client id as one unmanaged value.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotEnumerator_t value)
            {
                // Reads the version int that Serialize writes first; no field is read until it
                // passes the check below.
                c.DeserializeAny<int>(out int apiVersion);
                // A mismatch throws InvalidOperationException naming both numbers before any field
                // is read. For example, a sender stamping 3 against a receiver expecting 2 fails
                // here rather than misreading later fields.
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                // The stream carries only markers and values, no field names, so the read order
                // from here must match the write order in Serialize exactly.
                c.DeserializeAny<int>(out value.MoreObjectsLeft);
                c.DeserializeAny<int>(out value.nObjects);
                c.DeserializeAny<int>(out value.Filter);
                c.DeserializeAny<int>(out value.SubFilter);
                c.DeserializeAny<int>(out value.nObjectToStart);
                c.DeserializeAny<int>(out value.aObjectIDs);
                c.DeserializeAny<int>(out value.aObjectTypes);
                // Consumes the StructFormat marker that Serialize writes ahead of each nested
                // struct. The nested overload then reads its own version header, so each nesting
                // level adds another version check.
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                // The compiler picks the overload from the type of FatherId. A version mismatch
                // inside that nested struct throws out of this call as well, leaving value
                // unfinished.
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.FatherId);
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.DrawingId);
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.ModelObjectId);
                // Strings also need their StringFormat marker read explicitly before
                // DeserializeString, mirroring the SerializeControlData call that precedes
                // SerializeString.
                c.DeserializeSpecialExpected(FormatSpecifier.StringFormat);
                c.DeserializeString(out value.aFilterName);
                // ClientId is read as one dotClientId_t block, matching SerializeUnmanaged on the
                // write side, so its memory layout must be the same on both ends.
                c.DeserializeAny<dotClientId_t>(out value.ClientId);
            }

            /// <summary>
            /// Writes the enumerator in the order Deserialize expects: version, five scalar ints,
            /// the two object fields, three nested structs, the filter name and the client id. Each
            /// value is preceded by a SerializeControlData call carrying the specifier for how it
            /// is encoded.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotEnumerator_t value)
            {
                // SerializeControlData takes the specifier by ref, so the code assigns it afresh
                // before every call instead of reusing whatever the previous call left in it.
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                // The version goes out first under an Unmanaged marker; every Deserialize overload
                // reads it back with DeserializeAny<int> before anything else.
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.MoreObjectsLeft);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.nObjects);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.Filter);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.SubFilter);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.nObjectToStart);
                formatSpecifier = FormatSpecifier.UnmanagedArray;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.aObjectIDs);
                formatSpecifier = FormatSpecifier.UnmanagedArray;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.aObjectTypes);
                // Each nested struct gets a StructFormat marker here and then writes its own
                // version and fields through the overload for its type, so the stream holds one
                // version header per struct level.
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.FatherId);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.DrawingId);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.ModelObjectId);
                // The filter name is written with SerializeString under a StringFormat marker, the
                // pair that Deserialize consumes with DeserializeSpecialExpected and
                // DeserializeString.
                formatSpecifier = FormatSpecifier.StringFormat;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeString(value.aFilterName);
                // ClientId closes the record as an unmanaged block, the last value Deserialize
                // reads for this type.
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.ClientId);
            }

            /// <summary>
            /// An arc is read as its open-graphic-object part and its attribute struct, each behind
            /// a StructFormat marker, then two points and a radius. One arc on the stream runs: arc
            /// version, marker, nested object with its own version, marker, attributes with their
            /// own version, StartPoint, EndPoint, Radius.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrArc_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.OpenGraphicObject);
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.ArcAttributes);
                // Points are read as whole dotPoint_t blocks rather than coordinate by coordinate,
                // which matches SerializeUnmanaged on the write side.
                c.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out value.StartPoint);
                c.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out value.EndPoint);
                c.DeserializeAny<double>(out value.Radius);
            }

            /// <summary>
            /// Writes the arc in the exact order its Deserialize reads it. Adding a field means
            /// inserting it at the same position in both methods.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrArc_t value)
            {
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.OpenGraphicObject);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.ArcAttributes);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.StartPoint);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.EndPoint);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.Radius);
            }

            /// <summary>
            /// Arc attributes hold only the open-graphic-object attributes. On the stream this
            /// struct is its own version, one StructFormat marker, then the nested struct's version
            /// and fields, so a single field costs two version checks.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrArcAttributes_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.OpenGraphicObjectAttributes);
            }

            public static void Serialize(IRemoteConnection c, in dotGrArcAttributes_t value)
            {
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.OpenGraphicObjectAttributes);
            }

            /// <summary>
            /// Reads only the attribute file name; apart from the version header, this struct has
            /// no other content on the stream.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrAttributes_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                // The file name travels as a string, so the StringFormat marker must be consumed
                // before DeserializeString or the read would start on the marker.
                c.DeserializeSpecialExpected(FormatSpecifier.StringFormat);
                c.DeserializeString(out value.AttributeFilename);
            }

            /// <summary>
            /// Mirror of the read above: version, StringFormat marker, then the file name.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrAttributes_t value)
            {
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.StringFormat;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeString(value.AttributeFilename);
            }

            /// <summary>
            /// Reads the model object id, file name, query type, client id and return value, in
            /// that order. QueryType and ReturnValue travel here as plain ints rather than as the
            /// enum types used by dotGrDatabaseObject_t.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrAutomation_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                c.DeserializeAny<int>(out value.ModelObjectId);
                c.DeserializeSpecialExpected(FormatSpecifier.StringFormat);
                c.DeserializeString(out value.FileName);
                // QueryType is read as an int, so any value the sender wrote is accepted here
                // without a range check.
                c.DeserializeAny<int>(out value.QueryType);
                c.DeserializeAny<dotClientId_t>(out value.ClientId);
                c.DeserializeAny<int>(out value.ReturnValue);
            }

            /// <summary>
            /// ReturnValue is written along with the input fields, so it crosses the connection
            /// whichever way this struct is sent.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrAutomation_t value)
            {
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.ModelObjectId);
                formatSpecifier = FormatSpecifier.StringFormat;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeString(value.FileName);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.QueryType);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.ClientId);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.ReturnValue);
            }

            /// <summary>
            /// Bolt attributes start with a nested common-attributes struct, then color, symbol and
            /// symbol contents as ints, and end with the custom presentation string.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrBoltAttributes_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                // The nested common attributes come before every scalar field, so any failure
                // reading them stops the read before Color is touched.
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.CommonAttributes);
                c.DeserializeAny<int>(out value.Color);
                c.DeserializeAny<int>(out value.Symbol);
                c.DeserializeAny<int>(out value.SymbolContents);
                c.DeserializeSpecialExpected(FormatSpecifier.StringFormat);
                c.DeserializeString(out value.CustomPresentation);
            }

            /// <summary>
            /// Writes the bolt attributes in the same order: nested struct under StructFormat,
            /// three Unmanaged ints, then the string under StringFormat.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrBoltAttributes_t value)
            {
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.CommonAttributes);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.Color);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.Symbol);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.SymbolContents);
                formatSpecifier = FormatSpecifier.StringFormat;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeString(value.CustomPresentation);
            }

            /// <summary>
            /// A circle is its closed-graphic-object part, its circle attributes, one center point
            /// and a radius. Compared with the arc, it has a single point instead of start and end
            /// points.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrCircle_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.ClosedGraphicObject);
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.CircleAttributes);
                c.DeserializeAny<GarlaDor.Internal.dotPoint_t>(out value.CenterPoint);
                c.DeserializeAny<double>(out value.Radius);
            }

            /// <summary>
            /// Writes base, attributes, center and radius in the order Deserialize reads them, each
            /// behind its own control marker.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrCircle_t value)
            {
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.ClosedGraphicObject);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.CircleAttributes);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.CenterPoint);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.Radius);
            }

            /// <summary>
            /// Circle attributes wrap only the closed-graphic-object attributes, so the stream
            /// holds this struct's version, a StructFormat marker, and then the nested struct's own
            /// version and fields.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrCircleAttributes_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.ClosedGraphicObjectAttributes);
            }

            public static void Serialize(IRemoteConnection c, in dotGrCircleAttributes_t value)
            {
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.ClosedGraphicObjectAttributes);
            }

            /// <summary>
            /// A cloning handler holds three nested structs, Command, Parameter and
            /// OutputParameter, each behind a StructFormat marker, and ends with ClientId as an
            /// unmanaged block.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrCloningHandler_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.Command);
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.Parameter);
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.OutputParameter);
                // ClientId is the only non-struct field in this record, and it is read last to
                // match its position in Serialize.
                c.DeserializeAny<dotClientId_t>(out value.ClientId);
            }

            /// <summary>
            /// Writes the three nested structs before ClientId. Swapping any two of them would make
            /// the receiver decode one struct's bytes with another struct's overload.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrCloningHandler_t value)
            {
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.Command);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.Parameter);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.OutputParameter);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.ClientId);
            }

            /// <summary>
            /// Reads only the nested GraphicObject behind its StructFormat marker; this struct
            /// contributes nothing on the stream but its own version header.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrClosedGraphicObject_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.GraphicObject);
            }

            public static void Serialize(IRemoteConnection c, in dotGrClosedGraphicObject_t value)
            {
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.GraphicObject);
            }

            /// <summary>
            /// Reads graphic-object attributes and hatch attributes as nested structs, then the
            /// BehingModelObjects flag as an unmanaged bool.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrClosedGraphicObjectAttributes_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.GraphicObjectAttributes);
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.HatchAttributes);
                // The flag is read with DeserializeAny<bool> and written with SerializeUnmanaged,
                // so both sides must agree on the unmanaged size of bool.
                c.DeserializeAny<bool>(out value.BehingModelObjects);
            }

            /// <summary>
            /// Writes the two nested attribute structs under StructFormat markers and the flag
            /// under an Unmanaged marker, in the order Deserialize expects.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrClosedGraphicObjectAttributes_t value)
            {
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.GraphicObjectAttributes);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.HatchAttributes);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.BehingModelObjects);
            }

            /// <summary>
            /// A cloud is its closed-graphic-object part, its cloud attributes and a Bulge value
            /// read as a double.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrCloud_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.ClosedGraphicObject);
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.CloudAttributes);
                c.DeserializeAny<double>(out value.Bulge);
            }

            /// <summary>
            /// Bulge is written last as an unmanaged double, after the two nested structs.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotGrCloud_t value)
            {
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.ClosedGraphicObject);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.CloudAttributes);
                formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(value.Bulge);
            }

            /// <summary>
            /// Cloud attributes, like circle attributes, wrap only the closed-graphic-object
            /// attributes behind one StructFormat marker.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrCloudAttributes_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.ClosedGraphicObjectAttributes);
            }

            public static void Serialize(IRemoteConnection c, in dotGrCloudAttributes_t value)
            {
                FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref formatSpecifier);
                c.SerializeUnmanaged(ApiVersion);
                formatSpecifier = FormatSpecifier.StructFormat;
                c.SerializeControlData(ref formatSpecifier);
                ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(c, in value.ClosedGraphicObjectAttributes);
            }

            /// <summary>
            /// A database object is three identifier structs, each behind a StructFormat marker,
            /// then QueryType and ReturnValue as enum values, then ClientId and ClientData as
            /// unmanaged blocks.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotGrDatabaseObject_t value)
            {
                c.DeserializeAny<int>(out int apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
	            }
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.Identifier);
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.DrawingIdentifier);
                c.DeserializeSpecialExpected(FormatSpecifier.StructFormat);
                ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(c, out value.ViewIdentifier);
                // The enums are read directly as QueryTypeEnum and ReturnValuesEnum, so their
                // underlying size must match what the sender wrote. Values outside the defined
                // members are not rejected here.
                c.DeserializeAny<QueryTypeEnum>(out value.QueryType);
                c.DeserializeAny<ReturnValuesEnum>(out value.ReturnValue);
                c.DeserializeAny<dotClientId_t>(out value.ClientId);
                // The global:: qualifier resolves dotClientData_t from the global namespace rather
                // than from the GarlaDor namespaces imported above. ClientData is the last value
                // of this record.
                c.DeserializeAny<global::dotClientData_t>(out value.ClientData);
            }
        }
    }
}
