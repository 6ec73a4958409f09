/*
 * Writes and reads view, weld and weld-geometry structs over a remoting connection as a flat
 * stream of fields. Each writer emits the shared ApiVersion first, then every field in a fixed
 * order, each preceded by a FormatSpecifier control word: Default for plain values, Special for
 * strings, and Default combined with Special for nested structs, which are handed to other
 * SimpleStructSerializer overloads. Each reader checks the version, then consumes the same fields
 * in the same order, confirming the Special-bearing markers with DeserializeSpecialExpected and
 * reading plain values with DeserializeAny. The stream carries no field names, so a writer and its
 * reader must be changed together: any reordering, insertion or type change on one side shifts
 * every later field on the other.
 */
using System;
using System.Runtime.CompilerServices;
using GarlaDor.Geometry3d;
using Tekla.Common.Geometry;
using Tekla.Technology.Serialization;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using GarlaDor.Internal;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts;

internal partial class ICDelegateRemotingHost : RemotingHost
{
	private static partial class SimpleStructSerializer
	{
		/// <summary>
		/// Writes a view as the version, the nested Identifier, then its scalars, coordinate
		/// systems, bounding and zoom points, and three strings. This order is the wire layout that
		/// any reader of dotView_t has to follow exactly.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotView_t value)
		{
			// The version goes first, under a plain Default marker, so a reader can reject a
			// mismatched layout before it touches any field.
			FormatSpecifier specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in ApiVersion);
			// A nested struct is announced with Default plus Special, and its own fields are
			// written by the matching SimpleStructSerializer overload rather than inline here.
			specifier = FormatSpecifier.Default | FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, value.Identifier);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ModifyType);
			// Strings take Special alone rather than Default. This matches the
			// DeserializeSpecialExpected(Special) check that the readers in this class make before
			// each DeserializeString.
			specifier = FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			c.SerializeString(value.aName);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			// Coordinate systems and points are each written as one unmanaged value. They do not
			// go through a nested serializer with its own Default-plus-Special marker.
			c.SerializeUnmanaged(in value.ViewCoordinateSystem);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.DisplayCoordinateSystem);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.MinPoint);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.MaxPoint);
			specifier = FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			c.SerializeString(value.aRepresentation);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ViewDepthUp);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ViewDepthDown);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.DisplayOrientationType);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ViewProjectionType);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ViewRenderingType);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ZoomMinPoint);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ZoomMaxPoint);
			specifier = FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			c.SerializeString(value.aViewFilter);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.SharedView);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.VisibilitySettings);
		}

		/// <summary>
		/// Reads a weld in exactly the order Serialize(dotWeld_t) writes it: the version, three
		/// nested objects, the above-line and below-line parameter groups, then the remaining
		/// scalars, strings, direction point and client id. If the version does not match, the
		/// method throws before reading anything else.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotWeld_t value)
		{
			// The version is read as the first int. For example, a stream written with a different
			// ApiVersion stops here with both numbers in the message, instead of misreading every
			// field after it.
			c.DeserializeAny<int>(out int value2);
			if (value2 != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
			}
			// A Default-plus-Special marker is expected before each nested struct. The nested
			// overload then consumes that object's own fields, starting with its own leading data.
			c.DeserializeSpecialExpected(FormatSpecifier.Default | FormatSpecifier.Special);
			SimpleStructSerializer.Deserialize(c, out value.ModelObject);
			c.DeserializeSpecialExpected(FormatSpecifier.Default | FormatSpecifier.Special);
			SimpleStructSerializer.Deserialize(c, out value.MainObject);
			c.DeserializeSpecialExpected(FormatSpecifier.Default | FormatSpecifier.Special);
			SimpleStructSerializer.Deserialize(c, out value.SecondaryObject);
			// Plain values are read with DeserializeAny, with no separate marker check in this
			// method, although the writer emits a Default marker before each one. The type
			// argument at each position must match the type the writer used there, double or int.
			c.DeserializeAny<double>(out value.SizeAbove);
			c.DeserializeAny<double>(out value.AdditionalSizeAbove);
			c.DeserializeAny<int>(out value.TypeAbove);
			c.DeserializeAny<double>(out value.AngleAbove);
			c.DeserializeAny<int>(out value.ContourAbove);
			c.DeserializeAny<int>(out value.FinishAbove);
			c.DeserializeAny<double>(out value.LengthAbove);
			c.DeserializeAny<double>(out value.PitchAbove);
			c.DeserializeAny<int>(out value.IncrementAmountAbove);
			c.DeserializeAny<double>(out value.SizeBelow);
			c.DeserializeAny<double>(out value.AdditionalSizeBelow);
			c.DeserializeAny<int>(out value.TypeBelow);
			c.DeserializeAny<double>(out value.AngleBelow);
			c.DeserializeAny<int>(out value.ContourBelow);
			c.DeserializeAny<int>(out value.FinishBelow);
			c.DeserializeAny<double>(out value.LengthBelow);
			c.DeserializeAny<double>(out value.PitchBelow);
			c.DeserializeAny<int>(out value.IncrementAmountBelow);
			// Every string needs a Special marker in front of it, mirroring the Special-only
			// specifier the writer emits for strings.
			c.DeserializeSpecialExpected(FormatSpecifier.Special);
			c.DeserializeString(out value.aReferenceText);
			c.DeserializeAny<int>(out value.ShopWeld);
			c.DeserializeAny<int>(out value.AroundWeld);
			c.DeserializeAny<double>(out value.RootOpeningAbove);
			c.DeserializeAny<int>(out value.Position);
			// Direction is read as one dotPoint_t value, matching the single SerializeUnmanaged
			// call the writer uses for it.
			c.DeserializeAny<dotPoint_t>(out value.Direction);
			c.DeserializeAny<int>(out value.StitchWeld);
			c.DeserializeAny<double>(out value.RootFaceAbove);
			c.DeserializeAny<double>(out value.EffectiveThroatAbove);
			c.DeserializeSpecialExpected(FormatSpecifier.Special);
			c.DeserializeString(out value.PrefixAboveLine);
			c.DeserializeSpecialExpected(FormatSpecifier.Special);
			c.DeserializeString(out value.PrefixBelowLine);
			c.DeserializeSpecialExpected(FormatSpecifier.Special);
			c.DeserializeString(out value.Standard);
			c.DeserializeAny<int>(out value.ElectrodeClassification);
			c.DeserializeAny<double>(out value.ElectrodeStrength);
			c.DeserializeAny<double>(out value.ElectrodeCoefficient);
			c.DeserializeAny<int>(out value.ProcessType);
			c.DeserializeAny<int>(out value.NDTInspection);
			c.DeserializeAny<int>(out value.LogicalWeld);
			c.DeserializeAny<int>(out value.WeldNumber);
			c.DeserializeSpecialExpected(FormatSpecifier.Special);
			c.DeserializeString(out value.WeldNumberPrefix);
			c.DeserializeAny<int>(out value.ConnectAssemblies);
			c.DeserializeAny<int>(out value.LogicalWeldID);
			c.DeserializeAny<double>(out value.RootOpeningBelow);
			c.DeserializeAny<double>(out value.RootFaceBelow);
			c.DeserializeAny<double>(out value.EffectiveThroatBelow);
			c.DeserializeAny<int>(out value.IntermittentType);
			c.DeserializeAny<int>(out value.Placement);
			c.DeserializeAny<int>(out value.Preparation);
			// ClientId closes the record and nothing follows it. A field appended to the struct
			// therefore needs a matching read here and a matching write at the end of
			// Serialize(dotWeld_t).
			c.DeserializeAny<dotClientId_t>(out value.ClientId);
		}

		/// <summary>
		/// Writes a weld in the layout its Deserialize reads. The three nested objects go first,
		/// then eighteen side parameters in two parallel groups of nine, first the Above group and
		/// then the Below group, with identical field kinds in the same order.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotWeld_t value)
		{
			FormatSpecifier specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in ApiVersion);
			// Each of the three nested objects gets its own Default-plus-Special marker. The
			// reader expects exactly three of these in a row before SizeAbove.
			specifier = FormatSpecifier.Default | FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, value.ModelObject);
			specifier = FormatSpecifier.Default | FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in value.MainObject);
			specifier = FormatSpecifier.Default | FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in value.SecondaryObject);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.SizeAbove);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.AdditionalSizeAbove);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.TypeAbove);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.AngleAbove);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ContourAbove);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.FinishAbove);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.LengthAbove);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.PitchAbove);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.IncrementAmountAbove);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.SizeBelow);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.AdditionalSizeBelow);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.TypeBelow);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.AngleBelow);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ContourBelow);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.FinishBelow);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.LengthBelow);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.PitchBelow);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.IncrementAmountBelow);
			// The reference text is the first string in the weld record and comes straight after
			// the eighteenth side parameter, IncrementAmountBelow.
			specifier = FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			c.SerializeString(value.aReferenceText);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ShopWeld);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.AroundWeld);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.RootOpeningAbove);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.Position);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			// Direction is a point but is written as a single unmanaged value under Default, not
			// as a nested struct, matching the reader's DeserializeAny<dotPoint_t>.
			c.SerializeUnmanaged(in value.Direction);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.StitchWeld);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.RootFaceAbove);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.EffectiveThroatAbove);
			specifier = FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			c.SerializeString(value.PrefixAboveLine);
			specifier = FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			c.SerializeString(value.PrefixBelowLine);
			specifier = FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			c.SerializeString(value.Standard);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ElectrodeClassification);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ElectrodeStrength);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ElectrodeCoefficient);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ProcessType);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.NDTInspection);
			// LogicalWeld is the only field in this class tagged with Transferred alongside
			// Default. The reader reads it with DeserializeAny<int> like the values around it.
			specifier = FormatSpecifier.Default | FormatSpecifier.Transferred;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(value.LogicalWeld);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.WeldNumber);
			specifier = FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			c.SerializeString(value.WeldNumberPrefix);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ConnectAssemblies);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.LogicalWeldID);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.RootOpeningBelow);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.RootFaceBelow);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.EffectiveThroatBelow);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.IntermittentType);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.Placement);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.Preparation);
			// The client id is the last value written, matching the reader's final
			// DeserializeAny<dotClientId_t>.
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.ClientId);
		}

		/// <summary>
		/// Reads a weld-geometry record: the version, the nested WeldId, six int counters and
		/// indices, then the nested Polygon. The layout matches Serialize(dotWeldGeometry_t) below.
		/// </summary>
		public static void Deserialize(IRemoteConnection c, out dotWeldGeometry_t value)
		{
			// This is the same version gate as in the weld reader: a mismatch throws before WeldId
			// is read.
			c.DeserializeAny<int>(out int value2);
			if (value2 != ApiVersion)
			{
				throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
			}
			c.DeserializeSpecialExpected(FormatSpecifier.Default | FormatSpecifier.Special);
			SimpleStructSerializer.Deserialize(c, out value.WeldId);
			// Position, NumberOfPolygons, PolygonIndex, PointIndex, MorePoints and
			// MaxPolygonPoints are six ints in a fixed sequence. Because all six share one type,
			// swapping two of them in only one method would not fail; it would quietly exchange
			// their values.
			c.DeserializeAny<int>(out value.Position);
			c.DeserializeAny<int>(out value.NumberOfPolygons);
			c.DeserializeAny<int>(out value.PolygonIndex);
			c.DeserializeAny<int>(out value.PointIndex);
			c.DeserializeAny<int>(out value.MorePoints);
			c.DeserializeAny<int>(out value.MaxPolygonPoints);
			// Polygon is nested and comes last, so its marker check runs only after all six
			// counters have been read.
			c.DeserializeSpecialExpected(FormatSpecifier.Default | FormatSpecifier.Special);
			SimpleStructSerializer.Deserialize(c, out value.Polygon);
		}

		/// <summary>
		/// Writes a weld-geometry record in the layout the reader above expects. WeldId and Polygon
		/// are wrapped as nested structs and the six counters go out as Default values.
		/// </summary>
		public static void Serialize(IRemoteConnection c, in dotWeldGeometry_t value)
		{
			FormatSpecifier specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in ApiVersion);
			// WeldId is preceded by Default plus Special, the marker the reader checks before
			// delegating to the nested overload for it.
			specifier = FormatSpecifier.Default | FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, value.WeldId);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.Position);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.NumberOfPolygons);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.PolygonIndex);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.PointIndex);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.MorePoints);
			specifier = FormatSpecifier.Default;
			c.SerializeControlData(ref specifier);
			c.SerializeUnmanaged(in value.MaxPolygonPoints);
			// Polygon is delegated under Default plus Special, the marker the reader's final
			// DeserializeSpecialExpected checks before reading it.
			specifier = FormatSpecifier.Default | FormatSpecifier.Special;
			c.SerializeControlData(ref specifier);
			SimpleStructSerializer.Serialize(c, in value.Polygon);
		}
	}
}
