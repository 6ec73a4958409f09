#pragma warning disable 162

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies {
    using System;
    using Brimeto.Remoting;
    using Brimeto.Remoting.Proxies;
    
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate {
		private static partial class SimpleStructSerializer {
		    /// <summary>
		    /// Writes the version header and then the two nested party values through their own
		    /// overloads. After those come State, ChangeAction, CreationDate, LastModifiedDate and
		    /// isSetLastModifiedDate as raw unmanaged values. Nothing on the stream names a field,
		    /// so a reader must take the items in exactly this order.
		    /// </summary>
		    public static void Serialize(IRemoteConnection c, in dotIFC2X3_OwnerHistory_t value) {
	    		// The version goes out behind a WriteSpecial marker, in the same
	    		// marker-plus-raw-value shape as any other unmanaged field.
	    		c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
				c.SerializeUnmanaged(in ApiVersion);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			// BinarySerializableWithoutNesting marks that the next data comes from a nested
    			// overload. For the overloads in this class, that data starts with its own
    			// WriteSpecial marker and ApiVersion.
    			Serialize(c, value.OwningUser);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Serialize(c, value.OwningApplication);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.State);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.ChangeAction);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.CreationDate);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.LastModifiedDate);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.isSetLastModifiedDate);
		    }
		    /// <summary>
		    /// Reads a shape profile in the order the matching Serialize writes it: version, three
		    /// points, the profile name, then Double1 through Double9.
		    /// </summary>
		    public static void Deserialize(IRemoteConnection c, out dotIFC2X3_ParametricObject_ShapeProfile_t value) {
				int version;
				c.DeserializeAny<int>(out version);
				// A version mismatch stops the read before any field is touched. For example, if
				// ApiVersion were 3 and the stream held 2, the message would report Actual: 2,
				// Expected: 3.
				if (version != ApiVersion) throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
				// Unmanaged fields are read with DeserializeAny and no explicit
				// DeserializeSpecialExpected call. Strings and nested structs, by contrast, check
				// their marker first.
				c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.Origin);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.xDir);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.Extrusion);
    			// Checks for the WriteString marker that the matching Serialize writes just before
    			// ProfileName.
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.DeserializeString(out value.ProfileName);
    			c.DeserializeAny<double>(out value.Double1);
    			c.DeserializeAny<double>(out value.Double2);
    			c.DeserializeAny<double>(out value.Double3);
    			c.DeserializeAny<double>(out value.Double4);
    			c.DeserializeAny<double>(out value.Double5);
    			c.DeserializeAny<double>(out value.Double6);
    			c.DeserializeAny<double>(out value.Double7);
    			c.DeserializeAny<double>(out value.Double8);
    			c.DeserializeAny<double>(out value.Double9);
		    }
		    /// <summary>
		    /// Mirrors the shape-profile reader: each point and double goes out as a raw unmanaged
		    /// value behind WriteSpecial, and the name goes out behind WriteString. Adding,
		    /// removing or reordering a field here needs the same change in the reader, or every
		    /// later field is read from the wrong position.
		    /// </summary>
		    public static void Serialize(IRemoteConnection c, in dotIFC2X3_ParametricObject_ShapeProfile_t value) {
	    		c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
				c.SerializeUnmanaged(in ApiVersion);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.Origin);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.xDir);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.Extrusion);
    			// A string is not an unmanaged type, so it gets its own WriteString marker and
    			// SerializeString call instead of SerializeUnmanaged.
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.SerializeString(value.ProfileName);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.Double1);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.Double2);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.Double3);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.Double4);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.Double5);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.Double6);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.Double7);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.Double8);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.Double9);
		    }
		    /// <summary>
		    /// Reads the five person strings in the order Id, FamilyName, GivenName, MiddleNames,
		    /// Roles, each preceded by an expected WriteString marker.
		    /// </summary>
		    public static void Deserialize(IRemoteConnection c, out dotIFC2X3_Person_t value) {
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ApiVersion) throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.DeserializeString(out value.Id);
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.DeserializeString(out value.FamilyName);
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.DeserializeString(out value.GivenName);
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.DeserializeString(out value.MiddleNames);
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.DeserializeString(out value.Roles);
		    }
		    /// <summary>
		    /// Writes the version header followed by five marked strings. The field order must stay
		    /// identical to the reader's.
		    /// </summary>
		    public static void Serialize(IRemoteConnection c, in dotIFC2X3_Person_t value) {
	    		c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
				c.SerializeUnmanaged(in ApiVersion);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.SerializeString(value.Id);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.SerializeString(value.FamilyName);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.SerializeString(value.GivenName);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.SerializeString(value.MiddleNames);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.SerializeString(value.Roles);
		    }
		    /// <summary>
		    /// Reads the two nested parts through the overloads for their field types. The person
		    /// overload in this class reads and checks its own version, so a mismatch inside the
		    /// nested data also throws.
		    /// </summary>
		    public static void Deserialize(IRemoteConnection c, out dotIFC2X3_PersonAndOrganization_t value) {
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ApiVersion) throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
    			// Before each nested struct, the reader checks for
    			// BinarySerializableWithoutNesting, matching the marker Serialize writes before
    			// calling the nested overload.
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Deserialize(c, out value.ThePerson);
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Deserialize(c, out value.TheOrganization);
		    }
		    /// <summary>
		    /// Traced layout: WriteSpecial, ApiVersion and BinarySerializableWithoutNesting come
		    /// first. If the person overload here handles ThePerson, its own WriteSpecial,
		    /// ApiVersion and five marked strings follow. Then comes
		    /// BinarySerializableWithoutNesting and whatever the organization overload writes.
		    /// </summary>
		    public static void Serialize(IRemoteConnection c, in dotIFC2X3_PersonAndOrganization_t value) {
	    		c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
				c.SerializeUnmanaged(in ApiVersion);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Serialize(c, value.ThePerson);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Serialize(c, value.TheOrganization);
		    }
		    /// <summary>
		    /// Reads the owner history first, through the overload for that field's type, and then
		    /// the three descriptive strings.
		    /// </summary>
		    public static void Deserialize(IRemoteConnection c, out dotIFC2X3_Product_t value) {
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ApiVersion) throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			// Any version check made by the nested overload happens here, before Name is read.
    			// A failure there leaves the product fields unread.
    			Deserialize(c, out value.IFC2X3_OwnerHistory);
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.DeserializeString(out value.Name);
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.DeserializeString(out value.Description);
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.DeserializeString(out value.ObjectType);
		    }
		    /// <summary>
		    /// Writes the owner history through the overload for its type, then the Name,
		    /// Description and ObjectType strings. The reader expects that same order.
		    /// </summary>
		    public static void Serialize(IRemoteConnection c, in dotIFC2X3_Product_t value) {
	    		c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
				c.SerializeUnmanaged(in ApiVersion);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Serialize(c, value.IFC2X3_OwnerHistory);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.SerializeString(value.Name);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.SerializeString(value.Description);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteString);
    			c.SerializeString(value.ObjectType);
		    }
		    /// <summary>
		    /// Reads SolidId, three plane points, the nested IntersectionPoints value, PointIndex
		    /// and ReturnValue. Only the nested value is preceded by an explicit marker check.
		    /// </summary>
		    public static void Deserialize(IRemoteConnection c, out dotIntersectionPoints_t value) {
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ApiVersion) throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
    			c.DeserializeAny<int>(out value.SolidId);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.PlanePoint1);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.PlanePoint2);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.PlanePoint3);
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Deserialize(c, out value.IntersectionPoints);
    			// PointIndex is read as uint while the surrounding ids are int. The type argument
    			// here has to stay in step with the field type the writer passes to
    			// SerializeUnmanaged.
    			c.DeserializeAny<uint>(out value.PointIndex);
    			c.DeserializeAny<int>(out value.ReturnValue);
		    }
		    /// <summary>
		    /// Writes scalars and points as raw values and the nested IntersectionPoints through
		    /// its overload behind BinarySerializableWithoutNesting. PointIndex and ReturnValue
		    /// come last.
		    /// </summary>
		    public static void Serialize(IRemoteConnection c, in dotIntersectionPoints_t value) {
	    		c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
				c.SerializeUnmanaged(in ApiVersion);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.SolidId);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.PlanePoint1);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.PlanePoint2);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.PlanePoint3);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Serialize(c, value.IntersectionPoints);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.PointIndex);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.ReturnValue);
		    }
		    /// <summary>
		    /// Reads four int indices, three points, the nested Polygon, FormingStates and three
		    /// trailing ints, matching the writer field for field.
		    /// </summary>
		    public static void Deserialize(IRemoteConnection c, out dotIntersectionSolid_t value) {
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ApiVersion) throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
    			c.DeserializeAny<int>(out value.SolidId);
    			c.DeserializeAny<int>(out value.FaceIndex);
    			c.DeserializeAny<int>(out value.LoopIndex);
    			c.DeserializeAny<int>(out value.VertexIndex);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.IntersectionPoint1);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.IntersectionPoint2);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.IntersectionPoint3);
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Deserialize(c, out value.Polygon);
    			// FormingStates is read with DeserializeAny as an unmanaged value, not through a
    			// nested overload. It takes the raw-value path, unlike Polygon just above.
    			c.DeserializeAny<dotFormingStates_t>(out value.FormingStates);
    			c.DeserializeAny<int>(out value.QueryType);
    			c.DeserializeAny<int>(out value.CreationType);
    			c.DeserializeAny<int>(out value.ReturnValue);
		    }
		    /// <summary>
		    /// Every field except Polygon goes out via SerializeUnmanaged behind WriteSpecial.
		    /// Polygon is the only one passed to another overload behind
		    /// BinarySerializableWithoutNesting.
		    /// </summary>
		    public static void Serialize(IRemoteConnection c, in dotIntersectionSolid_t value) {
	    		c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
				c.SerializeUnmanaged(in ApiVersion);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.SolidId);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.FaceIndex);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.LoopIndex);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.VertexIndex);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.IntersectionPoint1);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.IntersectionPoint2);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.IntersectionPoint3);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Serialize(c, value.Polygon);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.FormingStates);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.QueryType);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.CreationType);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.ReturnValue);
		    }
		    /// <summary>
		    /// Reads the nested SurfaceObject and RebarSetId through their own overloads, each
		    /// behind a BinarySerializableWithoutNesting check. LayerNumber and AdditionalOffset
		    /// follow as raw values.
		    /// </summary>
		    public static void Deserialize(IRemoteConnection c, out dotLegSurfaceObject_t value) {
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ApiVersion) throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Deserialize(c, out value.SurfaceObject);
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			// RebarSetId is handled as a nested struct, not an unmanaged scalar, so it uses
    			// the marker check and the overload for its type.
    			Deserialize(c, out value.RebarSetId);
    			c.DeserializeAny<int>(out value.LayerNumber);
    			c.DeserializeAny<double>(out value.AdditionalOffset);
		    }
		    /// <summary>
		    /// Writes the two nested values first and the two scalars after them, the same order
		    /// the reader uses.
		    /// </summary>
		    public static void Serialize(IRemoteConnection c, in dotLegSurfaceObject_t value) {
	    		c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
				c.SerializeUnmanaged(in ApiVersion);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Serialize(c, value.SurfaceObject);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			Serialize(c, value.RebarSetId);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.LayerNumber);
    			c.SerializeControlData(global::Brimeto.Remoting.FormatSpecifier.WriteSpecial);
    			c.SerializeUnmanaged(in value.AdditionalOffset);
		    }
		    /// <summary>
		    /// Reads the nested Position, then five points (P1 to P4 and Moment). Next come four
		    /// doubles, the int LoadForm, and four temperature and elongation doubles.
		    /// </summary>
		    public static void Deserialize(IRemoteConnection c, out dotLoadClassAttributes_t value) {
				int version;
				c.DeserializeAny<int>(out version);
				if (version != ApiVersion) throw new InvalidOperationException($"Invalid version (Actual: {version}, Expected: {ApiVersion}.");
    			c.DeserializeSpecialExpected(global::Brimeto.Remoting.FormatSpecifier.BinarySerializableWithoutNesting);
    			// Position is the only nested value in this struct, so it is the only field with
    			// an explicit BinarySerializableWithoutNesting check.
    			Deserialize(c, out value.Position);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.P1);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.P2);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.P3);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.P4);
    			c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.Moment);
    			c.DeserializeAny<double>(out value.Torsion1);
    			c.DeserializeAny<double>(out value.Torsion2);
    			c.DeserializeAny<double>(out value.DistanceA);
    			c.DeserializeAny<double>(out value.DistanceB);
    			// LoadForm is read as int between doubles, so each slot's type has to follow the
    			// field's declared type and position exactly.
    			c.DeserializeAny<int>(out value.LoadForm);
    			c.DeserializeAny<double>(out value.TemperatureChangeForAxialElongation);
    			c.DeserializeAny<double>(out value.TemperatureDifferentialTopToBottom);
    			c.DeserializeAny<double>(out value.TemperatureDifferentialSideToSide);
    			// InitialAxialElongation is the last item this overload reads, so the next read on
    			// the connection starts right after it.
    			c.DeserializeAny<double>(out value.InitialAxialElongation);
		    }
        }
    }
}
