/*
 * Reads and writes eight drawing structs as tagged sequences on a remote connection, with one
 * Deserialize and one Serialize overload per struct inside the nested static serializer of the
 * proxy class. Each writer emits ApiVersion first and then each member in a fixed order, preceding
 * it with a FormatSpecifier control value. Each reader reads and checks the version, then reads
 * members in that same order. Nested structs are written by a MemberCount marker followed by a
 * recursive call to the matching overload, so the stream is one flat sequence that both sides walk
 * in lockstep. Any reordering on one side without the other shifts every later read.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using System.Drawing;
using GarlaDor.Internal;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {

		private static partial class SimpleStructSerializer
		{
			/// <summary>
			/// Rebuilds a grid line attribute struct from the stream. The four nested attribute
			/// members are read through other Deserialize overloads chosen by the type of the out
			/// parameter. The string is read last, so a failure in any nested read stops before
			/// CustomPresentation is assigned.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrGridLineAttributes_t value)
			{
				int version;
				// The version is the first value every writer in this class emits, so it must be
				// read before anything else.
				c.DeserializeAny<int>(out version); // Version
				// A mismatch aborts the read before any member is touched. For example, a stream
				// written with version 4 read against an ApiVersion of 5 throws with Actual 4 and
				// Expected 5, so structs from a different API level are never half-filled.
				if (version != ApiVersion) { throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion)); }
				// Nested members are preceded by a MemberCount marker on the writer side;
				// DeserializeSpecialExpected consumes and checks that marker before the nested
				// overload, which then reads its own version value.
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				Deserialize(c, out value.CommonAttributes); // CommonAttributes
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				Deserialize(c, out value.FontAttributes); // FontAttributes
				// Plain values are read with DeserializeAny and no separate marker check, while
				// MemberCount and StringValue markers are checked explicitly.
				c.DeserializeAny<Int32>(out value.TextPosition); // TextPosition
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				Deserialize(c, out value.LineAttributes); // LineAttributes
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				Deserialize(c, out value.Frame); // Frame
				c.DeserializeAny<Double>(out value.OffsetAtStartOfLine); // OffsetAtStartOfLine
				c.DeserializeAny<Double>(out value.OffsetAtEndOfLine); // OffsetAtEndOfLine
				// Strings are preceded by a StringValue marker, which must be consumed before
				// DeserializeString.
				c.DeserializeSpecialExpected(FormatSpecifier.StringValue);
				c.DeserializeString(out value.CustomPresentation); // CustomPresentation
			}
			/// <summary>
			/// Writes the grid line attributes in exactly the order the matching Deserialize reads
			/// them: version, common, font, text position, line, frame, two offsets, custom
			/// presentation.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrGridLineAttributes_t value)
			{
				// Every unmanaged value written in this class, including the version, is preceded
				// by an AnyValue control value.
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(ApiVersion); // Version
				// The MemberCount marker announces a nested struct; the recursive Serialize call
				// then writes that struct's own version and members.
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				Serialize(c, value.CommonAttributes); // CommonAttributes
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				Serialize(c, value.FontAttributes); // FontAttributes
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.TextPosition); // TextPosition
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				Serialize(c, value.LineAttributes); // LineAttributes
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				Serialize(c, value.Frame); // Frame
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.OffsetAtStartOfLine); // OffsetAtStartOfLine
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.OffsetAtEndOfLine); // OffsetAtEndOfLine
				// The string is tagged with StringValue, matching the DeserializeSpecialExpected
				// check on the reader side.
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.StringValue);
				c.SerializeString(value.CustomPresentation); // CustomPresentation
			}

			/// <summary>
			/// Rebuilds hatch attributes, which has no nested structs: six plain values followed by
			/// the Name string.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrHatchAttributes_t value)
			{
				int version;
				c.DeserializeAny<int>(out version); // Version
				if (version != ApiVersion) { throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion)); }
				// Color and BackgroundColor are carried as Int32 values exactly as stored; no
				// conversion is done here.
				c.DeserializeAny<Int32>(out value.Color); // Color
				c.DeserializeAny<Int32>(out value.BackgroundColor); // BackgroundColor
				c.DeserializeAny<Double>(out value.Angle); // Angle
				c.DeserializeAny<Int32>(out value.FactorType); // FactorType
				c.DeserializeAny<Double>(out value.ScaleX); // ScaleX
				c.DeserializeAny<Double>(out value.ScaleY); // ScaleY
				// Name is the only string member and is read last, after its StringValue marker.
				c.DeserializeSpecialExpected(FormatSpecifier.StringValue);
				c.DeserializeString(out value.Name); // Name
			}
			/// <summary>
			/// Writes hatch attributes in the same order Deserialize reads them; each plain value
			/// gets its own AnyValue tag.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrHatchAttributes_t value)
			{
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(ApiVersion); // Version
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.Color); // Color
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.BackgroundColor); // BackgroundColor
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.Angle); // Angle
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.FactorType); // FactorType
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.ScaleX); // ScaleX
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.ScaleY); // ScaleY
				// The StringValue tag must directly precede the string so the reader's marker
				// check lines up.
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.StringValue);
				c.SerializeString(value.Name); // Name
			}

			/// <summary>
			/// Rebuilds an int list struct; all five members are read as plain values through
			/// DeserializeAny, with no marker checks after the version.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrIntList_t value)
			{
				int version;
				c.DeserializeAny<int>(out version); // Version
				if (version != ApiVersion) { throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion)); }
				c.DeserializeAny<Int32>(out value.iCurrentInt); // iCurrentInt
				// nInts and nIntsInSet are read as separate Int32 values; nothing here checks one
				// against the other or against the list.
				c.DeserializeAny<Int32>(out value.nInts); // nInts
				c.DeserializeAny<Int32>(out value.nIntsInSet); // nIntsInSet
				c.DeserializeAny<Int32>(out value.aIntList); // aIntList
				// ClientId is read as a whole dotClientId_t value in one call rather than member
				// by member.
				c.DeserializeAny<dotClientId_t>(out value.ClientId); // ClientId
			}
			/// <summary>
			/// Writes the int list members in the order Deserialize reads them: current index, two
			/// counts, list, client id.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrIntList_t value)
			{
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(ApiVersion); // Version
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.iCurrentInt); // iCurrentInt
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.nInts); // nInts
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.nIntsInSet); // nIntsInSet
				// The list member is tagged NullableArray instead of AnyValue, unlike every other
				// plain member written in this class.
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.NullableArray);
				c.SerializeUnmanaged(value.aIntList); // aIntList
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.ClientId); // ClientId
			}

			/// <summary>
			/// Rebuilds layout attributes: one nested struct, one string, then four plain values.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLayoutAttributes_t value)
			{
				int version;
				c.DeserializeAny<int>(out version); // Version
				if (version != ApiVersion) { throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion)); }
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				Deserialize(c, out value.CommonAttributes); // CommonAttributes
				// Layout is a string, so the reader checks the StringValue marker rather than
				// MemberCount here.
				c.DeserializeSpecialExpected(FormatSpecifier.StringValue);
				c.DeserializeString(out value.Layout); // Layout
				c.DeserializeAny<Int32>(out value.TableLayoutId); // TableLayoutId
				// SheetSize is read as a whole dotGrSize_t through DeserializeAny, not through a
				// nested overload, so no MemberCount marker or inner version is expected for it.
				c.DeserializeAny<dotGrSize_t>(out value.SheetSize); // SheetSize
				c.DeserializeAny<Int32>(out value.ListHiddenObjectsInTemplates); // ListHiddenObjectsInTemplates
				// SizeDefinitionMode is read directly as its enum type.
				c.DeserializeAny<GarlaDor.Drawing.SizeDefinitionMode>(out value.SizeDefinitionMode); // SizeDefinitionMode
			}
			/// <summary>
			/// Writes layout attributes; only CommonAttributes goes through a nested Serialize
			/// call, while SheetSize is written in one SerializeUnmanaged call.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLayoutAttributes_t value)
			{
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(ApiVersion); // Version
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				Serialize(c, value.CommonAttributes); // CommonAttributes
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.StringValue);
				c.SerializeString(value.Layout); // Layout
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.TableLayoutId); // TableLayoutId
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.SheetSize); // SheetSize
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.ListHiddenObjectsInTemplates); // ListHiddenObjectsInTemplates
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.SizeDefinitionMode); // SizeDefinitionMode
			}

			/// <summary>
			/// Rebuilds a layout handler struct whose Command, Parameter, TableToOperate and
			/// StringReturnValue members each go through a nested Deserialize overload with a
			/// MemberCount marker before it.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLayoutHandler_t value)
			{
				int version;
				c.DeserializeAny<int>(out version); // Version
				if (version != ApiVersion) { throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion)); }
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				Deserialize(c, out value.Command); // Command
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				Deserialize(c, out value.Parameter); // Parameter
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				Deserialize(c, out value.TableToOperate); // TableToOperate
				c.DeserializeAny<Int32>(out value.QueryType); // QueryType
				c.DeserializeAny<dotClientId_t>(out value.ClientId); // ClientId
				// The return value members are read in the order bool, int, nested string value,
				// double, matching the writer.
				c.DeserializeAny<Boolean>(out value.BoolReturnValue); // BoolReturnValue
				c.DeserializeAny<Int32>(out value.IntReturnValue); // IntReturnValue
				// StringReturnValue is read as a nested struct via an overload, not via
				// DeserializeString, so a MemberCount marker precedes it.
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				Deserialize(c, out value.StringReturnValue); // StringReturnValue
				c.DeserializeAny<Double>(out value.DoubleReturnValue); // DoubleReturnValue
			}
			/// <summary>
			/// Writes the layout handler in the same member order Deserialize expects, with
			/// MemberCount before each of the four nested members and AnyValue before each plain
			/// one.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLayoutHandler_t value)
			{
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(ApiVersion); // Version
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				Serialize(c, value.Command); // Command
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				Serialize(c, value.Parameter); // Parameter
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				Serialize(c, value.TableToOperate); // TableToOperate
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.QueryType); // QueryType
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.ClientId); // ClientId
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.BoolReturnValue); // BoolReturnValue
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.IntReturnValue); // IntReturnValue
				// StringReturnValue is written through a nested Serialize overload, so it carries
				// its own version inside.
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				Serialize(c, value.StringReturnValue); // StringReturnValue
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.DoubleReturnValue); // DoubleReturnValue
			}

			/// <summary>
			/// Rebuilds a layout table entry: plain ids, offsets and flags with two strings, Name
			/// and FileName, between them.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLayTable_t value)
			{
				int version;
				c.DeserializeAny<int>(out version); // Version
				if (version != ApiVersion) { throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion)); }
				// Id comes right after the version and before the first string.
				c.DeserializeAny<Int32>(out value.Id); // Id
				// For Name the marker checked before the string is MemberCount, not StringValue as
				// in the other structs of this class.
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				c.DeserializeString(out value.Name); // Name
				c.DeserializeAny<Int32>(out value.TableLayoutId); // TableLayoutId
				c.DeserializeAny<Int32>(out value.RefTableId); // RefTableId
				c.DeserializeAny<Double>(out value.Scale); // Scale
				c.DeserializeAny<Double>(out value.XOffset); // XOffset
				c.DeserializeAny<Double>(out value.YOffset); // YOffset
				c.DeserializeAny<Int32>(out value.TableCorner); // TableCorner
				c.DeserializeAny<Int32>(out value.RefCorner); // RefCorner
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				c.DeserializeString(out value.FileName); // FileName
				// OverlapVithViews is read as Boolean under its own spelling, which must match the
				// struct field name.
				c.DeserializeAny<Boolean>(out value.OverlapVithViews); // OverlapVithViews
				c.DeserializeAny<Double>(out value.Angle); // Angle
				c.DeserializeAny<Int32>(out value.TableType); // TableType
				c.DeserializeAny<Int32>(out value.Flags); // Flags
				c.DeserializeAny<Int32>(out value.OriginalTableId); // OriginalTableId
				c.DeserializeAny<Int32>(out value.OriginalDbId); // OriginalDbId
			}
			/// <summary>
			/// Writes the layout table entry in the order Deserialize reads it; both string members
			/// are tagged MemberCount here, matching the reader's checks for them.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLayTable_t value)
			{
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(ApiVersion); // Version
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.Id); // Id
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				c.SerializeString(value.Name); // Name
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.TableLayoutId); // TableLayoutId
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.RefTableId); // RefTableId
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.Scale); // Scale
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.XOffset); // XOffset
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.YOffset); // YOffset
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.TableCorner); // TableCorner
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.RefCorner); // RefCorner
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				c.SerializeString(value.FileName); // FileName
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.OverlapVithViews); // OverlapVithViews
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.Angle); // Angle
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.TableType); // TableType
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.Flags); // Flags
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.OriginalTableId); // OriginalTableId
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.OriginalDbId); // OriginalDbId
			}

			/// <summary>
			/// Rebuilds a leader line: a nested DrawingObject, then points, arrowhead and type read
			/// as whole values.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLeaderLine_t value)
			{
				int version;
				c.DeserializeAny<int>(out version); // Version
				if (version != ApiVersion) { throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion)); }
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				Deserialize(c, out value.DrawingObject); // DrawingObject
				c.DeserializeAny<dotPoint_t>(out value.StartPoint); // StartPoint
				c.DeserializeAny<dotPoint_t>(out value.EndPoint); // EndPoint
				// ArrowHead is read in one DeserializeAny call as a whole
				// dotGrArrowheadAttributes_t, not through a nested overload with its own version.
				c.DeserializeAny<dotGrArrowheadAttributes_t>(out value.ArrowHead); // ArrowHead
				// The leader line type is read directly as its enum type.
				c.DeserializeAny<GarlaDor.Drawing.LeaderLine.LeaderLineTypes>(out value.LeaderLineType); // LeaderLineType
			}
			/// <summary>
			/// Writes a leader line; DrawingObject is the only member written through a nested
			/// Serialize call, so it is the only one tagged MemberCount.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLeaderLine_t value)
			{
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(ApiVersion); // Version
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				Serialize(c, value.DrawingObject); // DrawingObject
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.StartPoint); // StartPoint
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.EndPoint); // EndPoint
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.ArrowHead); // ArrowHead
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.LeaderLineType); // LeaderLineType
			}

			/// <summary>
			/// Rebuilds a level mark: nested DrawingObject first, five plain values, then nested
			/// LevelMarkAttributes last.
			/// </summary>
			public static void Deserialize(IRemoteConnection c, out dotGrLevelMark_t value)
			{
				int version;
				c.DeserializeAny<int>(out version); // Version
				if (version != ApiVersion) { throw new System.InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", version, ApiVersion)); }
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				Deserialize(c, out value.DrawingObject); // DrawingObject
				c.DeserializeAny<Int32>(out value.SubType); // SubType
				c.DeserializeAny<Int32>(out value.ModelObjectId); // ModelObjectId
				c.DeserializeAny<dotPoint_t>(out value.InsertionPoint); // InsertionPoint
				c.DeserializeAny<dotPoint_t>(out value.BasePoint); // BasePoint
				// Placing and Hideable are read as whole struct values through DeserializeAny, not
				// through nested overloads.
				c.DeserializeAny<dotGrPlacing_t>(out value.Placing); // Placing
				c.DeserializeAny<dotGrHideable_t>(out value.Hideable); // Hideable
				c.DeserializeSpecialExpected(FormatSpecifier.MemberCount); 
				// LevelMarkAttributes is the last member read, after its MemberCount marker, and
				// brings its own version check through its overload.
				Deserialize(c, out value.LevelMarkAttributes); // LevelMarkAttributes
			}
			/// <summary>
			/// Writes a level mark in the same order Deserialize reads it, with MemberCount before
			/// the two nested members and AnyValue before each of the five plain ones.
			/// </summary>
			public static void Serialize(IRemoteConnection c, in dotGrLevelMark_t value)
			{
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(ApiVersion); // Version
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				Serialize(c, value.DrawingObject); // DrawingObject
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.SubType); // SubType
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.ModelObjectId); // ModelObjectId
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.InsertionPoint); // InsertionPoint
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.BasePoint); // BasePoint
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.Placing); // Placing
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.AnyValue);
				c.SerializeUnmanaged(value.Hideable); // Hideable
				// The closing nested struct is tagged MemberCount so the reader's final
				// DeserializeSpecialExpected call matches.
				c.SerializeControlData<FormatSpecifier>(FormatSpecifier.MemberCount);
				Serialize(c, value.LevelMarkAttributes); // LevelMarkAttributes
			}

		}
    }
}
