/*
 * Encodes catalog interop structs onto a Brimeto IRemoteConnection and decodes them back, with one
 * Serialize/Deserialize pair per struct, plus a factory that builds the remoting proxy these
 * serializers belong to. Each Serialize first writes ApiVersion under UnmanagedTypeMarker, then
 * writes every field in a fixed order. A control marker before each field tags its kind:
 * UnmanagedTypeMarker for plain values, StringMarker for strings, StructMarker for nested structs,
 * ObjectMarker for struct arrays and ArrayMarker for int arrays. Each Deserialize reads the
 * version first, throws InvalidOperationException if it differs from ApiVersion, and then reads
 * the fields back in the same order. Writer and reader share nothing but ApiVersion, so the field
 * sequence in the two methods is the only contract between the two ends of the connection.
 */
namespace GarlaDor.CatalogInternal.RemotingPrivate.Proxies
{
    using Dbg = System.Diagnostics.Debug;
    using IRC = Brimeto.Remoting.IRemoteConnection;
    
    internal partial class ICDelegateRemotingProxy
    {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Writes a shape record. The four identity fields go through the Serialize overload
            /// chosen by each field's type, each framed by StructMarker. The remaining fields are
            /// written as raw unmanaged values. The order of these calls is the order in which a
            /// reader must consume them.
            /// </summary>
            public static void Serialize(
                Brimeto.Remoting.IRemoteConnection c,
                in GarlaDor.CatalogInternal.dotcatShape_t value)
            {
                // The version leads the message so that a reader can reject a mismatched peer
                // before it interprets any field.
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in ApiVersion);
                // None of the Serialize overloads in this class begins with StructMarker; they
                // start with UnmanagedTypeMarker and the version. The caller therefore emits
                // StructMarker itself before handing a nested struct over.
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StructMarker);
                Serialize(c, in value.Name);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StructMarker);
                Serialize(c, in value.TypeGuid);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StructMarker);
                Serialize(c, in value.GeometryGuid);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StructMarker);
                Serialize(c, in value.FingerPrint);
                // From here on the fields are unmanaged values passed by reference to
                // SerializeUnmanaged, each tagged UnmanagedTypeMarker.
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.Extrema);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.IsSolid);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.Polymesh);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.UpAxis);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.BrepType);
            }
            
            /// <summary>
            /// Reads a shape-import record in exactly the order the dotcatShapeImport_t Serialize
            /// writes it: version, EntryType, five strings, CoordinateSystem, CreateCustomPart,
            /// Overwrite and ScalingFactor. Because value is an out struct, the compiler requires
            /// every field to be assigned before a normal return. A field added to the struct
            /// therefore needs a read here as well as a write in Serialize.
            /// </summary>
            public static void Deserialize(
                Brimeto.Remoting.IRemoteConnection c,
                out GarlaDor.CatalogInternal.dotcatShapeImport_t value)
            {
                // The version arrives as a plain int read through DeserializeAny, matching the
                // UnmanagedTypeMarker-framed int that every writer here emits first.
                int LocalApiVersion;
                c.DeserializeAny<int>(out LocalApiVersion);
                // A mismatch throws before any field is read. For example, a peer sending 3 while
                // ApiVersion is 4 yields an exception reporting Actual 3 and Expected 4, and the
                // caller never receives value.
                if (LocalApiVersion != ApiVersion)
                {
                    throw new System.InvalidOperationException(
                        string.Format("Invalid version (Actual: {0}, Expected: {1}.", LocalApiVersion, ApiVersion));
                }
                
                // Unmanaged fields are read with DeserializeAny alone, with no separate marker
                // call. Each string below is instead preceded by a DeserializeSpecialExpected call
                // for StringMarker.
                c.DeserializeAny<int>(out value.EntryType);
                // This consumes the StringMarker that the writer places before FolderPath; the
                // same marker-then-string pair repeats for each of the five strings.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.FolderPath);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.EntryFileName);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.ShapeName);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.GeometryIdentifier);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.Fingerprint);
                // CoordinateSystem is a struct from the GarlaDor.Internal namespace, but it
                // travels as a single unmanaged block, matching the UnmanagedTypeMarker write of
                // the same field.
                c.DeserializeAny<global::GarlaDor.Internal.dotCoordinateSystem_t>(out value.CoordinateSystem);
                c.DeserializeAny<int>(out value.CreateCustomPart);
                c.DeserializeAny<int>(out value.Overwrite);
                c.DeserializeAny<double>(out value.ScalingFactor);
            }
            
            /// <summary>
            /// Writes the shape-import record that the matching Deserialize reads. Swapping any two
            /// fields on one side only shifts every later field on the reading side.
            /// </summary>
            public static void Serialize(
                Brimeto.Remoting.IRemoteConnection c,
                in GarlaDor.CatalogInternal.dotcatShapeImport_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(value.EntryType);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.FolderPath);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.EntryFileName);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.ShapeName);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.GeometryIdentifier);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.Fingerprint);
                // After the five strings, the last four fields go out as unmanaged values,
                // matching the four DeserializeAny calls on the reading side.
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.CoordinateSystem);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.CreateCustomPart);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.Overwrite);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.ScalingFactor);
            }
            
            /// <summary>
            /// Smallest pair in the class: the version, then the single aName string. On the wire
            /// this is UnmanagedTypeMarker, ApiVersion, StringMarker, aName, in that order.
            /// </summary>
            public static void Deserialize(
                Brimeto.Remoting.IRemoteConnection c,
                out GarlaDor.CatalogInternal.dotcatShapeName_t value)
            {
                int LocalApiVersion;
                c.DeserializeAny<int>(out LocalApiVersion);
                if (LocalApiVersion != ApiVersion)
                {
                    throw new System.InvalidOperationException(
                        string.Format("Invalid version (Actual: {0}, Expected: {1}.", LocalApiVersion, ApiVersion));
                }
                
                // Consumes the StringMarker the writer emitted before aName, so the string read
                // starts at the right position.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.aName);
            }
            
            /// <summary>
            /// Writer counterpart of the dotcatShapeName_t reader; both must keep the version first
            /// and aName second.
            /// </summary>
            public static void Serialize(
                Brimeto.Remoting.IRemoteConnection c,
                in GarlaDor.CatalogInternal.dotcatShapeName_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.aName);
            }
            
            /// <summary>
            /// Reads a user property item: three strings, six int settings, int, double and string
            /// default values, the option count, the option array and ClientId. It mirrors the
            /// dotcatUserPropertyItem_t Serialize field for field.
            /// </summary>
            public static void Deserialize(
                Brimeto.Remoting.IRemoteConnection c,
                out GarlaDor.CatalogInternal.dotcatUserPropertyItem_t value)
            {
                int LocalApiVersion;
                c.DeserializeAny<int>(out LocalApiVersion);
                if (LocalApiVersion != ApiVersion)
                {
                    throw new System.InvalidOperationException(
                        string.Format("Invalid version (Actual: {0}, Expected: {1}.", LocalApiVersion, ApiVersion));
                }
                
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.Name);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.Label);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.LabelTranslated);
                c.DeserializeAny<int>(out value.Type);
                c.DeserializeAny<int>(out value.FieldType);
                c.DeserializeAny<int>(out value.Level);
                c.DeserializeAny<int>(out value.AffectsNumbering);
                c.DeserializeAny<int>(out value.Unique);
                c.DeserializeAny<int>(out value.Visibility);
                c.DeserializeAny<int>(out value.IntDefaultValue);
                c.DeserializeAny<double>(out value.DoubleDefaultValue);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.StringDefaultValue);
                // The option count travels as its own int ahead of the array. This method reads
                // both and does not relate one to the other.
                c.DeserializeAny<int>(out value.nOptionValues);
                // aOptions is a managed array of structs. It is written through SerializeObject
                // under ObjectMarker and read back here through the array-typed DeserializeAny
                // with a null second argument.
                c.DeserializeAny<GarlaDor.CatalogInternal.dotcatUserPropertyOption_t[]>(out value.aOptions, null);
                // ClientId is read as one unmanaged value, matching the single SerializeUnmanaged
                // write that ends the writer.
                c.DeserializeAny<GarlaDor.CatalogInternal.dotcatClientId_t>(out value.ClientId);
            }
            
            /// <summary>
            /// Writer for user property items. The order of these marker-and-value pairs is the
            /// order the reader consumes, ending with the option count, the ObjectMarker-framed
            /// option array and ClientId.
            /// </summary>
            public static void Serialize(
                Brimeto.Remoting.IRemoteConnection c,
                in GarlaDor.CatalogInternal.dotcatUserPropertyItem_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.Name);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.Label);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.LabelTranslated);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.Type);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.FieldType);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.Level);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.AffectsNumbering);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.Unique);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.Visibility);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.IntDefaultValue);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.DoubleDefaultValue);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.StringDefaultValue);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.nOptionValues);
                // ObjectMarker rather than ArrayMarker frames this array because its elements are
                // structs sent through SerializeObject. The int arrays elsewhere in this class use
                // ArrayMarker with SerializeUnmanaged<int>.
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ObjectMarker);
                c.SerializeObject<GarlaDor.CatalogInternal.dotcatUserPropertyOption_t[]>(in value.aOptions);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.ClientId);
            }
            
            /// <summary>
            /// Reads an enumerator record: ObjectType, MoreUserPropertyItemsLeft, IndexToStart, the
            /// item count, the name array, the type field and ClientId. The order matches the
            /// dotcatUserPropertyItemEnumerator_t writer.
            /// </summary>
            public static void Deserialize(
                Brimeto.Remoting.IRemoteConnection c,
                out GarlaDor.CatalogInternal.dotcatUserPropertyItemEnumerator_t value)
            {
                int LocalApiVersion;
                c.DeserializeAny<int>(out LocalApiVersion);
                if (LocalApiVersion != ApiVersion)
                {
                    throw new System.InvalidOperationException(
                        string.Format("Invalid version (Actual: {0}, Expected: {1}.", LocalApiVersion, ApiVersion));
                }
                
                c.DeserializeAny<int>(out value.ObjectType);
                c.DeserializeAny<int>(out value.MoreUserPropertyItemsLeft);
                c.DeserializeAny<int>(out value.IndexToStart);
                c.DeserializeAny<int>(out value.nUserPropertyItems);
                // Names come back through the array-typed DeserializeAny as struct elements,
                // mirroring the ObjectMarker and SerializeObject write.
                c.DeserializeAny<GarlaDor.CatalogInternal.dotcatUserPropertyName_t[]>(out value.aUserPropertyItemNames, null);
                // aUserPropertyItemTypes is written under ArrayMarker through
                // SerializeUnmanaged<int> and is read back here through DeserializeAny<int> into
                // the same field.
                c.DeserializeAny<int>(out value.aUserPropertyItemTypes);
                c.DeserializeAny<GarlaDor.CatalogInternal.dotcatClientId_t>(out value.ClientId);
            }
            
            /// <summary>
            /// Writer for the enumerator record. Each count goes out before its array, and ClientId
            /// comes last, as the reader expects.
            /// </summary>
            public static void Serialize(
                Brimeto.Remoting.IRemoteConnection c,
                in GarlaDor.CatalogInternal.dotcatUserPropertyItemEnumerator_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.ObjectType);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.MoreUserPropertyItemsLeft);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.IndexToStart);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.nUserPropertyItems);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ObjectMarker);
                c.SerializeObject<GarlaDor.CatalogInternal.dotcatUserPropertyName_t[]>(in value.aUserPropertyItemNames);
                // This field is tagged ArrayMarker and written with SerializeUnmanaged<int>,
                // unlike the struct array just before it, which uses ObjectMarker.
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayMarker);
                c.SerializeUnmanaged<int>(value.aUserPropertyItemTypes);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.ClientId);
            }
            
            /// <summary>
            /// Reads a property name together with an ObjectType and an Operation code, in the same
            /// order the matching writer emits them.
            /// </summary>
            public static void Deserialize(
                Brimeto.Remoting.IRemoteConnection c,
                out GarlaDor.CatalogInternal.dotcatUserPropertyItemObjectTypeOperation_t value)
            {
                int LocalApiVersion;
                c.DeserializeAny<int>(out LocalApiVersion);
                if (LocalApiVersion != ApiVersion)
                {
                    throw new System.InvalidOperationException(
                        string.Format("Invalid version (Actual: {0}, Expected: {1}.", LocalApiVersion, ApiVersion));
                }
                
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.Name);
                c.DeserializeAny<int>(out value.ObjectType);
                c.DeserializeAny<int>(out value.Operation);
            }
            
            /// <summary>
            /// Writer counterpart: Name under StringMarker, then ObjectType and Operation under
            /// UnmanagedTypeMarker each.
            /// </summary>
            public static void Serialize(
                Brimeto.Remoting.IRemoteConnection c,
                in GarlaDor.CatalogInternal.dotcatUserPropertyItemObjectTypeOperation_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.Name);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.ObjectType);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.Operation);
            }
            
            /// <summary>
            /// Reads a property name with its object types: the Name string, the nObjectTypes count
            /// and the aObjectTypes field.
            /// </summary>
            public static void Deserialize(
                Brimeto.Remoting.IRemoteConnection c,
                out GarlaDor.CatalogInternal.dotcatUserPropertyItemObjectTypes_t value)
            {
                int LocalApiVersion;
                c.DeserializeAny<int>(out LocalApiVersion);
                if (LocalApiVersion != ApiVersion)
                {
                    throw new System.InvalidOperationException(
                        string.Format("Invalid version (Actual: {0}, Expected: {1}.", LocalApiVersion, ApiVersion));
                }
                
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.Name);
                // As with the option list, the count and the array are separate wire fields.
                // Nothing here checks one against the other.
                c.DeserializeAny<int>(out value.nObjectTypes);
                // Read through DeserializeAny<int>, matching the ArrayMarker and
                // SerializeUnmanaged<int> write of aObjectTypes in the writer.
                c.DeserializeAny<int>(out value.aObjectTypes);
            }
            
            /// <summary>
            /// Writer for name and object types; the count precedes the array so both ends agree on
            /// field positions.
            /// </summary>
            public static void Serialize(
                Brimeto.Remoting.IRemoteConnection c,
                in GarlaDor.CatalogInternal.dotcatUserPropertyItemObjectTypes_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.Name);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.nObjectTypes);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.ArrayMarker);
                c.SerializeUnmanaged<int>(value.aObjectTypes);
            }
            
            /// <summary>
            /// Reads a translated option label, then ClientId, after the usual version check.
            /// </summary>
            public static void Deserialize(
                Brimeto.Remoting.IRemoteConnection c,
                out GarlaDor.CatalogInternal.dotcatUserPropertyOption2_t value)
            {
                int LocalApiVersion;
                c.DeserializeAny<int>(out LocalApiVersion);
                if (LocalApiVersion != ApiVersion)
                {
                    throw new System.InvalidOperationException(
                        string.Format("Invalid version (Actual: {0}, Expected: {1}.", LocalApiVersion, ApiVersion));
                }
                
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.DeserializeString(out value.OptionLabelTranslated);
                c.DeserializeAny<GarlaDor.CatalogInternal.dotcatClientId_t>(out value.ClientId);
            }
            
            /// <summary>
            /// Writer counterpart: OptionLabelTranslated under StringMarker, then ClientId as one
            /// unmanaged value.
            /// </summary>
            public static void Serialize(
                Brimeto.Remoting.IRemoteConnection c,
                in GarlaDor.CatalogInternal.dotcatUserPropertyOption2_t value)
            {
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.StringMarker);
                c.SerializeString(value.OptionLabelTranslated);
                c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.UnmanagedTypeMarker);
                c.SerializeUnmanaged(in value.ClientId);
            }
        }
    }
}

namespace GarlaDor.CatalogInternal.RemotingPrivate.Proxies
{
    using Dbg = System.Diagnostics.Debug;
    using IRC = Brimeto.Remoting.IRemoteConnection;
    
    /// <summary>
    /// Supplies ICDelegateRemotingProxy instances to the Brimeto remoting layer through
    /// IRemotingProxyFactory.
    /// </summary>
    internal sealed class ICDelegateRemotingProxyFactory : global::Brimeto.Remoting.Proxies.IRemotingProxyFactory
    {
        /// <summary>
        /// Builds a new proxy from the given setup on every call and returns it as object, as the
        /// factory interface declares. The setup is passed straight to the proxy constructor.
        /// </summary>
        public object CreateProxy(global::Brimeto.Remoting.Proxies.RemotingProxySetup setup)
        {
            return new GarlaDor.CatalogInternal.RemotingPrivate.Proxies.ICDelegateRemotingProxy(setup);
        }
    }
}
