/*
 * Converts geometry, part, phase, pour, profile and progress-bar structs to and from an
 * IRemoteConnection stream, one Serialize or Deserialize overload per struct. Every writer puts
 * the shared ApiVersion first and then writes each field in a fixed order, each one preceded by a
 * control tag: Generic for scalar values, Array for arrays, String for strings and Class for
 * nested structs. Nested structs are written or read by calling the overload for that field's
 * type, so one call can recurse into several others. Each reader checks the version first and then
 * reads the fields back in exactly the writer's order.
 */
using System;
using GarlaDor.Datatype;
using GarlaDor.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		// Serializations are version controlled
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Writes a part as its version followed by nineteen fields. ModelObject, Profile,
			/// Material, PartNumber and AssemblyNumber are nested structs and are written by their
			/// own overloads under a Class tag. The rest are scalar values (Generic) or strings
			/// (String), and a reader has to consume them in this order.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotPart_t value)
			{
				// The version goes first so that a reader can reject a mismatched layout before it
				// interprets any field.
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.Class);
				// Overload resolution on the field's static type picks the writer, so changing a
				// field's type silently changes which overload runs and how many values it emits.
				Serialize(c, value.ModelObject);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.Position);
				c.SerializeControlData(FormatSpecifier.Class);
				Serialize(c, value.Profile);
				c.SerializeControlData(FormatSpecifier.Class);
				Serialize(c, value.Material);
				c.SerializeControlData(FormatSpecifier.Class);
				Serialize(c, value.PartNumber);
				c.SerializeControlData(FormatSpecifier.Class);
				Serialize(c, value.AssemblyNumber);
				c.SerializeControlData(FormatSpecifier.Generic);
				// DeformingData is sent as a single unmanaged value, so its whole memory layout
				// travels as one Generic item.
				c.SerializeUnmanaged(value.DeformingData);
				// The three strings are tagged String and written with SerializeString instead of
				// SerializeUnmanaged.
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aName);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aClass);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aFinish);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.CastUnitType);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.PourPhase);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.StartPointOffset);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.EndPointOffset);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.Radius);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.SubType);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.ClientId);
			}

			/// <summary>
			/// Reads a part line back in the same order as the Serialize overload for dotPartLine_t
			/// below: the version, then PartID, PartLineType, PartLineCutted, nPoints and aPoints.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotPartLine_t value)
			{
				c.DeserializeAny(out int version);
				// A version other than ApiVersion throws InvalidOperationException at this point.
				// The caller never receives a value, and the rest of this struct's data is left
				// unread in the stream.
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				// These fields are read with DeserializeAny and no explicit tag check, unlike
				// strings and nested structs, which call DeserializeSpecialExpected first.
				c.DeserializeAny(out value.PartID);
				c.DeserializeAny(out value.PartLineType);
				c.DeserializeAny(out value.PartLineCutted);
				// nPoints and aPoints are transferred independently, and nothing here checks that
				// the count matches the array length.
				c.DeserializeAny(out value.nPoints);
				c.DeserializeAny(out value.aPoints);
			}

			public static void Serialize(IRemoteConnection c, in dotPartLine_t value)
			{
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.PartID);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.PartLineType);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.PartLineCutted);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.nPoints);
				// The point array carries an Array tag, while the count before it is tagged
				// Generic.
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeUnmanaged(value.aPoints);
			}

			/// <summary>
			/// Reads a part mark: the version, then a nested PartID, then the mark string.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotPartMark_t value)
			{
				c.DeserializeAny(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				// The reader must find the Class tag the writer put before the nested struct, and
				// only then hand over to the overload for PartID's type.
				c.DeserializeSpecialExpected(FormatSpecifier.Class);
				Deserialize(c, out value.PartID);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aPartMark);
			}

			/// <summary>
			/// Mirror of the reader above. Swapping the PartID and aPartMark steps in only one of
			/// the two methods would make the reader expect a Class tag where a String tag stands.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotPartMark_t value)
			{
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.Class);
				Serialize(c, value.PartID);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aPartMark);
			}

			/// <summary>
			/// Reads a phase in writer order: the version, PhaseManipulationType, the nested Id,
			/// PhaseNumber, PhaseName and PhaseComment as strings, then IsCurrentPhase and Result.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotPhase_t value)
			{
				c.DeserializeAny(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeAny(out value.PhaseManipulationType);
				c.DeserializeSpecialExpected(FormatSpecifier.Class);
				// Id is a nested struct, so its own overload reads it after the Class tag has been
				// checked.
				Deserialize(c, out value.Id);
				c.DeserializeAny(out value.PhaseNumber);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.PhaseName);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.PhaseComment);
				c.DeserializeAny(out value.IsCurrentPhase);
				c.DeserializeAny(out value.Result);
			}

			/// <summary>
			/// Writes the phase fields in the same order that the Deserialize overload for
			/// dotPhase_t reads them, with Id recursing under a Class tag.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotPhase_t value)
			{
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.PhaseManipulationType);
				c.SerializeControlData(FormatSpecifier.Class);
				Serialize(c, value.Id);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.PhaseNumber);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.PhaseName);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.PhaseComment);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.IsCurrentPhase);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.Result);
			}

			/// <summary>
			/// Reads a phase-number list as its version, a count, the number array and a Result
			/// value.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotPhaseNumbers_t value)
			{
				c.DeserializeAny(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeAny(out value.nPhaseNumbers);
				// The array comes back through DeserializeAny, although the writer tags it Array,
				// not Generic.
				c.DeserializeAny(out value.aPhaseNumber);
				c.DeserializeAny(out value.Result);
			}

			/// <summary>
			/// Writes the count as Generic and the array as Array. The two are not compared, so an
			/// empty array with a non-zero count is sent unchanged.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotPhaseNumbers_t value)
			{
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.nPhaseNumbers);
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeUnmanaged(value.aPhaseNumber);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.Result);
			}

			/// <summary>
			/// Reads a point cloud: five strings (Guid, OriginalPath, Url, Name, LocationBy), then
			/// eleven scalars (Scale, the three offsets, RotationZ and the six bounding-box
			/// bounds).
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotPointCloud_t value)
			{
				c.DeserializeAny(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Guid);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.OriginalPath);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Url);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Name);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.LocationBy);
				// Past this point every field is a scalar, so no further tag checks come before
				// the reads.
				c.DeserializeAny(out value.Scale);
				c.DeserializeAny(out value.OffsetX);
				c.DeserializeAny(out value.OffsetY);
				c.DeserializeAny(out value.OffsetZ);
				c.DeserializeAny(out value.RotationZ);
				c.DeserializeAny(out value.BoundingBoxMinX);
				c.DeserializeAny(out value.BoundingBoxMinY);
				c.DeserializeAny(out value.BoundingBoxMinZ);
				c.DeserializeAny(out value.BoundingBoxMaxX);
				c.DeserializeAny(out value.BoundingBoxMaxY);
				c.DeserializeAny(out value.BoundingBoxMaxZ);
			}

			/// <summary>
			/// Writes the point cloud in the order the reader above expects, with five
			/// String-tagged strings followed by eleven Generic scalars.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotPointCloud_t value)
			{
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Guid);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.OriginalPath);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Url);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Name);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.LocationBy);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.Scale);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.OffsetX);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.OffsetY);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.OffsetZ);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.RotationZ);
				// The bounding box goes as all three minimums, then all three maximums, not as
				// three min/max pairs per axis.
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.BoundingBoxMinX);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.BoundingBoxMinY);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.BoundingBoxMinZ);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.BoundingBoxMaxX);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.BoundingBoxMaxY);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.BoundingBoxMaxZ);
			}

			/// <summary>
			/// Reads a polygon as a point count followed by three separate coordinate arrays, one
			/// per axis, rather than an array of points.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotPolygon_t value)
			{
				c.DeserializeAny(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeAny(out value.nPoints);
				c.DeserializeAny(out value.aX);
				c.DeserializeAny(out value.aY);
				c.DeserializeAny(out value.aZ);
			}

			/// <summary>
			/// Writes nPoints and then aX, aY and aZ, each tagged Array. Their lengths are not
			/// checked against nPoints or against each other.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotPolygon_t value)
			{
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.nPoints);
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeUnmanaged(value.aX);
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeUnmanaged(value.aY);
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeUnmanaged(value.aZ);
			}

			/// <summary>
			/// Reads a polymesh object: a nested ModelObject, then Polymesh as one scalar value.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotPolymeshObject_t value)
			{
				c.DeserializeAny(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Class);
				Deserialize(c, out value.ModelObject);
				c.DeserializeAny(out value.Polymesh);
			}

			/// <summary>
			/// Polymesh is written with SerializeUnmanaged under a Generic tag, so it travels as a
			/// single value instead of a nested struct with its own version.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotPolymeshObject_t value)
			{
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.Class);
				Serialize(c, value.ModelObject);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.Polymesh);
			}

			/// <summary>
			/// Reads a pour object: the nested ModelObject, the scalar Class, then three strings:
			/// PourNumber, PourType and ConcreteMixture.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotPourObject_t value)
			{
				c.DeserializeAny(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Class);
				Deserialize(c, out value.ModelObject);
				// Class here is a scalar field read with DeserializeAny. It is not the Class
				// control tag.
				c.DeserializeAny(out value.Class);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.PourNumber);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.PourType);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.ConcreteMixture);
			}

			/// <summary>
			/// Writes the pour object in the reader's order, with the ModelObject overload emitting
			/// its own nested layout under a Class tag.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotPourObject_t value)
			{
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.Class);
				Serialize(c, value.ModelObject);
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(value.Class);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.PourNumber);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.PourType);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.ConcreteMixture);
			}

			/// <summary>
			/// Reads a pour unit as a nested ModelObject followed by its Name string.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotPourUnit_t value)
			{
				c.DeserializeAny(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Class);
				Deserialize(c, out value.ModelObject);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Name);
			}

			/// <summary>
			/// Mirror of the reader above: the version, a Class-tagged ModelObject, then a
			/// String-tagged Name.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotPourUnit_t value)
			{
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.Class);
				Serialize(c, value.ModelObject);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Name);
			}

			/// <summary>
			/// A profile carries only its version and one profile string.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotProfile_t value)
			{
				c.DeserializeAny(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aProfileString);
			}

			/// <summary>
			/// Writes the version and then the profile string under a String tag. This overload is
			/// the one the dotPart_t writer calls for its Profile field when that field is of this
			/// type.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotProfile_t value)
			{
				c.SerializeControlData(FormatSpecifier.Generic);
				c.SerializeUnmanaged(ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aProfileString);
			}

			/// <summary>
			/// Reads progress-bar data: the version, Operation and SleepTime as scalars, then four
			/// strings (message, title, cancel-button label and progress label), and finally
			/// Progress and Canceled.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotProgressBar_t value)
			{
				c.DeserializeAny(out int version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion));
				}
				c.DeserializeAny(out value.Operation);
				c.DeserializeAny(out value.SleepTime);
				// Each of the four strings needs its own String tag check, because each was
				// written with its own control tag.
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aMessage);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aTitle);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aCancelButtonLabel);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aProgressLabel);
				// Progress and Canceled come last, so a writer for this struct must emit them
				// after the four strings.
				c.DeserializeAny(out value.Progress);
				c.DeserializeAny(out value.Canceled);
			}
		}
	}
}
