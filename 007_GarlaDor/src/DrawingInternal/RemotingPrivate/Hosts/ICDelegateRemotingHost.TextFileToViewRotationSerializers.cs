/*
 * Writes and reads drawing structs over a remoting connection, using Serialize and Deserialize
 * overloads chosen by struct type. Every Serialize writes a pod-array begin marker and the shared
 * ApiVersion, then the struct's fields in a fixed order. Each field gets a prefix: a Struct
 * specifier before a nested struct, a String specifier before a string, and another pod-array
 * begin marker before a plain value. Every Deserialize reads the version first and throws if it
 * does not match, then reads the fields back in the same order. Nested structs recurse into the
 * overload for their field type, so the fields must stay in the same order in the writer and the
 * reader.
 */
using GarlaDor.Drawing;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts {
	
	internal partial class ICDelegateRemotingHost : Brimeto.Remoting.Proxies.RemotingHost {
		
		private static partial class SimpleStructSerializer {
			
			/// <summary>
			/// Writes a text-file attribute record: the version header, the nested Attributes
			/// struct, the plain Scaling value, then the nested Font and Frame structs. The Struct
			/// specifier written before each nested call tells the reader that a struct body
			/// follows. The overload picked for that field's type then writes the body.
			/// </summary>
			public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in dotGrTextFileAttributes_t value) {
				// This opening marker and the ApiVersion value after it form a pair. A reader's
				// first DeserializeAny (objVersion) sits at this same position, so the marker must
				// stay ahead of the version.
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				// The version goes out before any field. A reader built against a different
				// ApiVersion then fails at the header instead of reading the fields as the wrong
				// types.
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.Attributes);
				// Scaling is the only plain value in this record, so it is the only field prefixed
				// with a pod marker rather than a Struct specifier.
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.Scaling);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.Font);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.Frame);
			}
			
			/// <summary>
			/// Reads a user property in exactly the order the matching Serialize below writes it.
			/// That order is: pod marker, version, Struct, DatabaseObject body, String, aName, pod
			/// marker, Type, pod marker, IntValue, pod marker, DoubleValue, String, aStringValue.
			/// </summary>
			public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out dotGrUserProperty_t value) {
				int objVersion;
				c.DeserializeAny(out objVersion);
				// A mismatch throws InvalidOperationException before any field is read. For
				// example, a stream version of 3 against an ApiVersion of 4 gives a message with
				// Actual: 3 and Expected: 4.
				if (objVersion != ApiVersion)
					throw new System.InvalidOperationException($"Invalid version (Actual: {objVersion}, Expected: {ApiVersion}.");
				
				// Reads the Struct specifier that Serialize emitted before DatabaseObject. The
				// nested Deserialize then reads that struct's own content from the stream.
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.Struct);
				Deserialize(c, out value.DatabaseObject);
				// aName comes right after the nested struct, so the reader must take its String
				// specifier here before calling DeserializeString.
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.String);
				c.DeserializeString(out value.aName);
				// Type, IntValue and DoubleValue are each read with DeserializeAny. Each call sits
				// at the position where the writer emitted a pod marker followed by
				// SerializeUnmanaged. Both value slots are transferred whatever Type holds.
				c.DeserializeAny(out value.Type);
				
				c.DeserializeAny(out value.IntValue);
				
				c.DeserializeAny(out value.DoubleValue);
				
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.String);
				c.DeserializeString(out value.aStringValue);
			}
			
			/// <summary>
			/// Writes dotGrUserProperty_t. Its sequence of specifiers and values is what
			/// Deserialize above reads. Adding, removing or reordering a field in one method but
			/// not the other misaligns every later read in the stream.
			/// </summary>
			public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in dotGrUserProperty_t value) {
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.DatabaseObject);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.String);
				c.SerializeString(value.aName);
				// Each plain field gets its own pod marker. Writing two plain values back to back
				// without a marker between them would put them out of line with the reader's
				// DeserializeAny calls.
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.Type);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.IntValue);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.DoubleValue);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.String);
				c.SerializeString(value.aStringValue);
			}
			
			/// <summary>
			/// Mirrors the Serialize overload for dotGrView_t field for field. Struct specifiers
			/// are read before DrawingObject, Attributes and LinkedDrawingId, and a String
			/// specifier before ViewName. MinPoint through ExtremaCenterPoint, FrameOrigin through
			/// DisplayCoordinateSystem, and ViewType are plain values read with DeserializeAny.
			/// </summary>
			public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out dotGrView_t value) {
				int objVersion;
				// Any version check inside a nested Deserialize throws from within this call, so
				// an outdated nested struct aborts the whole view read.
				c.DeserializeAny(out objVersion);
				if (objVersion != ApiVersion)
					throw new System.InvalidOperationException($"Invalid version (Actual: {objVersion}, Expected: {ApiVersion}.");
				
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.Struct);
				Deserialize(c, out value.DrawingObject);
				
				c.DeserializeAny(out value.MinPoint);
				
				c.DeserializeAny(out value.MaxPoint);
				
				c.DeserializeAny(out value.OriginInSheet);
				
				c.DeserializeAny(out value.ExtremaCenterPoint);
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.Struct);
				Deserialize(c, out value.Attributes);
				
				c.DeserializeAny(out value.FrameOrigin);
				
				c.DeserializeAny(out value.Width);
				
				c.DeserializeAny(out value.Height);
				
				c.DeserializeAny(out value.ViewCoordinateSystem);
				
				c.DeserializeAny(out value.DisplayCoordinateSystem);
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.String);
				c.DeserializeString(out value.ViewName);
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.Struct);
				// LinkedDrawingId is a nested struct, not a plain value. Its Struct specifier must
				// be read before the nested overload runs.
				Deserialize(c, out value.LinkedDrawingId);
				
				c.DeserializeAny(out value.ViewType);
			}
			
			/// <summary>
			/// Writes dotGrView_t. To add a plain field, write both the pod marker and the value
			/// here, and add a DeserializeAny at the same position in the reader.
			/// </summary>
			public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in dotGrView_t value) {
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.DrawingObject);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.MinPoint);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.MaxPoint);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.OriginInSheet);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.ExtremaCenterPoint);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.Attributes);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.FrameOrigin);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.Width);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.Height);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.ViewCoordinateSystem);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.DisplayCoordinateSystem);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.String);
				// ViewName is written between DisplayCoordinateSystem and LinkedDrawingId. The
				// reader expects its String specifier at exactly this point.
				c.SerializeString(value.ViewName);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.LinkedDrawingId);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.ViewType);
			}
			
			/// <summary>
			/// Reads view attributes: the nested CommonAttributes first, then plain values.
			/// LocationBy is the only string, read after its String specifier between
			/// ViewPlaneDatumPointForElevations and DatumLevel.
			/// </summary>
			public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out dotGrViewAttributes_t value) {
				int objVersion;
				c.DeserializeAny(out objVersion);
				if (objVersion != ApiVersion)
					throw new System.InvalidOperationException($"Invalid version (Actual: {objVersion}, Expected: {ApiVersion}.");
				
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.Struct);
				// CommonAttributes is the only nested struct in this record, so this is the only
				// Struct specifier the reader takes here.
				Deserialize(c, out value.CommonAttributes);
				
				c.DeserializeAny(out value.Scale);
				
				c.DeserializeAny(out value.PartialProfileLength);
				
				c.DeserializeAny(out value.PartialProfileOffset);
				
				c.DeserializeAny(out value.ReflectedView);
				
				c.DeserializeAny(out value.UnfoldedView);
				
				c.DeserializeAny(out value.UndeformedView);
				
				c.DeserializeAny(out value.ViewExtensionForNeighbourParts);
				
				c.DeserializeAny(out value.FixedViewPlacing);
				
				c.DeserializeAny(out value.ShorteningAttributes);
				
				c.DeserializeAny(out value.ShowPartOpeningsOrRecessSymbol);
				
				c.DeserializeAny(out value.ViewPlaneDatumPointForElevations);
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.String);
				// Removing this String check without also removing the writer's String specifier
				// would leave that specifier unread. DatumLevel would then be read from the wrong
				// position.
				c.DeserializeString(out value.LocationBy);
				
				c.DeserializeAny(out value.DatumLevel);
				
				c.DeserializeAny(out value.MarkSymbolAttributes);
				
				c.DeserializeAny(out value.MarkSymbolColor);
				
				c.DeserializeAny(out value.LabelPositionHorizontal);
				
				c.DeserializeAny(out value.LabelPositionVertical);
				
				c.DeserializeAny(out value.TagsAttributes);
				
				c.DeserializeAny(out value.ClientId);
				
				c.DeserializeAny(out value.PourView);
			}
			
			/// <summary>
			/// Writes dotGrViewAttributes_t: a version header, the nested CommonAttributes, then
			/// the plain fields and the one string in the same order Deserialize above reads them.
			/// </summary>
			public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in dotGrViewAttributes_t value) {
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.CommonAttributes);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.Scale);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.PartialProfileLength);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.PartialProfileOffset);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.ReflectedView);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.UnfoldedView);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.UndeformedView);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.ViewExtensionForNeighbourParts);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.FixedViewPlacing);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.ShorteningAttributes);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.ShowPartOpeningsOrRecessSymbol);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.ViewPlaneDatumPointForElevations);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.String);
				// LocationBy takes its String specifier in place of a pod marker. Every other
				// field after CommonAttributes is written as a plain value.
				c.SerializeString(value.LocationBy);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.DatumLevel);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.MarkSymbolAttributes);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.MarkSymbolColor);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.LabelPositionHorizontal);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.LabelPositionVertical);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.TagsAttributes);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.ClientId);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.PourView);
			}
			
			/// <summary>
			/// Reads a view command: ParentView as a nested struct, then plain values from
			/// ViewCommandType to DisplayPlane, then four nested structs ending with ViewRotation.
			/// Each nested struct is preceded by a Struct specifier in the stream.
			/// </summary>
			public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out dotGrViewCommand_t value) {
				int objVersion;
				c.DeserializeAny(out objVersion);
				if (objVersion != ApiVersion)
					throw new System.InvalidOperationException($"Invalid version (Actual: {objVersion}, Expected: {ApiVersion}.");
				
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.Struct);
				Deserialize(c, out value.ParentView);
				
				c.DeserializeAny(out value.ViewCommandType);
				
				c.DeserializeAny(out value.CreatedViewId);
				
				c.DeserializeAny(out value.CreatedViewMarkId);
				
				c.DeserializeAny(out value.Point1);
				
				c.DeserializeAny(out value.Point2);
				
				c.DeserializeAny(out value.Point3);
				
				c.DeserializeAny(out value.ViewInsertionPoint);
				
				c.DeserializeAny(out value.RestrictionBoxMinPoint);
				
				c.DeserializeAny(out value.RestrictionBoxMaxPoint);
				
				c.DeserializeAny(out value.ViewPlane);
				
				c.DeserializeAny(out value.DisplayPlane);
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.Struct);
				// The four trailing nested reads each take a Struct specifier first. If any nested
				// reader throws on a version mismatch, the exception leaves this method and the
				// command is not returned.
				Deserialize(c, out value.ViewAttributes);
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.Struct);
				Deserialize(c, out value.SectionMarkAttributes);
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.Struct);
				Deserialize(c, out value.DetailMarkAttributes);
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.Struct);
				Deserialize(c, out value.ViewRotation);
			}
			
			/// <summary>
			/// Writes dotGrViewCommand_t. Nested structs are written in full where they occur, so
			/// the stream holds the structure depth-first. A reader reaches later fields only by
			/// reading the earlier ones in order.
			/// </summary>
			public static void Serialize(Brimeto.Remoting.IRemoteConnection c, in dotGrViewCommand_t value) {
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in ApiVersion);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.ParentView);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.ViewCommandType);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.CreatedViewId);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.CreatedViewMarkId);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.Point1);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.Point2);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.Point3);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.ViewInsertionPoint);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.RestrictionBoxMinPoint);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.RestrictionBoxMaxPoint);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.ViewPlane);
				c.SerializeControlData(Brimeto.Remoting.FormatSpecifier.NonHomogenousPodArrayBegin);
				
				c.SerializeUnmanaged(in value.DisplayPlane);
				// The four nested structs are written last, each after its Struct specifier, in
				// the order ViewAttributes, SectionMarkAttributes, DetailMarkAttributes,
				// ViewRotation. The reader follows that order.
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.ViewAttributes);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.SectionMarkAttributes);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.DetailMarkAttributes);
				c.SerializeControlData(Brimeto.Remoting.TypeSpecifier.Struct);
				Serialize(c, value.ViewRotation);
			}
			
			/// <summary>
			/// Reads a view rotation: the nested ViewObject, then eight plain values in interleaved
			/// order. That order is RotateX, RotationX, RotateY, RotationY, RotateZ, RotationZ,
			/// RotateOnDrawingPlane, RotationOnDrawingPlane.
			/// </summary>
			public static void Deserialize(Brimeto.Remoting.IRemoteConnection c, out dotGrViewRotation_t value) {
				int objVersion;
				c.DeserializeAny(out objVersion);
				if (objVersion != ApiVersion)
					throw new System.InvalidOperationException($"Invalid version (Actual: {objVersion}, Expected: {ApiVersion}.");
				
				c.DeserializeSpecialExpected(Brimeto.Remoting.TypeSpecifier.Struct);
				// ViewObject is read through its own overload after its Struct specifier. The
				// plain values that follow are read only once that nested read has returned.
				Deserialize(c, out value.ViewObject);
				
				c.DeserializeAny(out value.RotateX);
				
				c.DeserializeAny(out value.RotationX);
				
				c.DeserializeAny(out value.RotateY);
				
				c.DeserializeAny(out value.RotationY);
				
				c.DeserializeAny(out value.RotateZ);
				
				c.DeserializeAny(out value.RotationZ);
				
				c.DeserializeAny(out value.RotateOnDrawingPlane);
				
				// RotationOnDrawingPlane is the last value this reader takes. Anything written
				// after it belongs to the next item in the stream.
				c.DeserializeAny(out value.RotationOnDrawingPlane);
			}
		}
	}
}
