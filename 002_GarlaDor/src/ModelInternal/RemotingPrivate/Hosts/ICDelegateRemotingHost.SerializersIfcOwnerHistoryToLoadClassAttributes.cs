/*
 * Converts several interop structs to and from a remote connection's stream, with one static
 * Serialize and one static Deserialize overload per struct type. Every struct is framed the same
 * way: the shared ApiVersion constant comes first, then each field in a fixed order. Each field is
 * preceded by a FormatSpecifier control tag: Unmanaged for plain values, String_Ref for strings,
 * and Struct_Ref for nested structs. Nested structs are handled by calling the matching overload
 * recursively, so each nested struct carries its own version header. A Deserialize overload must
 * read fields in exactly the order its Serialize partner writes them, or every later field is
 * misread.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    using System;
    using GarlaDor.Model.Internal;
    using Brimeto.Remoting;
    using Brimeto.Remoting.Proxies;
    using GarlaDor.Internal;
    using GarlaDor.ModelInternal;
    using GarlaDor.Model;
    using GarlaDor.Model.UI;
    

    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        #region Helper Types
        

        #region Custom Serializer/Deserializer

        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Writes the version header, then two nested structs, then five plain values. Each
            /// nested struct goes through the Serialize overload that matches the field's type,
            /// after a Struct_Ref tag.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotIFC2X3_OwnerHistory_t value)
            {

                // Every Serialize overload starts with ApiVersion so that the peer's Deserialize
                // can reject a stream built against another layout before it reads any field.
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                // The Struct_Ref tag is written here, outside the nested call. The nested
                // Serialize then writes its own Unmanaged tag and version, so the stream reads:
                // Struct_Ref, Unmanaged, version, then the nested fields.
                c.SerializeControlData(FormatSpecifier.Struct_Ref);
                
                Serialize(c, value.OwningUser);

                c.SerializeControlData(FormatSpecifier.Struct_Ref);
                
                Serialize(c, value.OwningApplication);
                
                // From here on every field is a plain value written by reference through
                // SerializeUnmanaged, each one preceded by its own Unmanaged tag.
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.State);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ChangeAction);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.CreationDate);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LastModifiedDate);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                // isSetLastModifiedDate travels as its own field after LastModifiedDate. A reader
                // has to consume both, even when the flag says the date was not set.
                c.SerializeUnmanaged(in value.isSetLastModifiedDate);
            }
            
            /// <summary>
            /// Reads a profile struct in the same order its Serialize overload writes it: version,
            /// three plain values, one string, then Double1 through Double9. That makes 13 fields
            /// after the header.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotIFC2X3_ParametricObject_ShapeProfile_t value)
            {
                int apiVersion;
                // The version is read with DeserializeAny, with no explicit tag check before it.
                // String and struct fields below first assert their tag with
                // DeserializeSpecialExpected.
                c.DeserializeAny(out apiVersion);
                // If the header differs from this side's constant, the method throws before the
                // out value is filled. For example, a peer header of 3 against a local ApiVersion
                // of 4 gives the message "Invalid version (Actual: 3, Expected: 4.".
                if(apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }

                // Plain fields are read with DeserializeAny into the out field's own type. Their
                // order and types must match the SerializeUnmanaged calls on the writing side.
                c.DeserializeAny(out value.Origin);	
                c.DeserializeAny(out value.xDir);	
                c.DeserializeAny(out value.Extrusion);	
                // A string field costs two reads: DeserializeSpecialExpected consumes and checks
                // the String_Ref tag that Serialize wrote, then DeserializeString reads the text
                // itself.
                c.DeserializeSpecialExpected(FormatSpecifier.String_Ref);
                c.DeserializeString(out value.ProfileName);	
                c.DeserializeAny(out value.Double1);	
                c.DeserializeAny(out value.Double2);	
                c.DeserializeAny(out value.Double3);	
                c.DeserializeAny(out value.Double4);	
                c.DeserializeAny(out value.Double5);	
                c.DeserializeAny(out value.Double6);	
                c.DeserializeAny(out value.Double7);	
                c.DeserializeAny(out value.Double8);	
                c.DeserializeAny(out value.Double9);	
            }
            
            /// <summary>
            /// Writes 14 tagged entries for the profile struct: the version, Origin, xDir and
            /// Extrusion, ProfileName as a string, then Double1 through Double9 in order.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotIFC2X3_ParametricObject_ShapeProfile_t value)
            {

                // The tag is sent before its value on every field. The reading side's
                // DeserializeSpecialExpected calls for strings and structs depend on finding that
                // tag first.
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Origin);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.xDir);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Extrusion);
                
                // ProfileName is the only field here sent with String_Ref. The reader matches it
                // with an expected-tag check followed by DeserializeString.
                c.SerializeControlData(FormatSpecifier.String_Ref);
                c.SerializeString(value.ProfileName);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Double1);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Double2);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Double3);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Double4);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Double5);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Double6);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Double7);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Double8);
                
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Double9);
            }
            
            /// <summary>
            /// Reads the version header and then five strings: Id, FamilyName, GivenName,
            /// MiddleNames and Roles. Each string checks its String_Ref tag before its text is
            /// read.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotIFC2X3_Person_t value)
            {
                int apiVersion;
                c.DeserializeAny(out apiVersion);
                if(apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }

                // The String_Ref check comes before each string read. If the stream holds a
                // different tag here, for example from a writer that changed field order, the
                // failure shows up at this field rather than in a later one.
                c.DeserializeSpecialExpected(FormatSpecifier.String_Ref);
                c.DeserializeString(out value.Id);	
                c.DeserializeSpecialExpected(FormatSpecifier.String_Ref);
                c.DeserializeString(out value.FamilyName);	
                c.DeserializeSpecialExpected(FormatSpecifier.String_Ref);
                c.DeserializeString(out value.GivenName);	
                c.DeserializeSpecialExpected(FormatSpecifier.String_Ref);
                c.DeserializeString(out value.MiddleNames);	
                c.DeserializeSpecialExpected(FormatSpecifier.String_Ref);
                c.DeserializeString(out value.Roles);	
					
            }
            
            /// <summary>
            /// Writes a person as the version followed by five String_Ref-tagged strings, in the
            /// order the matching Deserialize reads them.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotIFC2X3_Person_t value)
            {

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                
                c.SerializeControlData(FormatSpecifier.String_Ref);
                c.SerializeString(value.Id);
                
                c.SerializeControlData(FormatSpecifier.String_Ref);
                c.SerializeString(value.FamilyName);
                
                c.SerializeControlData(FormatSpecifier.String_Ref);
                c.SerializeString(value.GivenName);
                
                c.SerializeControlData(FormatSpecifier.String_Ref);
                c.SerializeString(value.MiddleNames);
                
                c.SerializeControlData(FormatSpecifier.String_Ref);
                c.SerializeString(value.Roles);
            }
            
            /// <summary>
            /// Reads two nested structs, ThePerson and TheOrganization. Each one goes through a
            /// Struct_Ref tag check and then the Deserialize overload for that field's type, which
            /// checks its own version header again.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotIFC2X3_PersonAndOrganization_t value)
            {
                int apiVersion;
                c.DeserializeAny(out apiVersion);
                if(apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }

                // Deserialize is overloaded by the out parameter's type, so these two calls can
                // reach different struct readers. Both calls still expect the same Struct_Ref
                // framing.
                c.DeserializeSpecialExpected(FormatSpecifier.Struct_Ref);
                Deserialize(c, out value.ThePerson);	
                c.DeserializeSpecialExpected(FormatSpecifier.Struct_Ref);
                Deserialize(c, out value.TheOrganization);	
					
            }
            
            /// <summary>
            /// Sends the version and then the two nested structs. Each is preceded by a Struct_Ref
            /// tag and written by the Serialize overload for its field type.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotIFC2X3_PersonAndOrganization_t value)
            {

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                
                // This outer tag has no value of its own. The nested call that follows supplies
                // the struct's header and fields.
                c.SerializeControlData(FormatSpecifier.Struct_Ref);
                
                Serialize(c, value.ThePerson);
                
                c.SerializeControlData(FormatSpecifier.Struct_Ref);
                
                Serialize(c, value.TheOrganization);
            }
            
            /// <summary>
            /// Reads a product: an owner-history struct first, then Name, Description and
            /// ObjectType as strings. A version mismatch in either this header or the nested one
            /// throws InvalidOperationException.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotIFC2X3_Product_t value)
            {
                int apiVersion;
                c.DeserializeAny(out apiVersion);
                if(apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }

                // The nested owner-history struct is read by the Deserialize overload for its
                // type. After the Struct_Ref tag, that overload first checks its own ApiVersion
                // header.
                c.DeserializeSpecialExpected(FormatSpecifier.Struct_Ref);
                Deserialize(c, out value.IFC2X3_OwnerHistory);	
                c.DeserializeSpecialExpected(FormatSpecifier.String_Ref);
                c.DeserializeString(out value.Name);	
                c.DeserializeSpecialExpected(FormatSpecifier.String_Ref);
                c.DeserializeString(out value.Description);	
                c.DeserializeSpecialExpected(FormatSpecifier.String_Ref);
                c.DeserializeString(out value.ObjectType);	
					
            }
            
            /// <summary>
            /// Writes the product version, the nested owner history through its own Serialize
            /// overload, and then the three string fields, in the same order the Deserialize
            /// overload above reads them.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotIFC2X3_Product_t value)
            {

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                
                c.SerializeControlData(FormatSpecifier.Struct_Ref);
                
                Serialize(c, value.IFC2X3_OwnerHistory);
                
                c.SerializeControlData(FormatSpecifier.String_Ref);
                c.SerializeString(value.Name);
                
                c.SerializeControlData(FormatSpecifier.String_Ref);
                c.SerializeString(value.Description);
                
                c.SerializeControlData(FormatSpecifier.String_Ref);
                c.SerializeString(value.ObjectType);
            }
            
            /// <summary>
            /// Reads an intersection request and its result: SolidId, three plane points, a nested
            /// IntersectionPoints struct, PointIndex and ReturnValue.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotIntersectionPoints_t value)
            {
                int apiVersion;
                c.DeserializeAny(out apiVersion);
                if(apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }

                c.DeserializeAny(out value.SolidId);	
                c.DeserializeAny(out value.PlanePoint1);	
                c.DeserializeAny(out value.PlanePoint2);	
                c.DeserializeAny(out value.PlanePoint3);	
                // Only the nested field is tag-checked here. The plain values around it are read
                // with DeserializeAny and no explicit tag assertion.
                c.DeserializeSpecialExpected(FormatSpecifier.Struct_Ref);
                Deserialize(c, out value.IntersectionPoints);	
                c.DeserializeAny(out value.PointIndex);	
                c.DeserializeAny(out value.ReturnValue);	
            }
            
            /// <summary>
            /// Writes the version, four plain values, the nested IntersectionPoints struct behind a
            /// Struct_Ref tag, and then PointIndex and ReturnValue.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotIntersectionPoints_t value)
            {

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.SolidId);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PlanePoint1);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PlanePoint2);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PlanePoint3);
                
                // The nested struct sits in the middle of the field list. PointIndex and
                // ReturnValue can only be read once the nested struct has been fully consumed.
                c.SerializeControlData(FormatSpecifier.Struct_Ref);
                
                Serialize(c, value.IntersectionPoints);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.PointIndex);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ReturnValue);
            }
            
            /// <summary>
            /// Reads a solid-intersection struct: seven plain values, then the nested Polygon, then
            /// four more plain values ending with ReturnValue.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotIntersectionSolid_t value)
            {
                int apiVersion;
                c.DeserializeAny(out apiVersion);
                if(apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }

                c.DeserializeAny(out value.SolidId);	
                c.DeserializeAny(out value.FaceIndex);	
                c.DeserializeAny(out value.LoopIndex);	
                c.DeserializeAny(out value.VertexIndex);	
                c.DeserializeAny(out value.IntersectionPoint1);	
                c.DeserializeAny(out value.IntersectionPoint2);	
                c.DeserializeAny(out value.IntersectionPoint3);	
                // Polygon is the only nested struct in this layout. Its Struct_Ref tag and its own
                // version header sit between IntersectionPoint3 and FormingStates.
                c.DeserializeSpecialExpected(FormatSpecifier.Struct_Ref);
                Deserialize(c, out value.Polygon);	
                c.DeserializeAny(out value.FormingStates);	
                c.DeserializeAny(out value.QueryType);	
                c.DeserializeAny(out value.CreationType);	
                c.DeserializeAny(out value.ReturnValue);	
            }
            
            /// <summary>
            /// Mirrors the Deserialize overload above. The version comes first, then the plain
            /// fields through IntersectionPoint3, the tagged Polygon, and FormingStates, QueryType,
            /// CreationType and ReturnValue.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotIntersectionSolid_t value)
            {

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.SolidId);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.FaceIndex);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LoopIndex);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.VertexIndex);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IntersectionPoint1);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IntersectionPoint2);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IntersectionPoint3);
                
                c.SerializeControlData(FormatSpecifier.Struct_Ref);
                
                Serialize(c, value.Polygon);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.FormingStates);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.QueryType);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.CreationType);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ReturnValue);
            }
            
            /// <summary>
            /// Reads two nested structs, SurfaceObject and RebarSetId, each behind a Struct_Ref
            /// tag, and then the plain LayerNumber and AdditionalOffset.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotLegSurfaceObject_t value)
            {
                int apiVersion;
                c.DeserializeAny(out apiVersion);
                if(apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }

                // RebarSetId is framed as a nested struct here, not as a plain value. The writer
                // has to send it through a Struct_Ref tag and a Serialize overload for the read to
                // line up.
                c.DeserializeSpecialExpected(FormatSpecifier.Struct_Ref);
                Deserialize(c, out value.SurfaceObject);	
                c.DeserializeSpecialExpected(FormatSpecifier.Struct_Ref);
                Deserialize(c, out value.RebarSetId);	
                c.DeserializeAny(out value.LayerNumber);	
                c.DeserializeAny(out value.AdditionalOffset);	
            }
            
            /// <summary>
            /// Writes the version, the two nested structs through their own Serialize overloads,
            /// and then LayerNumber and AdditionalOffset as Unmanaged values.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotLegSurfaceObject_t value)
            {

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in ApiVersion);
                
                c.SerializeControlData(FormatSpecifier.Struct_Ref);
                
                Serialize(c, value.SurfaceObject);
                
                c.SerializeControlData(FormatSpecifier.Struct_Ref);
                
                Serialize(c, value.RebarSetId);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.LayerNumber);

                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.AdditionalOffset);
            }
            
            /// <summary>
            /// Reads load attributes: a nested Position struct, then fourteen plain values, from P1
            /// through InitialAxialElongation, in a fixed order.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotLoadClassAttributes_t value)
            {
                int apiVersion;
                c.DeserializeAny(out apiVersion);
                if(apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(String.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }

                // Position is read first and in full, including its own version header, before any
                // of the plain load values that follow.
                c.DeserializeSpecialExpected(FormatSpecifier.Struct_Ref);
                Deserialize(c, out value.Position);	
                // The remaining fields are all read with DeserializeAny in declaration order.
                // Adding, removing or reordering one here also shifts every field after it on the
                // wire.
                c.DeserializeAny(out value.P1);	
                c.DeserializeAny(out value.P2);	
                c.DeserializeAny(out value.P3);	
                c.DeserializeAny(out value.P4);	
                c.DeserializeAny(out value.Moment);	
                c.DeserializeAny(out value.Torsion1);	
                c.DeserializeAny(out value.Torsion2);	
                c.DeserializeAny(out value.DistanceA);	
                c.DeserializeAny(out value.DistanceB);	
                c.DeserializeAny(out value.LoadForm);	
                c.DeserializeAny(out value.TemperatureChangeForAxialElongation);	
                c.DeserializeAny(out value.TemperatureDifferentialTopToBottom);	
                c.DeserializeAny(out value.TemperatureDifferentialSideToSide);	
                c.DeserializeAny(out value.InitialAxialElongation);	
            }
        }
        #endregion
        #endregion
    }
}
