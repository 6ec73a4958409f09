/*
 * Converts four structs to and from an IRemoteConnection stream: a TQL query with its result, a
 * view, a weld, and one slice of weld geometry. Every Serialize writes ApiVersion first, then each
 * field in a fixed order, and puts a FormatSpecifier control value before each item. Every
 * Deserialize reads the version first, throws if it differs from ApiVersion, and then reads the
 * fields in the same order. Nested struct fields go through the Serialize/Deserialize overloads
 * for their own types, so a change in field order or type must be made on both sides.
 */
#pragma warning disable 1591
using System;
using System.Runtime.CompilerServices;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
internal partial class ICDelegateRemotingProxy : RemotingProxy, global::GarlaDor.ModelInternal.ICDelegate
{
private static partial class SimpleStructSerializer
{
    /// <summary>
    /// Reads a dotUseTql_t. The reader must match the writer below exactly: version, then a String
    /// specifier before each of the two strings.
    /// </summary>
    public static void Deserialize(IRemoteConnection c, out dotUseTql_t value)
    {
        // The version is read before any field. If it does not match, the method throws before
        // anything else is read from the stream.
        c.DeserializeAny<int>(out int value2);
        // The version must match exactly. Both older and newer peers are rejected, and nothing is
        // converted.
        if (value2 != ApiVersion)
        {
            throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
        }

        // String fields are read in two steps. First the String specifier that the writer put
        // before the field is checked, then the string itself is read. Unmanaged fields elsewhere
        // use a single DeserializeAny call and have no separate check here.
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
        c.DeserializeString(out value.TqlQueryString);
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
        c.DeserializeString(out value.TqlResult);
    }

    /// <summary>
    /// Writes a dotUseTql_t. The struct is passed by readonly reference (in), so the method cannot
    /// modify the caller's value.
    /// </summary>
    public static void Serialize(IRemoteConnection c, in dotUseTql_t value)
    {
        // One local holds each control specifier, and it is reset before every field.
        // SerializeControlData takes it by ref, so it must be a variable, not a constant.
        FormatSpecifier value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        // The version goes out as an unmanaged value after an Unmanaged specifier. This matches
        // the DeserializeAny<int> read at the start of every Deserialize here.
        c.SerializeUnmanaged(ApiVersion);
        // For example, this struct goes out as [Unmanaged, ApiVersion, String, TqlQueryString,
        // String, TqlResult], and Deserialize above reads that same sequence.
        value2 = FormatSpecifier.String;
        c.SerializeControlData(ref value2);
        c.SerializeString(value.TqlQueryString);
        value2 = FormatSpecifier.String;
        c.SerializeControlData(ref value2);
        c.SerializeString(value.TqlResult);
    }

