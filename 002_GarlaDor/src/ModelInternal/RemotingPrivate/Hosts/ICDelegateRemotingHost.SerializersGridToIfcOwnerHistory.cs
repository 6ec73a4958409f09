/*
 * Converts grid, grid plane, hierarchy and IFC header structures to and from a tagged stream on an
 * IRemoteConnection for the remoting host. Each Serialize writes an Unmanaged-tagged ApiVersion,
 * then every field in a fixed order, each preceded by a format tag; the matching Deserialize reads
 * the version, rejects a mismatch, then reads the fields in that same order. Nested structures are
 * written and read by calling another overload after a Structure tag, so writer and reader recurse
 * in step. Any change to field order or tags in one method must be mirrored in its counterpart.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts;

internal partial class ICDelegateRemotingHost : RemotingHost
{
    private static partial class SimpleStructSerializer
    {
        /// <summary>
        /// Reads a dotGrid_t in the order its Serialize below writes it. Unmanaged-tagged values,
        /// including the version, are read with DeserializeAny, while String and Structure tags are
        /// checked explicitly with DeserializeSpecialExpected before their payload is read.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGrid_t value)
        {
            // The version comes first because the writer emits ApiVersion before any field;
            // comparing it here stops a peer with a different layout from being read field by
            // field into the wrong members.
            c.DeserializeAny(out int version);
            if (version != ApiVersion)
            {
                // Throwing here leaves the remaining fields of this structure unread on the
                // connection.
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }

            // ModelObject is nested: the Structure tag is consumed here, and the overload for its
            // type reads the contents.
            c.DeserializeSpecialExpected(FormatSpecifier.Structure);
            Deserialize(c, out value.ModelObject);
            // Six strings follow in the writer's order: three coordinate strings, then three
            // labels, each for X, Y and Z.
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aCoordinateX);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aCoordinateY);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aCoordinateZ);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aLabelX);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aLabelY);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aLabelZ);
            // Twelve Unmanaged fields follow, each read with DeserializeAny in the writer's order;
            // reordering them here or in Serialize would assign values to the wrong members.
            c.DeserializeAny(out value.ExtensionLeftX);
            c.DeserializeAny(out value.ExtensionLeftY);
            c.DeserializeAny(out value.ExtensionLeftZ);
            c.DeserializeAny(out value.ExtensionRightX);
            c.DeserializeAny(out value.ExtensionRightY);
            c.DeserializeAny(out value.ExtensionRightZ);
            // IsMagnetic precedes ExtensionForMagneticArea, matching the writer; dotGridPlane_t
            // uses a different order, with Color before IsMagnetic.
            c.DeserializeAny(out value.IsMagnetic);
            c.DeserializeAny(out value.ExtensionForMagneticArea);
            c.DeserializeAny(out value.Color);
            c.DeserializeAny(out value.FontSize);
            c.DeserializeAny(out value.FontColor);
            // Origin is the last field; no end marker is written after it, so the reader relies on
            // knowing the exact field list.
            c.DeserializeAny(out value.Origin);
        }

        /// <summary>
        /// Writes a dotGrid_t as 20 tagged entries: one version, one nested structure, six strings
        /// and twelve unmanaged values, which matches the count of numbered connection aliases
        /// below.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGrid_t value)
        {
            // SerializeControlData takes its tag by ref, so an assignable local is needed; each
            // numbered alias refers to the same connection c.
            IRemoteConnection iRemoteConnection = c;
            // The version goes first under an Unmanaged tag, which the reader consumes together
            // with the value through DeserializeAny.
            FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in ApiVersion);
            IRemoteConnection iRemoteConnection2 = c;
            // formatSpecifier is reassigned before every call because it is passed by ref, so the
            // tag sent never depends on what the previous call left in the variable.
            formatSpecifier = FormatSpecifier.Structure;
            iRemoteConnection2.SerializeControlData(ref formatSpecifier);
            // The nested overload writes ModelObject's own contents after this Structure tag.
            Serialize(c, in value.ModelObject);
            IRemoteConnection iRemoteConnection3 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection3.SerializeControlData(ref formatSpecifier);
            // Strings go through SerializeString rather than SerializeUnmanaged, each behind its
            // own String tag.
            c.SerializeString(value.aCoordinateX);
            IRemoteConnection iRemoteConnection4 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection4.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.aCoordinateY);
            IRemoteConnection iRemoteConnection5 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection5.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.aCoordinateZ);
            IRemoteConnection iRemoteConnection6 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection6.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.aLabelX);
            IRemoteConnection iRemoteConnection7 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection7.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.aLabelY);
            IRemoteConnection iRemoteConnection8 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection8.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.aLabelZ);
            IRemoteConnection iRemoteConnection9 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection9.SerializeControlData(ref formatSpecifier);
            // From here on every field is an Unmanaged-tagged value, twelve in all, ending with
            // Origin.
            c.SerializeUnmanaged(in value.ExtensionLeftX);
            IRemoteConnection iRemoteConnection10 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection10.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ExtensionLeftY);
            IRemoteConnection iRemoteConnection11 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection11.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ExtensionLeftZ);
            IRemoteConnection iRemoteConnection12 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection12.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ExtensionRightX);
            IRemoteConnection iRemoteConnection13 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection13.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ExtensionRightY);
            IRemoteConnection iRemoteConnection14 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection14.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ExtensionRightZ);
            IRemoteConnection iRemoteConnection15 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection15.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.IsMagnetic);
            IRemoteConnection iRemoteConnection16 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection16.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ExtensionForMagneticArea);
            IRemoteConnection iRemoteConnection17 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection17.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.Color);
            IRemoteConnection iRemoteConnection18 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection18.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.FontSize);
            IRemoteConnection iRemoteConnection19 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection19.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.FontColor);
            IRemoteConnection iRemoteConnection20 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection20.SerializeControlData(ref formatSpecifier);
            // Origin is last here as in the reader; a field added to dotGrid_t needs a write here
            // and a read at the same position in Deserialize.
            c.SerializeUnmanaged(in value.Origin);
        }

        /// <summary>
        /// Reads a dotGridPlane_t; unlike dotGrid_t it holds two nested structures, ModelObject and
        /// FatherId, with an unmanaged Plane between them.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotGridPlane_t value)
        {
            c.DeserializeAny(out int version);
            // Same version gate as the other readers: any value other than ApiVersion aborts
            // before the first field is read.
            if (version != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }

            c.DeserializeSpecialExpected(FormatSpecifier.Structure);
            Deserialize(c, out value.ModelObject);
            // Plane is read as an Unmanaged value between the two Structure-tagged fields,
            // matching the writer's order.
            c.DeserializeAny(out value.Plane);
            c.DeserializeSpecialExpected(FormatSpecifier.Structure);
            // FatherId is a nested structure read through its own overload after the Structure
            // tag.
            Deserialize(c, out value.FatherId);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            // Only one label string here, against six strings in dotGrid_t.
            c.DeserializeString(out value.aLabel);
            // Eleven Unmanaged fields follow, from Color through IsManual.
            c.DeserializeAny(out value.Color);
            c.DeserializeAny(out value.IsMagnetic);
            c.DeserializeAny(out value.ExtensionForMagneticArea);
            c.DeserializeAny(out value.ExtensionLeft);
            c.DeserializeAny(out value.ExtensionRight);
            c.DeserializeAny(out value.ExtensionBelow);
            c.DeserializeAny(out value.ExtensionAbove);
            // Radius and Angle come after the four extensions, in the writer's order.
            c.DeserializeAny(out value.Radius);
            c.DeserializeAny(out value.Angle);
            c.DeserializeAny(out value.DrawingVisibility);
            c.DeserializeAny(out value.IsManual);
        }

        /// <summary>
        /// Writes a dotGridPlane_t as 16 tagged entries: version, ModelObject, Plane, FatherId,
        /// aLabel and eleven unmanaged values.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotGridPlane_t value)
        {
            IRemoteConnection iRemoteConnection = c;
            FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in ApiVersion);
            IRemoteConnection iRemoteConnection2 = c;
            formatSpecifier = FormatSpecifier.Structure;
            iRemoteConnection2.SerializeControlData(ref formatSpecifier);
            Serialize(c, in value.ModelObject);
            IRemoteConnection iRemoteConnection3 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection3.SerializeControlData(ref formatSpecifier);
            // Plane gets an Unmanaged tag even though it sits between two Structure-tagged fields.
            c.SerializeUnmanaged(in value.Plane);
            IRemoteConnection iRemoteConnection4 = c;
            formatSpecifier = FormatSpecifier.Structure;
            iRemoteConnection4.SerializeControlData(ref formatSpecifier);
            // FatherId is written through its own Serialize overload, so its layout is set there,
            // not here.
            Serialize(c, in value.FatherId);
            IRemoteConnection iRemoteConnection5 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection5.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.aLabel);
            IRemoteConnection iRemoteConnection6 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection6.SerializeControlData(ref formatSpecifier);
            // The eleven trailing values are written in the same order Deserialize reads them; for
            // this type Color comes before IsMagnetic.
            c.SerializeUnmanaged(in value.Color);
            IRemoteConnection iRemoteConnection7 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection7.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.IsMagnetic);
            IRemoteConnection iRemoteConnection8 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection8.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ExtensionForMagneticArea);
            IRemoteConnection iRemoteConnection9 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection9.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ExtensionLeft);
            IRemoteConnection iRemoteConnection10 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection10.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ExtensionRight);
            IRemoteConnection iRemoteConnection11 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection11.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ExtensionBelow);
            IRemoteConnection iRemoteConnection12 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection12.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ExtensionAbove);
            IRemoteConnection iRemoteConnection13 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection13.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.Radius);
            IRemoteConnection iRemoteConnection14 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection14.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.Angle);
            IRemoteConnection iRemoteConnection15 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection15.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.DrawingVisibility);
            IRemoteConnection iRemoteConnection16 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection16.SerializeControlData(ref formatSpecifier);
            // IsManual is the last entry; the reader stops after it.
            c.SerializeUnmanaged(in value.IsManual);
        }

        /// <summary>
        /// Reads a dotHierarchicDefinition_t, which ends with a count and an array of sub-hierarchy
        /// ids.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotHierarchicDefinition_t value)
        {
            c.DeserializeAny(out int version);
            if (version != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }

            c.DeserializeSpecialExpected(FormatSpecifier.Structure);
            Deserialize(c, out value.ModelObject);
            // OperationType sits right after the nested model structure, the same position it has
            // in the list and object structures below.
            c.DeserializeAny(out value.OperationType);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            // Three strings follow: name, custom type and hierarchy identifier.
            c.DeserializeString(out value.aName);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aCustomType);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aHierarchyIdentifier);
            c.DeserializeAny(out value.HierarchyType);
            c.DeserializeAny(out value.Drawable);
            c.DeserializeAny(out value.ObjectParent);
            // nSubHierarchyIds is read before aSubHierarchyIds because the writer puts the count
            // ahead of the Pointer-tagged array.
            c.DeserializeAny(out value.nSubHierarchyIds);
            // aSubHierarchyIds was written under a Pointer tag and is read here with
            // DeserializeAny, like the unmanaged fields.
            c.DeserializeAny(out value.aSubHierarchyIds);
        }

        /// <summary>
        /// Writes a dotHierarchicDefinition_t as 11 tagged entries, the last of them
        /// Pointer-tagged.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotHierarchicDefinition_t value)
        {
            IRemoteConnection iRemoteConnection = c;
            FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in ApiVersion);
            IRemoteConnection iRemoteConnection2 = c;
            formatSpecifier = FormatSpecifier.Structure;
            iRemoteConnection2.SerializeControlData(ref formatSpecifier);
            Serialize(c, in value.ModelObject);
            IRemoteConnection iRemoteConnection3 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection3.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.OperationType);
            IRemoteConnection iRemoteConnection4 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection4.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.aName);
            IRemoteConnection iRemoteConnection5 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection5.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.aCustomType);
            IRemoteConnection iRemoteConnection6 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection6.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.aHierarchyIdentifier);
            IRemoteConnection iRemoteConnection7 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection7.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.HierarchyType);
            IRemoteConnection iRemoteConnection8 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection8.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.Drawable);
            IRemoteConnection iRemoteConnection9 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection9.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ObjectParent);
            IRemoteConnection iRemoteConnection10 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection10.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.nSubHierarchyIds);
            IRemoteConnection iRemoteConnection11 = c;
            // The array goes under a Pointer tag and is passed as the member itself, without in;
            // nSubHierarchyIds is written just before it, so a reader has the count before the
            // array.
            formatSpecifier = FormatSpecifier.Pointer;
            iRemoteConnection11.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(value.aSubHierarchyIds);
        }

        /// <summary>
        /// Reads a dotHierarchicList_t, whose nested structure is ModelFatherObject rather than
        /// ModelObject.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotHierarchicList_t value)
        {
            c.DeserializeAny(out int version);
            if (version != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }

            c.DeserializeSpecialExpected(FormatSpecifier.Structure);
            Deserialize(c, out value.ModelFatherObject);
            c.DeserializeAny(out value.OperationType);
            // ObjectsLeftToGet is read between OperationType and nObjects, matching the writer.
            c.DeserializeAny(out value.ObjectsLeftToGet);
            c.DeserializeAny(out value.nObjects);
            // aObjects was written under a Pointer tag right after nObjects.
            c.DeserializeAny(out value.aObjects);
        }

        /// <summary>
        /// Writes a dotHierarchicList_t as six tagged entries: version, ModelFatherObject, three
        /// unmanaged values and the Pointer-tagged aObjects.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotHierarchicList_t value)
        {
            IRemoteConnection iRemoteConnection = c;
            FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in ApiVersion);
            IRemoteConnection iRemoteConnection2 = c;
            formatSpecifier = FormatSpecifier.Structure;
            iRemoteConnection2.SerializeControlData(ref formatSpecifier);
            Serialize(c, in value.ModelFatherObject);
            IRemoteConnection iRemoteConnection3 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection3.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.OperationType);
            IRemoteConnection iRemoteConnection4 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection4.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.ObjectsLeftToGet);
            IRemoteConnection iRemoteConnection5 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection5.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.nObjects);
            IRemoteConnection iRemoteConnection6 = c;
            // Pointer tag for the array, passed without in; nObjects is written just before it.
            formatSpecifier = FormatSpecifier.Pointer;
            iRemoteConnection6.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(value.aObjects);
        }

        /// <summary>
        /// Reads a dotHierarchicObject_t, laid out like the definition structure but with one
        /// string, aName, and with Type, Definition and Parent before the count and array.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotHierarchicObject_t value)
        {
            c.DeserializeAny(out int version);
            if (version != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }

            c.DeserializeSpecialExpected(FormatSpecifier.Structure);
            Deserialize(c, out value.ModelObject);
            c.DeserializeAny(out value.OperationType);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.aName);
            // Type, Definition and Parent follow the name in this order, as written.
            c.DeserializeAny(out value.Type);
            c.DeserializeAny(out value.Definition);
            c.DeserializeAny(out value.Parent);
            // The count precedes the array, as the writer emits them.
            c.DeserializeAny(out value.nSubHierarchyIds);
            c.DeserializeAny(out value.aSubHierarchyIds);
        }

        /// <summary>
        /// Writes a dotHierarchicObject_t as nine tagged entries, ending with the Pointer-tagged
        /// aSubHierarchyIds.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotHierarchicObject_t value)
        {
            IRemoteConnection iRemoteConnection = c;
            FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in ApiVersion);
            IRemoteConnection iRemoteConnection2 = c;
            formatSpecifier = FormatSpecifier.Structure;
            iRemoteConnection2.SerializeControlData(ref formatSpecifier);
            Serialize(c, in value.ModelObject);
            IRemoteConnection iRemoteConnection3 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection3.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.OperationType);
            IRemoteConnection iRemoteConnection4 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection4.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.aName);
            IRemoteConnection iRemoteConnection5 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection5.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.Type);
            IRemoteConnection iRemoteConnection6 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection6.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.Definition);
            IRemoteConnection iRemoteConnection7 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection7.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.Parent);
            IRemoteConnection iRemoteConnection8 = c;
            formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection8.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in value.nSubHierarchyIds);
            IRemoteConnection iRemoteConnection9 = c;
            formatSpecifier = FormatSpecifier.Pointer;
            iRemoteConnection9.SerializeControlData(ref formatSpecifier);
            // The array is last; Deserialize reads it right after nSubHierarchyIds.
            c.SerializeUnmanaged(value.aSubHierarchyIds);
        }

        /// <summary>
        /// Reads a dotIFC2X3_Application_t: after the version check, only three String-tagged
        /// strings and no nested structure.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotIFC2X3_Application_t value)
        {
            c.DeserializeAny(out int version);
            if (version != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }

            c.DeserializeSpecialExpected(FormatSpecifier.String);
            // Version here is a string field of the structure, separate from the int ApiVersion
            // checked above.
            c.DeserializeString(out value.Version);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.ApplicationFullName);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.ApplicationIdentifier);
        }

        /// <summary>
        /// Writes four tagged entries: the version, then Version, ApplicationFullName and
        /// ApplicationIdentifier as strings.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotIFC2X3_Application_t value)
        {
            IRemoteConnection iRemoteConnection = c;
            FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in ApiVersion);
            IRemoteConnection iRemoteConnection2 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection2.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.Version);
            IRemoteConnection iRemoteConnection3 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection3.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.ApplicationFullName);
            IRemoteConnection iRemoteConnection4 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection4.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.ApplicationIdentifier);
        }

        /// <summary>
        /// Reads a dotIFC2X3_Organization_t: the version, then four strings in the order Id, Name,
        /// Description, Roles.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotIFC2X3_Organization_t value)
        {
            c.DeserializeAny(out int version);
            if (version != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }

            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.Id);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.Name);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            c.DeserializeString(out value.Description);
            c.DeserializeSpecialExpected(FormatSpecifier.String);
            // Roles is read as a single string.
            c.DeserializeString(out value.Roles);
        }

        /// <summary>
        /// Writes five tagged entries: the version plus four String-tagged fields, in the order
        /// Deserialize expects.
        /// </summary>
        public static void Serialize(IRemoteConnection c, in dotIFC2X3_Organization_t value)
        {
            IRemoteConnection iRemoteConnection = c;
            FormatSpecifier formatSpecifier = FormatSpecifier.Unmanaged;
            iRemoteConnection.SerializeControlData(ref formatSpecifier);
            c.SerializeUnmanaged(in ApiVersion);
            IRemoteConnection iRemoteConnection2 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection2.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.Id);
            IRemoteConnection iRemoteConnection3 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection3.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.Name);
            IRemoteConnection iRemoteConnection4 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection4.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.Description);
            IRemoteConnection iRemoteConnection5 = c;
            formatSpecifier = FormatSpecifier.String;
            iRemoteConnection5.SerializeControlData(ref formatSpecifier);
            c.SerializeString(value.Roles);
        }

        /// <summary>
        /// Reads a dotIFC2X3_OwnerHistory_t: two nested structures followed by five Unmanaged
        /// values.
        /// </summary>
        public static void Deserialize(IRemoteConnection c, out dotIFC2X3_OwnerHistory_t value)
        {
            c.DeserializeAny(out int version);
            if (version != ApiVersion)
            {
                throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
            }

            c.DeserializeSpecialExpected(FormatSpecifier.Structure);
            // OwningUser and OwningApplication are each read through their own overload after a
            // Structure tag, so their layouts come from those overloads.
            Deserialize(c, out value.OwningUser);
            c.DeserializeSpecialExpected(FormatSpecifier.Structure);
            Deserialize(c, out value.OwningApplication);
            // State and ChangeAction precede the two dates.
            c.DeserializeAny(out value.State);
            c.DeserializeAny(out value.ChangeAction);
            c.DeserializeAny(out value.CreationDate);
            c.DeserializeAny(out value.LastModifiedDate);
            // isSetLastModifiedDate comes after LastModifiedDate; whatever writes this type must
            // emit the same order.
            c.DeserializeAny(out value.isSetLastModifiedDate);
        }
    }
}
