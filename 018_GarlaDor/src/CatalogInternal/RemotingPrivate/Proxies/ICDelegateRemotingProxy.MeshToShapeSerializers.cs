/*
 * Converts catalog structs to and from an IRemoteConnection stream, using Serialize and
 * Deserialize overloads per struct type that are picked by overload resolution on the value's
 * type. Each writer opens with a Scalar tag and the ApiVersion integer, then sends every field
 * behind a FormatSpecifier tag. Each reader takes the version first, throws
 * InvalidOperationException on a mismatch, and reads the fields back in the same order. Nested
 * structs go under a HostInstance tag through a recursive call to the matching overload, so each
 * nested value carries its own version header. Field order and tags on both sides form one
 * contract and must change together.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.CatalogInternal.RemotingPrivate.Proxies
{
	internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
	{
	    private static partial class SimpleStructSerializer
	    {
	        /// <summary>
	        /// Reads the three text fields in the order the matching Serialize writes them. Because
	        /// value is an out struct, C# requires every field to be assigned before a normal
	        /// return, so a field added to the struct will not compile until it is read here too.
	        /// On a version mismatch the method throws before assigning any field.
	        /// </summary>
	        public static void Deserialize(IRemoteConnection c, out dotcatMeshItemExport_t value)
	        {
	            int actualApiVersion;
	            // The version is read before anything else, so a stream laid out under a different
	            // ApiVersion is rejected before its fields can be misread as this layout.
	            c.DeserializeAny<int>(out actualApiVersion);
	            if (actualApiVersion != ApiVersion) throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", actualApiVersion, ApiVersion));
	            // Each string read is preceded by an explicit check for a Text tag. This pairs
	            // with the writer, which puts SerializeControlData(Text) before every
	            // SerializeString, so the check and the read must stay together.
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Text);
	            c.DeserializeString(out value.aGrade);
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Text);
	            c.DeserializeString(out value.aName);
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Text);
	            c.DeserializeString(out value.aFileName);
	        }

	        /// <summary>
	        /// Writes the header and then one Text-tagged string per field. The value is taken by
	        /// in, so the struct is passed by read-only reference rather than copied.
	        /// </summary>
	        public static void Serialize(IRemoteConnection c, in dotcatMeshItemExport_t value)
	        {
	            // The header is a Scalar tag followed by the ApiVersion integer. Every Serialize
	            // overload in this class starts this way, which is what each Deserialize overload
	            // reads first.
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in ApiVersion);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Text);
	            c.SerializeString(value.aGrade);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Text);
	            c.SerializeString(value.aName);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Text);
	            c.SerializeString(value.aFileName);
	        }

	        /// <summary>
	        /// Reads the paging ints, the three per-item arrays, the two doubles and ClientId, all
	        /// in the order the writer below emits them.
	        /// </summary>
	        public static void Deserialize(IRemoteConnection c, out dotcatPrinterItemEnumerator_t value)
	        {
	            int actualApiVersion;
	            c.DeserializeAny<int>(out actualApiVersion);
	            if (actualApiVersion != ApiVersion) throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", actualApiVersion, ApiVersion));
	            c.DeserializeAny<int>(out value.MorePrinterItemsLeft);
	            c.DeserializeAny<int>(out value.IndexToStart);
	            // nPrinterItems arrives as its own scalar, and nothing in this method compares it
	            // with the lengths of the arrays read next.
	            c.DeserializeAny<int>(out value.nPrinterItems);
	            c.DeserializeAny<dotcatPrinterName_t[]>(out value.aPrinterItemNames, null);
	            c.DeserializeAny<dotcatPrinterDevice_t[]>(out value.aPrinterItemDevices, null);
	            c.DeserializeAny<dotcatPrinterExtension_t[]>(out value.aPrinterItemExtensions, null);
	            // The writer tags these two fields Blittable rather than Scalar and passes them
	            // without in. Changing that tag on one side alone breaks the pairing with this
	            // read.
	            c.DeserializeAny<double>(out value.aPrinterItemWidths);
	            c.DeserializeAny<double>(out value.aPrinterItemHeights);
	            // ClientId is read last, with the type argument inferred from the field, matching
	            // its position at the end of the writer.
	            c.DeserializeAny(out value.ClientId);
	        }

	        /// <summary>
	        /// Each field is written as a tag and value pair. The three arrays go through
	        /// SerializeObject under an Object tag rather than being sent as unmanaged data.
	        /// </summary>
	        public static void Serialize(IRemoteConnection c, in dotcatPrinterItemEnumerator_t value)
	        {
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in ApiVersion);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.MorePrinterItemsLeft);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.IndexToStart);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.nPrinterItems);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Object);
	            c.SerializeObject<dotcatPrinterName_t[]>(in value.aPrinterItemNames);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Object);
	            c.SerializeObject<dotcatPrinterDevice_t[]>(in value.aPrinterItemDevices);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Object);
	            c.SerializeObject<dotcatPrinterExtension_t[]>(in value.aPrinterItemExtensions);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Blittable);
	            c.SerializeUnmanaged<double>(value.aPrinterItemWidths);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Blittable);
	            c.SerializeUnmanaged<double>(value.aPrinterItemHeights);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            // ClientId is written with SerializeUnmanaged under a Scalar tag, so the whole
	            // struct travels as one unmanaged value.
	            c.SerializeUnmanaged<dotcatClientId_t>(in value.ClientId);
	        }

	        /// <summary>
	        /// Reads the identifiers and type codes, then three count-plus-array pairs for
	        /// ordinary, analysis and user parameters, with each count read directly before its
	        /// array.
	        /// </summary>
	        public static void Deserialize(IRemoteConnection c, out dotcatProfileItemCrossSection_t value)
	        {
	            int actualApiVersion;
	            c.DeserializeAny<int>(out actualApiVersion);
	            if (actualApiVersion != ApiVersion) throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", actualApiVersion, ApiVersion));
	            c.DeserializeAny<int>(out value.Number);
	            c.DeserializeAny<double>(out value.Location);
	            c.DeserializeAny<int>(out value.ProfileType);
	            c.DeserializeAny<int>(out value.ProfileSubType);
	            c.DeserializeAny<int>(out value.EquivalentType);
	            c.DeserializeAny<int>(out value.NumberOfProfileItemParameters);
	            // All three parameter arrays share the dotcatProfileItemParameter_t[] element type
	            // and are told apart only by position. Swapping two pairs on one side silently
	            // swaps their meaning on the other.
	            c.DeserializeAny<dotcatProfileItemParameter_t[]>(out value.ProfileItemParameters, null);
	            c.DeserializeAny<int>(out value.NumberOfProfileItemAnalysisParameters);
	            c.DeserializeAny<dotcatProfileItemParameter_t[]>(out value.ProfileItemAnalysisParameters, null);
	            c.DeserializeAny<int>(out value.NumberOfProfileItemUserParameters);
	            c.DeserializeAny<dotcatProfileItemParameter_t[]>(out value.ProfileItemUserParameters, null);
	        }

	        /// <summary>
	        /// Location is the only double among the scalars; the rest are ints, each under its own
	        /// Scalar tag.
	        /// </summary>
	        public static void Serialize(IRemoteConnection c, in dotcatProfileItemCrossSection_t value)
	        {
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in ApiVersion);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.Number);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<double>(in value.Location);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.ProfileType);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.ProfileSubType);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.EquivalentType);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            // Each count goes out just before its Object-tagged array. This gives the order
	            // count, array, count, array, count, array that Deserialize reads back.
	            c.SerializeUnmanaged<int>(in value.NumberOfProfileItemParameters);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Object);
	            c.SerializeObject<dotcatProfileItemParameter_t[]>(in value.ProfileItemParameters);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.NumberOfProfileItemAnalysisParameters);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Object);
	            c.SerializeObject<dotcatProfileItemParameter_t[]>(in value.ProfileItemAnalysisParameters);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.NumberOfProfileItemUserParameters);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Object);
	            c.SerializeObject<dotcatProfileItemParameter_t[]>(in value.ProfileItemUserParameters);
	        }

	        /// <summary>
	        /// Reads the profile enumerator. Unlike the printer enumerator, it carries
	        /// ProfileEnumeratorType and FillTreePaths, and the tree-path array is read right after
	        /// the FillTreePaths int.
	        /// </summary>
	        public static void Deserialize(IRemoteConnection c, out dotcatProfileItemEnumerator_t value)
	        {
	            int actualApiVersion;
	            c.DeserializeAny<int>(out actualApiVersion);
	            if (actualApiVersion != ApiVersion) throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", actualApiVersion, ApiVersion));
	            c.DeserializeAny<int>(out value.MoreProfilesItemsLeft);
	            c.DeserializeAny<int>(out value.IndexToStart);
	            c.DeserializeAny<int>(out value.nProfileItems);
	            c.DeserializeAny<int>(out value.ProfileEnumeratorType);
	            c.DeserializeAny<dotcatProfileName_t[]>(out value.aProfileItemNames, null);
	            // aProfileItemTypes and aProfileItemProfileTypes are tagged Blittable by the
	            // writer and read here with DeserializeAny<int>.
	            c.DeserializeAny<int>(out value.aProfileItemTypes);
	            c.DeserializeAny<int>(out value.aProfileItemProfileTypes);
	            c.DeserializeAny<int>(out value.FillTreePaths);
	            c.DeserializeAny<dotcatProfileTreePath_t[]>(out value.aProfileTreePaths, null);
	            c.DeserializeAny(out value.ClientId);
	        }

	        /// <summary>
	        /// Writes the same sequence that Deserialize reads. No field here is conditional, so
	        /// aProfileTreePaths is written whatever FillTreePaths holds.
	        /// </summary>
	        public static void Serialize(IRemoteConnection c, in dotcatProfileItemEnumerator_t value)
	        {
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in ApiVersion);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.MoreProfilesItemsLeft);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.IndexToStart);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.nProfileItems);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.ProfileEnumeratorType);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Object);
	            c.SerializeObject<dotcatProfileName_t[]>(in value.aProfileItemNames);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Blittable);
	            c.SerializeUnmanaged<int>(value.aProfileItemTypes);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Blittable);
	            c.SerializeUnmanaged<int>(value.aProfileItemProfileTypes);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.FillTreePaths);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Object);
	            c.SerializeObject<dotcatProfileTreePath_t[]>(in value.aProfileTreePaths);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<dotcatClientId_t>(in value.ClientId);
	        }

	        /// <summary>
	        /// Reads the paging and type ints, a nested dotcatProfileName_t through its own
	        /// overload, then the property array and ClientId.
	        /// </summary>
	        public static void Deserialize(IRemoteConnection c, out dotcatProfileItemPropertiesEnumerator_s value)
	        {
	            int actualApiVersion;
	            c.DeserializeAny<int>(out actualApiVersion);
	            if (actualApiVersion != ApiVersion) throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", actualApiVersion, ApiVersion));
	            c.DeserializeAny<int>(out value.MorePropertiesLeft);
	            c.DeserializeAny<int>(out value.IndexToStart);
	            c.DeserializeAny<int>(out value.nPropertyItems);
	            c.DeserializeAny<int>(out value.CrossSectionNumber);
	            c.DeserializeAny<int>(out value.PropertiesType);
	            c.DeserializeAny<int>(out value.IsParametric);
	            // A nested struct is marked by a HostInstance tag, which is checked explicitly
	            // before the read is delegated.
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.HostInstance);
	            // Overload resolution on the field's type calls Deserialize(c, out
	            // dotcatProfileName_t), which reads its own version header and Text-tagged name. A
	            // mismatch in that inner header throws just as the outer one does.
	            Deserialize(c, out value.ProfileName);
	            c.DeserializeAny<dotcatProfileItemParameter_t[]>(out value.aProperties, null);
	            c.DeserializeAny(out value.ClientId);
	        }

	        public static void Serialize(IRemoteConnection c, in dotcatProfileItemPropertiesEnumerator_s value)
	        {
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in ApiVersion);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.MorePropertiesLeft);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.IndexToStart);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.nPropertyItems);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.CrossSectionNumber);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.PropertiesType);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.IsParametric);
	            // Trace for ProfileName: this line emits HostInstance, then the nested call emits
	            // Scalar, ApiVersion, Text and the name string. As a result, the version appears
	            // twice in one enumerator's stream.
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.HostInstance);
	            Serialize(c, in value.ProfileName);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Object);
	            c.SerializeObject<dotcatProfileItemParameter_t[]>(in value.aProperties);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<dotcatClientId_t>(in value.ClientId);
	        }

	        /// <summary>
	        /// Reads one name as the version header followed by a single Text-tagged string. It is
	        /// called directly and also by the properties enumerator for its nested ProfileName.
	        /// </summary>
	        public static void Deserialize(IRemoteConnection c, out dotcatProfileName_t value)
	        {
	            int actualApiVersion;
	            c.DeserializeAny<int>(out actualApiVersion);
	            if (actualApiVersion != ApiVersion) throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", actualApiVersion, ApiVersion));
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Text);
	            c.DeserializeString(out value.aName);
	        }

	        /// <summary>
	        /// Writes the version header and one Text-tagged string. When this is called from the
	        /// properties enumerator, the caller has already written the HostInstance tag.
	        /// </summary>
	        public static void Serialize(IRemoteConnection c, in dotcatProfileName_t value)
	        {
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in ApiVersion);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Text);
	            c.SerializeString(value.aName);
	        }

	        /// <summary>
	        /// Reads a batch of names. Here ClientId comes before the array, unlike the
	        /// enumerators, where it is last, so field order has to be copied per struct rather
	        /// than assumed.
	        /// </summary>
	        public static void Deserialize(IRemoteConnection c, out dotcatProfileNames_t value)
	        {
	            int actualApiVersion;
	            c.DeserializeAny<int>(out actualApiVersion);
	            if (actualApiVersion != ApiVersion) throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", actualApiVersion, ApiVersion));
	            c.DeserializeAny<int>(out value.TotalItemsForExport);
	            c.DeserializeAny<int>(out value.CurrentIndex);
	            c.DeserializeAny<int>(out value.TotalItemsInCurrentBatch);
	            c.DeserializeAny(out value.ClientId);
	            c.DeserializeAny<dotcatProfileName_t[]>(out value.aProfileItemNames, null);
	        }

	        public static void Serialize(IRemoteConnection c, in dotcatProfileNames_t value)
	        {
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in ApiVersion);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.TotalItemsForExport);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.CurrentIndex);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in value.TotalItemsInCurrentBatch);
	            // ClientId is written fourth, before the Object-tagged array, matching the read
	            // order in Deserialize.
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<dotcatClientId_t>(in value.ClientId);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Object);
	            c.SerializeObject<dotcatProfileName_t[]>(in value.aProfileItemNames);
	        }

	        /// <summary>
	        /// Reads a single tree path as a version header plus one Text-tagged string, the same
	        /// shape as dotcatProfileName_t but with a different field.
	        /// </summary>
	        public static void Deserialize(IRemoteConnection c, out dotcatProfileTreePath_t value)
	        {
	            int actualApiVersion;
	            c.DeserializeAny<int>(out actualApiVersion);
	            if (actualApiVersion != ApiVersion) throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", actualApiVersion, ApiVersion));
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Text);
	            c.DeserializeString(out value.aTreePath);
	        }

	        /// <summary>
	        /// Writes the header, then the tree-path string under a Text tag.
	        /// </summary>
	        public static void Serialize(IRemoteConnection c, in dotcatProfileTreePath_t value)
	        {
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in ApiVersion);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Text);
	            c.SerializeString(value.aTreePath);
	        }

	        /// <summary>
	        /// Reads the four rebar strings in the order grade, size, usage and file name, each
	        /// behind its own Text tag check.
	        /// </summary>
	        public static void Deserialize(IRemoteConnection c, out dotcatRebarItemExport_t value)
	        {
	            int actualApiVersion;
	            c.DeserializeAny<int>(out actualApiVersion);
	            if (actualApiVersion != ApiVersion) throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", actualApiVersion, ApiVersion));
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Text);
	            c.DeserializeString(out value.aGrade);
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Text);
	            c.DeserializeString(out value.aSize);
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Text);
	            c.DeserializeString(out value.aUsage);
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Text);
	            c.DeserializeString(out value.aFileName);
	        }

	        /// <summary>
	        /// Writes grade, size, usage and file name, each under a Text tag. All four are
	        /// strings, so position is the only thing that tells them apart on the reading side.
	        /// </summary>
	        public static void Serialize(IRemoteConnection c, in dotcatRebarItemExport_t value)
	        {
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Scalar);
	            c.SerializeUnmanaged<int>(in ApiVersion);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Text);
	            c.SerializeString(value.aGrade);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Text);
	            c.SerializeString(value.aSize);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Text);
	            c.SerializeString(value.aUsage);
	            c.SerializeControlData<FormatSpecifier>(FormatSpecifier.Text);
	            c.SerializeString(value.aFileName);
	        }

	        /// <summary>
	        /// Reads four nested values, each behind a HostInstance tag and read through whichever
	        /// Deserialize overload matches that field's type. It then reads Extrema, IsSolid,
	        /// Polymesh, UpAxis and BrepType through DeserializeAny.
	        /// </summary>
	        public static void Deserialize(IRemoteConnection c, out dotcatShape_t value)
	        {
	            int actualApiVersion;
	            c.DeserializeAny<int>(out actualApiVersion);
	            if (actualApiVersion != ApiVersion) throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", actualApiVersion, ApiVersion));
	            // Each HostInstance check comes before a recursive call whose overload is picked
	            // by the field's type, and that call reads its own version header before its
	            // fields.
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.HostInstance);
	            Deserialize(c, out value.Name);
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.HostInstance);
	            Deserialize(c, out value.TypeGuid);
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.HostInstance);
	            Deserialize(c, out value.GeometryGuid);
	            c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.HostInstance);
	            Deserialize(c, out value.FingerPrint);
	            // Extrema and Polymesh use DeserializeAny with the type inferred from the field,
	            // while IsSolid, UpAxis and BrepType name int explicitly.
	            c.DeserializeAny(out value.Extrema);
	            c.DeserializeAny<int>(out value.IsSolid);
	            c.DeserializeAny(out value.Polymesh);
	            c.DeserializeAny<int>(out value.UpAxis);
	            c.DeserializeAny<int>(out value.BrepType);
	        }
        }
	}
}
