/*
 * Converts several interop structures to and from an IRemoteConnection stream through Serialize
 * and Deserialize overloads on a nested partial serializer class of the remoting proxy. Every
 * writer here emits a Structure3 mark and the shared ApiVersion first. It then writes the fields
 * in a fixed order, each behind a FormatSpecifier control mark: Structure3 or Structure4 for
 * fixed-size values, String5 for strings, ArrayStruct for arrays, and Structure7 for nested
 * structures handed to another overload. Every reader here checks the version and throws
 * InvalidOperationException on a mismatch. It then reads the fields in the same order, checking
 * the String5 and Structure7 marks explicitly, so a writer and its reader must change together,
 * field for field.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    using GarlaDor;
    using GarlaDor.Datatype;
    using GarlaDor.Geometry3d;
    using GarlaDor.Internal;
    using GarlaDor.Model;
    using GarlaDor.Model.UI;
    using Brimeto.Remoting;
    using Brimeto.Remoting.Proxies;
    using System;

    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Writes a numeration set as the version followed by a single array of numeration
            /// lines. The array goes through SerializeObject under one ArrayStruct mark, so no
            /// per-element marks are written by this method.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotDstvNumerations value)
            {
                // The specifier local is passed by ref, so it is assigned again before every
                // control write instead of being trusted to keep its earlier value; the same
                // pattern repeats in every writer below.
                FormatSpecifier specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                // The version precedes all fields so that the matching reader can reject a stream
                // from a different ApiVersion before it interprets any field bytes.
                c.SerializeUnmanaged<int>(in ApiVersion);
                specifier = FormatSpecifier.ArrayStruct;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                // The whole DstvNumerationLines array is handed over as one object; its length and
                // element encoding are whatever SerializeObject produces for
                // dotDstvNumerationLine[].
                c.SerializeObject<dotDstvNumerationLine[]>(in value.DstvNumerationLines);
            }
            /// <summary>
            /// Rebuilds an edge chamfer in exactly the order the Serialize overload for
            /// dotEdgeChamfer_t writes it. Fixed-size fields are taken with DeserializeAny, and
            /// explicit mark checks are made only before the nested Boolean structure and the
            /// trailing name string.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotEdgeChamfer_t value)
            {
                // The version is the first value the writer puts after its leading Structure3
                // mark, so it must be read before any field.
                int version;
                c.DeserializeAny<int>(out version);
                // A stream written with a different ApiVersion, for example 7 read by a side whose
                // ApiVersion is 8, stops here with an InvalidOperationException naming both
                // numbers, and the caller receives no chamfer.
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                // Consumes the Structure7 mark that the writer places just before the nested
                // Boolean structure; if a field is added or moved on one side only, this mark no
                // longer lines up.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Structure7);
                // The nested reader is chosen by overload resolution on the static type of
                // value.Boolean, so changing that field's type changes which overload runs on both
                // sides.
                Deserialize(c, out value.Boolean);
                // Chamfer, the two end points, the two end types and the two bevel dimensions
                // follow in the same seven-field order the writer uses.
                c.DeserializeAny<dotChamfer_t>(out value.Chamfer);
                c.DeserializeAny<dotPoint_t>(out value.FirstEnd);
                c.DeserializeAny<dotPoint_t>(out value.SecondEnd);
                c.DeserializeAny<int>(out value.FirstChamferEndType);
                c.DeserializeAny<double>(out value.FirstBevelDimension);
                c.DeserializeAny<int>(out value.SecondChamferEndType);
                c.DeserializeAny<double>(out value.SecondBevelDimension);
                // Strings are the one field kind whose String5 mark the reader checks before
                // reading it.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String5);
                c.DeserializeString(out value.aName);
            }
            /// <summary>
            /// Writes the version and then nine fields: the nested Boolean structure under
            /// Structure7 through the overload for its type, seven fixed-size values each under
            /// Structure3, and the name under String5.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotEdgeChamfer_t value)
            {
                FormatSpecifier specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in ApiVersion);
                specifier = FormatSpecifier.Structure7;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                // The nested writer runs between this Structure7 mark and the next Structure3
                // mark, so its output sits inline in the same stream and the reader must recurse
                // at the same point.
                Serialize(c, in value.Boolean);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                // Each unmanaged value is passed with in, so the struct fields are handed over by
                // reference rather than copied into the call.
                c.SerializeUnmanaged<dotChamfer_t>(in value.Chamfer);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<dotPoint_t>(in value.FirstEnd);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<dotPoint_t>(in value.SecondEnd);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in value.FirstChamferEndType);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(in value.FirstBevelDimension);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in value.SecondChamferEndType);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(in value.SecondBevelDimension);
                // The name is written last, after all fixed-size values, which is also where the
                // reader expects its String5 mark.
                specifier = FormatSpecifier.String5;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeString(value.aName);
            }
            /// <summary>
            /// Reads an edge record: a count, an edge type and a start and an end point stored as
            /// six separate doubles. The structure has no strings or nested structures, so no mark
            /// is checked after the version.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotEdges_t value)
            {
                int version;
                c.DeserializeAny<int>(out version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                // nEdges is read as a plain int; nothing in this method ties it to the coordinates
                // that follow, which are always exactly one start point and one end point.
                c.DeserializeAny<int>(out value.nEdges);
                c.DeserializeAny<int>(out value.EdgeType);
                // The coordinates arrive as StartX, StartY, StartZ, then EndX, EndY, EndZ; the
                // writer uses the same order, and swapping any two would silently move the edge.
                c.DeserializeAny<double>(out value.StartX);
                c.DeserializeAny<double>(out value.StartY);
                c.DeserializeAny<double>(out value.StartZ);
                c.DeserializeAny<double>(out value.EndX);
                c.DeserializeAny<double>(out value.EndY);
                c.DeserializeAny<double>(out value.EndZ);
            }
            /// <summary>
            /// Writes the version, then nEdges under a Structure3 mark, then EdgeType and the six
            /// coordinates each under a Structure4 mark.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotEdges_t value)
            {
                FormatSpecifier specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in ApiVersion);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in value.nEdges);
                // From EdgeType onward each value is passed by value rather than with in and
                // carries Structure4 instead of Structure3; the reader takes all of them with
                // DeserializeAny, so only their order is tied to it.
                specifier = FormatSpecifier.Structure4;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(value.EdgeType);
                specifier = FormatSpecifier.Structure4;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(value.StartX);
                specifier = FormatSpecifier.Structure4;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(value.StartY);
                specifier = FormatSpecifier.Structure4;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(value.StartZ);
                specifier = FormatSpecifier.Structure4;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(value.EndX);
                specifier = FormatSpecifier.Structure4;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(value.EndY);
                specifier = FormatSpecifier.Structure4;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(value.EndZ);
            }
            /// <summary>
            /// Reads enumerator state. It takes counters and filters, the identifier array, an
            /// object type, the nested AdditionalId, a filter name, a min and a max point, a view
            /// id, a modification stamp, a client id and a final flag.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotEnumerator_t value)
            {
                int version;
                c.DeserializeAny<int>(out version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                // MoreObjectsLeft and nObjects are ints read in this order; the writer sends them
                // in the same order right after the version.
                c.DeserializeAny<int>(out value.MoreObjectsLeft);
                c.DeserializeAny<int>(out value.nObjects);
                // Filter is read directly as the ModelObjectEnumerator.EnumeratorTypeEnum type,
                // matching the writer, which sends it as that enum type rather than as an int.
                c.DeserializeAny<ModelObjectEnumerator.EnumeratorTypeEnum>(out value.Filter);
                c.DeserializeAny<int>(out value.SubFilter);
                c.DeserializeAny<int>(out value.nObjectToStart);
                // The identifier array is read with an extra null argument to DeserializeAny; the
                // writer sends it through SerializeObject under an ArrayStruct mark.
                c.DeserializeAny<dotIdentifier_t[]>(out value.aObjects, (object)null);
                c.DeserializeAny<ModelObject.ModelObjectEnum>(out value.aObjectTypes);
                // The Structure7 mark guards the nested AdditionalId structure, which is read by
                // the overload matching its type.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Structure7);
                Deserialize(c, out value.AdditionalId);
                // The filter name and, further down, the modification stamp are the two strings in
                // this structure, each preceded by a String5 mark that is checked.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String5);
                c.DeserializeString(out value.aFilterName);
                // MinPoint and MaxPoint are read as two separate points in that order; swapping
                // them in either method would exchange the two values without any error.
                c.DeserializeAny<dotPoint_t>(out value.MinPoint);
                c.DeserializeAny<dotPoint_t>(out value.MaxPoint);
                c.DeserializeAny<int>(out value.ViewId);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String5);
                c.DeserializeString(out value.ModificationStamp);
                c.DeserializeAny<dotClientId_t>(out value.ClientId);
                // The trailing bool is the last field; any field added after it must be appended
                // to both this reader and the writer below.
                c.DeserializeAny<bool>(out value.ReturnAlsoIfObjectIsCreatedAndDeletedAfterEvent);
            }
            /// <summary>
            /// Writes fifteen fields after the version, each under a mark chosen by kind:
            /// Structure3 for most fixed-size values, ArrayStruct for the identifier array,
            /// Structure4 for the object type, Structure7 for the nested id and String5 for the two
            /// strings.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotEnumerator_t value)
            {
                FormatSpecifier specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in ApiVersion);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in value.MoreObjectsLeft);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in value.nObjects);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<ModelObjectEnumerator.EnumeratorTypeEnum>(in value.Filter);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in value.SubFilter);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in value.nObjectToStart);
                // The identifier array is passed as one object under a single ArrayStruct mark; no
                // separate length is written by this method, and nObjects is sent independently
                // above.
                specifier = FormatSpecifier.ArrayStruct;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeObject<dotIdentifier_t[]>(in value.aObjects);
                // aObjectTypes is passed by value under Structure4, unlike the Filter enum above,
                // which goes by in reference under Structure3.
                specifier = FormatSpecifier.Structure4;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<ModelObject.ModelObjectEnum>(value.aObjectTypes);
                // The nested AdditionalId is written by the overload for its type directly after
                // this Structure7 mark, matching the point where the reader recurses.
                specifier = FormatSpecifier.Structure7;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                Serialize(c, in value.AdditionalId);
                specifier = FormatSpecifier.String5;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeString(value.aFilterName);
                // The two points, the view id, the stamp, the client id and the flag follow in the
                // same order the reader uses.
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<dotPoint_t>(in value.MinPoint);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<dotPoint_t>(in value.MaxPoint);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in value.ViewId);
                specifier = FormatSpecifier.String5;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeString(value.ModificationStamp);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<dotClientId_t>(in value.ClientId);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<bool>(in value.ReturnAlsoIfObjectIsCreatedAndDeletedAfterEvent);
            }
            /// <summary>
            /// Reads export selection settings: twelve bool flags in a fixed order followed by two
            /// strings. The flags carry no names in the stream, so only their position identifies
            /// each one.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotExportSelectionInfo_t value)
            {
                int version;
                c.DeserializeAny<int>(out version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                // The flags run from assemblies through onlyProperties; inserting a flag in the
                // middle of this list on one side only would shift every later flag.
                c.DeserializeAny<bool>(out value.assemblies);
                c.DeserializeAny<bool>(out value.allAssemblyParts);
                c.DeserializeAny<bool>(out value.parts);
                c.DeserializeAny<bool>(out value.rebars);
                c.DeserializeAny<bool>(out value.bolts);
                c.DeserializeAny<bool>(out value.welds);
                c.DeserializeAny<bool>(out value.surfaces);
                c.DeserializeAny<bool>(out value.surfaceTreatments);
                c.DeserializeAny<bool>(out value.grids);
                c.DeserializeAny<bool>(out value.spatialHierarchy);
                c.DeserializeAny<bool>(out value.pours);
                c.DeserializeAny<bool>(out value.onlyProperties);
                // The selection info file and the export layers string each need their String5
                // mark, checked in the same order the writer sends them.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String5);
                c.DeserializeString(out value.selectionInfoFile);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String5);
                c.DeserializeString(out value.aExportLayersAs);
            }
            /// <summary>
            /// Writes the version, the twelve flags each under Structure3 in reader order, and then
            /// the two strings each under String5.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotExportSelectionInfo_t value)
            {
                FormatSpecifier specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in ApiVersion);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<bool>(in value.assemblies);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<bool>(in value.allAssemblyParts);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<bool>(in value.parts);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<bool>(in value.rebars);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<bool>(in value.bolts);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<bool>(in value.welds);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<bool>(in value.surfaces);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<bool>(in value.surfaceTreatments);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<bool>(in value.grids);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<bool>(in value.spatialHierarchy);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<bool>(in value.pours);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                // onlyProperties is the last flag, so the string section begins directly after it
                // on both sides.
                c.SerializeUnmanaged<bool>(in value.onlyProperties);
                specifier = FormatSpecifier.String5;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeString(value.selectionInfoFile);
                specifier = FormatSpecifier.String5;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeString(value.aExportLayersAs);
            }
            /// <summary>
            /// Reads an external draw operation: an operation code, two strings, the nested
            /// ModelObjectId, a color, a view id and a Success int, in the same order the writer
            /// sends them.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotExternalDrawOperation_t value)
            {
                int version;
                c.DeserializeAny<int>(out version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                // The operation code comes first and is read as a plain int; this method does not
                // check its value.
                c.DeserializeAny<int>(out value.Operation);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String5);
                c.DeserializeString(out value.aGUID);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String5);
                c.DeserializeString(out value.aSchema);
                // The Structure7 mark sits between the schema string and the nested ModelObjectId,
                // which is read by the overload matching its type.
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Structure7);
                Deserialize(c, out value.ModelObjectId);
                c.DeserializeAny<dotColor_t>(out value.Color);
                c.DeserializeAny<int>(out value.ViewId);
                // Success is carried as an int rather than a bool, and both reader and writer use
                // int for it.
                c.DeserializeAny<int>(out value.Success);
            }
            /// <summary>
            /// Writes the version, the operation code, the two strings under String5, the nested id
            /// under Structure7, and then the color, view id and Success each under Structure3.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotExternalDrawOperation_t value)
            {
                FormatSpecifier specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in ApiVersion);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in value.Operation);
                specifier = FormatSpecifier.String5;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeString(value.aGUID);
                specifier = FormatSpecifier.String5;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeString(value.aSchema);
                specifier = FormatSpecifier.Structure7;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                // The nested id is written inline between this Structure7 mark and the color's
                // Structure3 mark, so both sides recurse at the same position.
                Serialize(c, in value.ModelObjectId);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<dotColor_t>(in value.Color);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in value.ViewId);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in value.Success);
            }
            /// <summary>
            /// Reads an external reference model: a file path, a base point string, an origin, two
            /// axis vectors, a scale, a client id, two model strings, a visibility int and a model
            /// name. The origin and axes arrive as single doubles rather than point structures, so
            /// each component has its own place in the stream.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotExternalReferenceModel_t value)
            {
                int version;
                c.DeserializeAny<int>(out version);
                if (version != ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
                }
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String5);
                // The two leading strings must be read before any number because the writer sends
                // them directly after the version.
                c.DeserializeString(out value.aFileAndPath);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String5);
                c.DeserializeString(out value.aBasePointGuid);
                // Origin components come first as OriginX, OriginY, OriginZ, followed by the AxisX
                // components and then the AxisY components, nine doubles in all before Scale.
                c.DeserializeAny<double>(out value.OriginX);
                c.DeserializeAny<double>(out value.OriginY);
                c.DeserializeAny<double>(out value.OriginZ);
                c.DeserializeAny<double>(out value.AxisXX);
                c.DeserializeAny<double>(out value.AxisXY);
                c.DeserializeAny<double>(out value.AxisXZ);
                c.DeserializeAny<double>(out value.AxisYX);
                c.DeserializeAny<double>(out value.AxisYY);
                c.DeserializeAny<double>(out value.AxisYZ);
                c.DeserializeAny<double>(out value.Scale);
                // ClientID is read as a whole dotClientId_t value, matching the single unmanaged
                // write on the other side.
                c.DeserializeAny<dotClientId_t>(out value.ClientID);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String5);
                c.DeserializeString(out value.aTcModelId);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String5);
                c.DeserializeString(out value.aTcModelVersionId);
                // IsVisible is read as an int between the version id string and the model name,
                // not as a bool.
                c.DeserializeAny<int>(out value.IsVisible);
                c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String5);
                c.DeserializeString(out value.aTcModelName);
            }
            /// <summary>
            /// Writes the version and seventeen fields in reader order: two strings, twelve
            /// fixed-size values and the client id, each under Structure3, two more strings, the
            /// visibility int and the model name, with String5 before every string.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotExternalReferenceModel_t value)
            {
                FormatSpecifier specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<int>(in ApiVersion);
                specifier = FormatSpecifier.String5;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeString(value.aFileAndPath);
                specifier = FormatSpecifier.String5;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeString(value.aBasePointGuid);
                // Each coordinate of the origin and of both axes is written under its own
                // Structure3 mark instead of grouping the nine doubles, so the reader consumes
                // them one at a time.
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(in value.OriginX);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(in value.OriginY);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(in value.OriginZ);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(in value.AxisXX);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(in value.AxisXY);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(in value.AxisXZ);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(in value.AxisYX);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(in value.AxisYY);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(in value.AxisYZ);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeUnmanaged<double>(in value.Scale);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                // The client id is written as one unmanaged struct, so its internal layout must
                // match on both sides of the connection.
                c.SerializeUnmanaged<dotClientId_t>(in value.ClientID);
                specifier = FormatSpecifier.String5;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeString(value.aTcModelId);
                specifier = FormatSpecifier.String5;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                c.SerializeString(value.aTcModelVersionId);
                specifier = FormatSpecifier.Structure3;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                // IsVisible is sent as an int under Structure3, with its position fixed between
                // the version id string and the model name.
                c.SerializeUnmanaged<int>(in value.IsVisible);
                specifier = FormatSpecifier.String5;
                (c as IRemoteConnection).SerializeControlData<FormatSpecifier>(ref specifier);
                // The model name closes the record; the reader's final String5 check expects
                // exactly this string.
                c.SerializeString(value.aTcModelName);
            }
        }
    }
}
