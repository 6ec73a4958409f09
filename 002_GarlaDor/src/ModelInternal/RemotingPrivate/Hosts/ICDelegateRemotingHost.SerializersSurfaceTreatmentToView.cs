/*
 * Converts a set of model structs to and from the stream of an IRemoteConnection. Each Serialize
 * writes a Uint32 marker and ApiVersion, then the struct's fields in a fixed order, each behind a
 * format marker (Uint32, Struct, String, Ptr or Array). Each Deserialize reads the version, throws
 * if it differs from ApiVersion, then reads the fields back in the same order. Nested struct
 * fields go through other Serialize and Deserialize overloads, chosen at compile time by the
 * field's type. Reader and writer for a type must keep the same field order, or values end up in
 * the wrong fields.
 */
using System;
using System.Drawing;
using GarlaDor.Internal;
using GarlaDor.ModelInternal.RemotingPrivate;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using GarlaDor;
using TModel = GarlaDor.Model;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
	internal partial class ICDelegateRemotingHost : RemotingHost
	{
		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Writes one surface-treatment record. It holds three nested structs, ModelObject,
			/// Material and Father, each written by the overload for its field type, with scalar
			/// and string fields between them.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotSurfaceTreatment_t value)
			{
				// The version header comes before any field, so a reader on a different ApiVersion
				// rejects the record before it reads any of the payload.
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Struct);
				// The Struct marker goes out before the nested call, and the matching reader
				// checks for it with DeserializeSpecialExpected before it recurses.
				Serialize(c, value.ModelObject);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Type);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Color);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, value.Material);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Position);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.StartPoint);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.EndPoint);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, value.Father);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Thickness);
				// Each of the three strings (aName, aClass, aTypeName) goes out behind its own
				// String marker, and a reader expects that marker before each DeserializeString.
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aName);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aClass);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aTypeName);
				c.SerializeControlData(FormatSpecifier.Uint32);
				// CutByFatherBooleans is written last, so a reader of this record must take it as
				// the final field after the three strings.
				c.SerializeUnmanaged(in value.CutByFatherBooleans);
			}
			/// <summary>
			/// Reads a task record in exactly the order Serialize(dotTask_t) writes it: version,
			/// ModelObject, aName, the four scalars Completeness to Scenario, aDescription, aUrl,
			/// then the three planned and three actual fields.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotTask_t value)
			{
				int version;
				c.DeserializeAny(out version);
				// The version is read into an int and compared with ApiVersion. If the sender
				// wrote 3 and ApiVersion here is 4, an InvalidOperationException carrying both
				// numbers is thrown and no field is read, so no value reaches the caller.
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",version,ApiVersion));
				}
				// Only Struct and String fields get an explicit marker check here. Scalar fields
				// are read with plain DeserializeAny, although the writer still puts a Uint32
				// marker before each one.
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.ModelObject);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aName);
				// These four scalars are read in the order Serialize writes them. Swapping any two
				// on one side alone would put one field's value into another.
				c.DeserializeAny(out value.Completeness);
				c.DeserializeAny(out value.Critical);
				c.DeserializeAny(out value.Local);
				c.DeserializeAny(out value.Scenario);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aDescription);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aUrl);
				c.DeserializeAny(out value.PlannedStartDate);
				c.DeserializeAny(out value.PlannedEndDate);
				c.DeserializeAny(out value.PlannedWorkAmount);
				c.DeserializeAny(out value.ActualStartDate);
				c.DeserializeAny(out value.ActualEndDate);
				c.DeserializeAny(out value.ActualWorkAmount);
			}
			/// <summary>
			/// This mirrors Deserialize(dotTask_t) field for field. Each date and work-amount value
			/// is sent through SerializeUnmanaged behind a Uint32 marker, like the other scalars.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotTask_t value)
			{
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, value.ModelObject);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aName);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Completeness);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Critical);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Local);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Scenario);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aDescription);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aUrl);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.PlannedStartDate);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.PlannedEndDate);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.PlannedWorkAmount);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.ActualStartDate);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.ActualEndDate);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.ActualWorkAmount);
			}
			/// <summary>
			/// A dependency record is the ModelObject struct followed by five scalars: PrimaryId,
			/// SecondaryId, Type, Lag and Local.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotTaskDependency_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",version,ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.ModelObject);
				// PrimaryId is read before SecondaryId to match the writer. Reversing them on one
				// side only would swap the two ids silently.
				c.DeserializeAny(out value.PrimaryId);
				c.DeserializeAny(out value.SecondaryId);
				c.DeserializeAny(out value.Type);
				c.DeserializeAny(out value.Lag);
				c.DeserializeAny(out value.Local);
			}
			/// <summary>
			/// This writes the same six fields in the same order its Deserialize reads them, with a
			/// Uint32 marker before every scalar.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotTaskDependency_t value)
			{
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, value.ModelObject);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.PrimaryId);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.SecondaryId);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Type);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Lag);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Local);
			}
			/// <summary>
			/// Reads an attacher record: ModelObject, Functionality, the count nObjects, and then
			/// aObjects.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotTaskObjectAttacher_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",version,ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.ModelObject);
				c.DeserializeAny(out value.Functionality);
				c.DeserializeAny(out value.nObjects);
				// aObjects is read right after nObjects, matching the writer, which sends it
				// behind a Ptr marker.
				c.DeserializeAny(out value.aObjects);
			}
			public static void Serialize(IRemoteConnection c, in dotTaskObjectAttacher_t value)
			{
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, value.ModelObject);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Functionality);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.nObjects);
				// aObjects is the only field here announced with a Ptr marker instead of Uint32,
				// and it is passed to SerializeUnmanaged without in.
				c.SerializeControlData(FormatSpecifier.Ptr);
				c.SerializeUnmanaged(value.aObjects);
			}
			/// <summary>
			/// A worktype record is the ModelObject struct plus a single name string.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotTaskWorktype_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",version,ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.ModelObject);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aName);
			}
			/// <summary>
			/// This writes ModelObject and then aName, the same two fields in the same order its
			/// Deserialize reads them.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotTaskWorktype_t value)
			{
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, value.ModelObject);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aName);
			}
			/// <summary>
			/// A transformation-plane record has no ModelObject. It holds two matrix structs,
			/// MatrixToLocal before MatrixToGlobal, followed by QueryType and ReturnValue.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotTransformationPlane_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",version,ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				// Each matrix is preceded by its own Struct marker check. Both go through the
				// Deserialize overload for their field type, so a change to that matrix format
				// affects both fields.
				Deserialize(c, out value.MatrixToLocal);
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.MatrixToGlobal);
				c.DeserializeAny(out value.QueryType);
				c.DeserializeAny(out value.ReturnValue);
			}
			/// <summary>
			/// This writes the two matrices in the same order they are read, local before global,
			/// each behind a Struct marker.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotTransformationPlane_t value)
			{
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, value.MatrixToLocal);
				c.SerializeControlData(FormatSpecifier.Struct);
				Serialize(c, value.MatrixToGlobal);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.QueryType);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.ReturnValue);
			}
			/// <summary>
			/// A label record has no nested struct. After the version it holds only the strings
			/// aLabel and aTranslation, each marker-checked.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotTranslateLabel_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",version,ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aLabel);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aTranslation);
			}
			/// <summary>
			/// This writes aLabel before aTranslation, the order its reader expects.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotTranslateLabel_t value)
			{
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aLabel);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aTranslation);
			}
			/// <summary>
			/// Reads three strings, Prefix, Suffix and SubDirectory, in the same order the matching
			/// Serialize writes them.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotTryGetSubdirectoryFromFileName_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",version,ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Prefix);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.Suffix);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.SubDirectory);
			}
			/// <summary>
			/// Each of the three strings goes out behind a String marker, in the order Prefix,
			/// Suffix, SubDirectory.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotTryGetSubdirectoryFromFileName_t value)
			{
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Prefix);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.Suffix);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.SubDirectory);
			}
			/// <summary>
			/// A selector record starts straight after the version with scalars. It has no nested
			/// ModelObject, unlike the attacher record with similar field names.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotUIModelObjectSelector_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",version,ApiVersion));
				}
				c.DeserializeAny(out value.Functionality);
				c.DeserializeAny(out value.nObjects);
				// aObjects is read with an extra null argument. The writer sends this field as an
				// Array through SerializeObject, so a change to how one side handles it needs a
				// matching change on the other.
				c.DeserializeAny(out value.aObjects, null);
				c.DeserializeAny(out value.ShowDimensions);
				c.DeserializeAny(out value.SuppressCallbacks);
			}
			public static void Serialize(IRemoteConnection c, in dotUIModelObjectSelector_t value)
			{
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Functionality);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.nObjects);
				// This list uses the Array marker and SerializeObject, unlike the Ptr marker with
				// SerializeUnmanaged that dotTaskObjectAttacher_t uses for its aObjects.
				c.SerializeControlData(FormatSpecifier.Array);
				c.SerializeObject(in value.aObjects);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.ShowDimensions);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.SuppressCallbacks);
			}
			/// <summary>
			/// An undo record has a string, aInfo, between two scalars, Operation and Direction.
			/// Only the string gets a marker check.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotUndoOperation_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",version,ApiVersion));
				}
				c.DeserializeAny(out value.Operation);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aInfo);
				c.DeserializeAny(out value.Direction);
			}
			/// <summary>
			/// This writes Operation, aInfo and Direction in the order its reader expects.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotUndoOperation_t value)
			{
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Operation);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.aInfo);
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in value.Direction);
			}
			/// <summary>
			/// A query record holds two strings, TqlQueryString before TqlResult.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotUseTql_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",version,ApiVersion));
				}
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.TqlQueryString);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.TqlResult);
			}
			/// <summary>
			/// This writes TqlQueryString and then TqlResult, each behind a String marker.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotUseTql_t value)
			{
				c.SerializeControlData(FormatSpecifier.Uint32);
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.TqlQueryString);
				c.SerializeControlData(FormatSpecifier.String);
				c.SerializeString(value.TqlResult);
			}
			/// <summary>
			/// Reads a view record: the Identifier struct first, then ModifyType and aName, the two
			/// coordinate systems, the min and max points, aRepresentation, the two view depths,
			/// and the orientation, projection and rendering types. After those come the zoom
			/// bounds, aViewFilter, SharedView and VisibilitySettings.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotView_t value)
			{
				int version;
				c.DeserializeAny(out version);
				if (version != ApiVersion)
				{
					throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.",version,ApiVersion));
				}
				// Identifier is the only nested struct in a view record. It is read through the
				// overload for its type after a Struct marker check.
				c.DeserializeSpecialExpected(FormatSpecifier.Struct);
				Deserialize(c, out value.Identifier);
				c.DeserializeAny(out value.ModifyType);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aName);
				c.DeserializeAny(out value.ViewCoordinateSystem);
				c.DeserializeAny(out value.DisplayCoordinateSystem);
				c.DeserializeAny(out value.MinPoint);
				c.DeserializeAny(out value.MaxPoint);
				// The three strings, aName, aRepresentation and aViewFilter, sit among the
				// scalars. Each needs its String marker check at exactly the position where the
				// writer placed it.
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aRepresentation);
				c.DeserializeAny(out value.ViewDepthUp);
				c.DeserializeAny(out value.ViewDepthDown);
				c.DeserializeAny(out value.DisplayOrientationType);
				c.DeserializeAny(out value.ViewProjectionType);
				c.DeserializeAny(out value.ViewRenderingType);
				c.DeserializeAny(out value.ZoomMinPoint);
				c.DeserializeAny(out value.ZoomMaxPoint);
				c.DeserializeSpecialExpected(FormatSpecifier.String);
				c.DeserializeString(out value.aViewFilter);
				// SharedView and VisibilitySettings are the last two fields read. The method then
				// returns without checking for any further data on the connection.
				c.DeserializeAny(out value.SharedView);
				c.DeserializeAny(out value.VisibilitySettings);
			}
		}
	}
}