    /// <summary>
    /// Reads a dotView_t. The field sequence is a wire contract with the Serialize overload below:
    /// nested Identifier first, then ModifyType, name, coordinate systems, bounds, representation,
    /// depths, display/projection/rendering ints, zoom bounds, filter, SharedView and
    /// VisibilitySettings.
    /// </summary>
    public static void Deserialize(IRemoteConnection c, out dotView_t value)
    {
        c.DeserializeAny<int>(out int value2);
        if (value2 != ApiVersion)
        {
            throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
        }

        // A Simple specifier comes before a nested struct. The nested read is handed to the
        // Deserialize overload for Identifier's type.
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Simple);
        Deserialize(c, out value.Identifier);
        c.DeserializeAny<int>(out value.ModifyType);
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
        c.DeserializeString(out value.aName);
        // Coordinate systems, points and VisibilitySettings are read whole as unmanaged values, so
        // the layout of these structs must be the same on both ends.
        c.DeserializeAny<global::GarlaDor.Internal.dotCoordinateSystem_t>(out value.ViewCoordinateSystem);
        c.DeserializeAny<global::GarlaDor.Internal.dotCoordinateSystem_t>(out value.DisplayCoordinateSystem);
        c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.MinPoint);
        c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.MaxPoint);
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
        c.DeserializeString(out value.aRepresentation);
        // The two view depths are doubles, and no range check is applied to them here.
        c.DeserializeAny<double>(out value.ViewDepthUp);
        c.DeserializeAny<double>(out value.ViewDepthDown);
        c.DeserializeAny<int>(out value.DisplayOrientationType);
        c.DeserializeAny<int>(out value.ViewProjectionType);
        c.DeserializeAny<int>(out value.ViewRenderingType);
        c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.ZoomMinPoint);
        c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.ZoomMaxPoint);
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
        c.DeserializeString(out value.aViewFilter);
        c.DeserializeAny<int>(out value.SharedView);
        // VisibilitySettings is the last field. Anything the peer writes after it is not consumed
        // by this method.
        c.DeserializeAny<dotViewVisibilitySettings_t>(out value.VisibilitySettings);
    }

    /// <summary>
    /// Writes a dotView_t in exactly the order that the matching Deserialize reads it. Each field
    /// is preceded by its own specifier: Simple for the nested Identifier, String for the three
    /// strings, and Unmanaged for the rest.
    /// </summary>
    public static void Serialize(IRemoteConnection c, in dotView_t value)
    {
        FormatSpecifier value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(ApiVersion);
        // Before the nested Identifier, only the Simple specifier is written here. The Serialize
        // overload for Identifier's type, chosen by overload resolution, writes the contents.
        value2 = FormatSpecifier.Simple;
        c.SerializeControlData(ref value2);
        Serialize(c, in value.Identifier);
        // From here on, the pattern is always specifier then value. Leaving out a specifier, or
        // changing its kind, would shift the stream for the reader.
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ModifyType);
        value2 = FormatSpecifier.String;
        c.SerializeControlData(ref value2);
        c.SerializeString(value.aName);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        // Coordinate systems and points are written as raw unmanaged blocks, the same way the
        // reader takes them with DeserializeAny.
        c.SerializeUnmanaged(value.ViewCoordinateSystem);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.DisplayCoordinateSystem);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.MinPoint);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.MaxPoint);
        value2 = FormatSpecifier.String;
        c.SerializeControlData(ref value2);
        c.SerializeString(value.aRepresentation);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ViewDepthUp);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ViewDepthDown);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.DisplayOrientationType);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ViewProjectionType);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ViewRenderingType);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ZoomMinPoint);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ZoomMaxPoint);
        value2 = FormatSpecifier.String;
        c.SerializeControlData(ref value2);
        c.SerializeString(value.aViewFilter);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.SharedView);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.VisibilitySettings);
    }

    /// <summary>
    /// Reads a dotWeld_t. It has three nested objects (ModelObject, MainObject, SecondaryObject),
    /// then the above-line values, the below-line values, and then mixed strings, ints and doubles
    /// ending with ClientId. The reader and writer must list them in the same order.
    /// </summary>
    public static void Deserialize(IRemoteConnection c, out dotWeld_t value)
    {
        c.DeserializeAny<int>(out int value2);
        if (value2 != ApiVersion)
        {
            throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
        }

        // Each of the three nested objects is preceded by a Simple specifier. Each is read by the
        // Deserialize overload for its field type.
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Simple);
        Deserialize(c, out value.ModelObject);
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Simple);
        Deserialize(c, out value.MainObject);
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Simple);
        Deserialize(c, out value.SecondaryObject);
        // The nine above-line values follow, in this order: size, additional size, type, angle,
        // contour, finish, length, pitch and increment amount. The nine below-line values that
        // follow use the same order, so swapping one pair on only one side would mix the values
        // up.
        c.DeserializeAny<double>(out value.SizeAbove);
        c.DeserializeAny<double>(out value.AdditionalSizeAbove);
        // Int fields such as TypeAbove are carried as plain ints. No check on their range is done
        // while reading.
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
        // aReferenceText is the first string after the numeric blocks. Like every string here, it
        // needs the String specifier check before the read.
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
        c.DeserializeString(out value.aReferenceText);
        c.DeserializeAny<int>(out value.ShopWeld);
        c.DeserializeAny<int>(out value.AroundWeld);
        c.DeserializeAny<double>(out value.RootOpeningAbove);
        c.DeserializeAny<int>(out value.Position);
        // Direction is a point read as one unmanaged value, in the same position as in Serialize.
        c.DeserializeAny<global::GarlaDor.Internal.dotPoint_t>(out value.Direction);
        c.DeserializeAny<int>(out value.StitchWeld);
        c.DeserializeAny<double>(out value.RootFaceAbove);
        c.DeserializeAny<double>(out value.EffectiveThroatAbove);
        // Three strings in a row are read: PrefixAboveLine, PrefixBelowLine and Standard. Each has
        // its own String specifier check.
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
        c.DeserializeString(out value.PrefixAboveLine);
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
        c.DeserializeString(out value.PrefixBelowLine);
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
        c.DeserializeString(out value.Standard);
        c.DeserializeAny<int>(out value.ElectrodeClassification);
        c.DeserializeAny<double>(out value.ElectrodeStrength);
        c.DeserializeAny<double>(out value.ElectrodeCoefficient);
        c.DeserializeAny<int>(out value.ProcessType);
        c.DeserializeAny<int>(out value.NDTInspection);
        c.DeserializeAny<int>(out value.LogicalWeld);
        // WeldNumber is an int, and WeldNumberPrefix follows as a separate string. Both are kept
        // exactly as received.
        c.DeserializeAny<int>(out value.WeldNumber);
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.String);
        c.DeserializeString(out value.WeldNumberPrefix);
        c.DeserializeAny<int>(out value.ConnectAssemblies);
        c.DeserializeAny<int>(out value.LogicalWeldID);
        c.DeserializeAny<double>(out value.RootOpeningBelow);
        c.DeserializeAny<double>(out value.RootFaceBelow);
        c.DeserializeAny<double>(out value.EffectiveThroatBelow);
        c.DeserializeAny<int>(out value.IntermittentType);
        c.DeserializeAny<int>(out value.Placement);
        c.DeserializeAny<int>(out value.Preparation);
        // ClientId is the last field of the weld record, and the writer also emits it last.
        c.DeserializeAny<dotClientId_t>(out value.ClientId);
    }

    /// <summary>
    /// Writes a dotWeld_t. There are three Simple-tagged nested objects, then every remaining field
    /// with an Unmanaged or String specifier, in the order that Deserialize above reads them.
    /// </summary>
    public static void Serialize(IRemoteConnection c, in dotWeld_t value)
    {
        FormatSpecifier value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(ApiVersion);
        // The specifier for each nested object is written just before the call to the overload for
        // that object's type. This pairs each Simple specifier with one nested value.
        value2 = FormatSpecifier.Simple;
        c.SerializeControlData(ref value2);
        Serialize(c, in value.ModelObject);
        value2 = FormatSpecifier.Simple;
        c.SerializeControlData(ref value2);
        Serialize(c, in value.MainObject);
        value2 = FormatSpecifier.Simple;
        c.SerializeControlData(ref value2);
        Serialize(c, in value.SecondaryObject);
        // The above-line block starts here and ends with IncrementAmountAbove. The below-line
        // block mirrors it field for field.
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.SizeAbove);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.AdditionalSizeAbove);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.TypeAbove);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.AngleAbove);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ContourAbove);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.FinishAbove);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.LengthAbove);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.PitchAbove);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.IncrementAmountAbove);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.SizeBelow);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.AdditionalSizeBelow);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.TypeBelow);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.AngleBelow);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ContourBelow);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.FinishBelow);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.LengthBelow);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.PitchBelow);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.IncrementAmountBelow);
        // aReferenceText is written as a string, after a String specifier, in the same slot where
        // the reader expects it.
        value2 = FormatSpecifier.String;
        c.SerializeControlData(ref value2);
        c.SerializeString(value.aReferenceText);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ShopWeld);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.AroundWeld);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.RootOpeningAbove);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.Position);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.Direction);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.StitchWeld);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.RootFaceAbove);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.EffectiveThroatAbove);
        // The three strings are written back to back, each after its own String specifier,
        // matching the reader's three checks.
        value2 = FormatSpecifier.String;
        c.SerializeControlData(ref value2);
        c.SerializeString(value.PrefixAboveLine);
        value2 = FormatSpecifier.String;
        c.SerializeControlData(ref value2);
        c.SerializeString(value.PrefixBelowLine);
        value2 = FormatSpecifier.String;
        c.SerializeControlData(ref value2);
        c.SerializeString(value.Standard);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ElectrodeClassification);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ElectrodeStrength);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ElectrodeCoefficient);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ProcessType);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.NDTInspection);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.LogicalWeld);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.WeldNumber);
        value2 = FormatSpecifier.String;
        c.SerializeControlData(ref value2);
        c.SerializeString(value.WeldNumberPrefix);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ConnectAssemblies);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.LogicalWeldID);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.RootOpeningBelow);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.RootFaceBelow);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.EffectiveThroatBelow);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.IntermittentType);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.Placement);
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.Preparation);
        // ClientId is written last as an unmanaged block. It ends the weld record.
        value2 = FormatSpecifier.Unmanaged;
        c.SerializeControlData(ref value2);
        c.SerializeUnmanaged(value.ClientId);
    }

    /// <summary>
    /// Reads one dotWeldGeometry_t: the nested WeldId, six int fields, and then a nested Polygon.
    /// The counters are taken as sent, with no range checks or cross-checks against each other.
    /// </summary>
    public static void Deserialize(IRemoteConnection c, out dotWeldGeometry_t value)
    {
        c.DeserializeAny<int>(out int value2);
        if (value2 != ApiVersion)
        {
            throw new InvalidOperationException($"Invalid version (Actual: {value2}, Expected: {ApiVersion}.");
        }

        // WeldId is nested and comes after a Simple specifier, like other nested objects in this
        // file.
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Simple);
        Deserialize(c, out value.WeldId);
        // Position, NumberOfPolygons, PolygonIndex, PointIndex, MorePoints and MaxPolygonPoints
        // are read as plain ints, in this order.
        c.DeserializeAny<int>(out value.Position);
        c.DeserializeAny<int>(out value.NumberOfPolygons);
        c.DeserializeAny<int>(out value.PolygonIndex);
        c.DeserializeAny<int>(out value.PointIndex);
        c.DeserializeAny<int>(out value.MorePoints);
        c.DeserializeAny<int>(out value.MaxPolygonPoints);
        // Polygon is the last field, nested after a Simple specifier. It is read by the overload
        // for its type.
        c.DeserializeSpecialExpected<FormatSpecifier>(FormatSpecifier.Simple);
        Deserialize(c, out value.Polygon);
    }
}
}
}
#pragma warning restore 1591
