/*
 * Converts four structs, dotProgressBar_t, dotProjectInfo_t, dotRebarGroup_t and dotRebarMesh_t,
 * to and from a remote connection stream, with one Serialize and one Deserialize overload per
 * type, chosen by the parameter type. Each Serialize writes ApiVersion first, then each field
 * preceded by a format marker: Unmanaged for plain values, UnmanagedPinned for array fields,
 * String1stOp for strings and Object1stOp for nested structs, which recurse into the overload for
 * their type. Each Deserialize reads the version and throws InvalidOperationException when it
 * differs from ApiVersion. It then reads the fields back in exactly the writer's order. The stream
 * carries no field names, so the two methods of each pair must stay in step.
 */
using System;
using GarlaDor.ModelInternal;
using GarlaDor.Internal;
using GarlaDor.Datatype;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting;
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies {
  internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate {
    private static partial class SimpleStructSerializer {
      /// <summary>
      /// Reads a dotProgressBar_t written by the matching Serialize below: the version header, then
      /// Operation and SleepTime, four strings, then Progress and Canceled. Plain fields go through
      /// DeserializeAny with no separate marker step, whereas each string first has its String1stOp
      /// marker consumed by DeserializeSpecialExpected.
      /// </summary>
      public static void Deserialize(IRemoteConnection c, out dotProgressBar_t value) {
        int incomingApiVersion;
        // The writer sends the version as an Unmanaged value, so it is read like any plain field,
        // and it must be the first value consumed for this struct.
        c.DeserializeAny(out incomingApiVersion);
        // Example: a peer sending 3 against a local ApiVersion of 4 throws here before any field
        // is read, so no part of a differently laid out struct is interpreted. Only layout changes
        // that come with a different ApiVersion are caught this way.
        if (incomingApiVersion != ApiVersion) {
          throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", incomingApiVersion, ApiVersion));
        }
        c.DeserializeAny(out value.Operation);
        c.DeserializeAny(out value.SleepTime);
        // Each string is framed by a String1stOp marker from the writer, and that marker is
        // consumed with the expected specifier before the text itself is read.
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aMessage);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aTitle);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aCancelButtonLabel);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aProgressLabel);
        // Progress and Canceled follow the strings on the wire, so moving either changes the
        // layout for both overloads.
        c.DeserializeAny(out value.Progress);
        c.DeserializeAny(out value.Canceled);
      }

      /// <summary>
      /// Writes a dotProgressBar_t in the order the matching Deserialize reads it. Every value, the
      /// version included, is preceded by a SerializeControlData marker naming its format, and the
      /// marker written at each position must agree with what the reader expects there.
      /// </summary>
      public static void Serialize(IRemoteConnection c, in dotProgressBar_t value) {
        // The version header goes first so the reader can reject the whole struct before touching
        // any field.
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(ApiVersion);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.Operation);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.SleepTime);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aMessage);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aTitle);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aCancelButtonLabel);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aProgressLabel);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.Progress);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.Canceled);
      }

      /// <summary>
      /// Reads a dotProjectInfo_t, which after the version header is 21 strings, each preceded by a
      /// String1stOp marker. The writer fixes the wire order, so fields are read in that order and
      /// not by any grouping of meaning. For example, aEndDate comes before aStartDate.
      /// </summary>
      public static void Deserialize(IRemoteConnection c, out dotProjectInfo_t value) {
        int incomingApiVersion;
        c.DeserializeAny(out incomingApiVersion);
        if (incomingApiVersion != ApiVersion) {
          throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", incomingApiVersion, ApiVersion));
        }
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aDescription);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aExtra1);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aExtra2);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aExtra3);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aEndDate);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aStartDate);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aDesigner);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aLocation);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aAddress);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aPostalBox);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aTown);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aRegion);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aPostalCode);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aCountry);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aObject);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aBuilder);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aName);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aProjectNo);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aModelSharingLocalPath);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.aModelSharingServerPath);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.GUID);
      }

      /// <summary>
      /// Writes the version and then the 21 strings of a dotProjectInfo_t, with one String1stOp
      /// marker before each, mirroring the Deserialize overload field for field.
      /// </summary>
      public static void Serialize(IRemoteConnection c, in dotProjectInfo_t value) {
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(ApiVersion);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aDescription);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aExtra1);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aExtra2);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aExtra3);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aEndDate);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aStartDate);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aDesigner);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aLocation);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aAddress);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aPostalBox);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aTown);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aRegion);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aPostalCode);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aCountry);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aObject);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aBuilder);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aName);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aProjectNo);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aModelSharingLocalPath);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.aModelSharingServerPath);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.GUID);
      }

      /// <summary>
      /// Reads a dotRebarGroup_t: the version, the nested Reinforcement struct, then plain values
      /// and arrays in the writer's order. Count fields such as nPolygons, nPointsInPolygon and
      /// nSpacingValues are separate wire values read before the arrays. This method copies each
      /// value as sent and does not compare counts with array lengths.
      /// </summary>
      public static void Deserialize(IRemoteConnection c, out dotRebarGroup_t value) {
        int incomingApiVersion;
        c.DeserializeAny(out incomingApiVersion);
        if (incomingApiVersion != ApiVersion) {
          throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", incomingApiVersion, ApiVersion));
        }
        // Object1stOp marks a nested struct. After it is consumed, the next call resolves by the
        // field's type to another Deserialize overload of this class, which reads that struct's
        // content.
        c.DeserializeSpecialExpected(FormatSpecifier.Object1stOp);
        Deserialize(c, out value.Reinforcement);
        c.DeserializeAny(out value.StartHook);
        c.DeserializeAny(out value.EndHook);
        c.DeserializeAny(out value.ExcludeType);
        c.DeserializeAny(out value.nPolygons);
        c.DeserializeAny(out value.nPointsInPolygon);
        // aX, aY and aZ were written with the UnmanagedPinned marker rather than Unmanaged, yet
        // they are read through the same DeserializeAny call as the scalar fields around them.
        c.DeserializeAny(out value.aX);
        c.DeserializeAny(out value.aY);
        c.DeserializeAny(out value.aZ);
        c.DeserializeAny(out value.SpacingType);
        c.DeserializeAny(out value.nSpacingValues);
        c.DeserializeAny(out value.aSpacingMultipliers);
        c.DeserializeAny(out value.aSpacings);
        c.DeserializeAny(out value.StirrupType);
        // StartPoint and EndPoint follow StirrupType here, but in dotRebarMesh_t the same names
        // sit at a different position, so each type's layout has to be kept on its own.
        c.DeserializeAny(out value.StartPoint);
        c.DeserializeAny(out value.EndPoint);
        c.DeserializeAny(out value.SubType);
      }

      /// <summary>
      /// Writes a dotRebarGroup_t in the reader's order. Scalars get an Unmanaged marker and the
      /// five array fields get UnmanagedPinned. Reinforcement gets Object1stOp followed by a
      /// recursive call to the Serialize overload for its type.
      /// </summary>
      public static void Serialize(IRemoteConnection c, in dotRebarGroup_t value) {
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(ApiVersion);
        c.SerializeControlData(FormatSpecifier.Object1stOp);
        // The nested struct is written inline between its marker and StartHook, and the reader
        // consumes it at the same point, so its layout forms part of this struct's layout.
        Serialize(c, in value.Reinforcement);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.StartHook);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.EndHook);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.ExcludeType);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        // nPolygons and nPointsInPolygon are sent before the coordinate arrays, so a reader has
        // both counts before the arrays arrive.
        c.SerializeUnmanaged(value.nPolygons);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.nPointsInPolygon);
        c.SerializeControlData(FormatSpecifier.UnmanagedPinned);
        c.SerializeUnmanaged(value.aX);
        c.SerializeControlData(FormatSpecifier.UnmanagedPinned);
        c.SerializeUnmanaged(value.aY);
        c.SerializeControlData(FormatSpecifier.UnmanagedPinned);
        c.SerializeUnmanaged(value.aZ);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.SpacingType);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.nSpacingValues);
        c.SerializeControlData(FormatSpecifier.UnmanagedPinned);
        c.SerializeUnmanaged(value.aSpacingMultipliers);
        c.SerializeControlData(FormatSpecifier.UnmanagedPinned);
        c.SerializeUnmanaged(value.aSpacings);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.StirrupType);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.StartPoint);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.EndPoint);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.SubType);
      }

      /// <summary>
      /// Reads a dotRebarMesh_t, which nests two structs, Reinforcement and Polygon, each behind an
      /// Object1stOp marker. Plain values, pinned arrays and three strings (CrossSize,
      /// LongitudinalSize, CatalogName) are interleaved between them. StartHook and EndHook come
      /// last here, whereas dotRebarGroup_t reads them right after Reinforcement.
      /// </summary>
      public static void Deserialize(IRemoteConnection c, out dotRebarMesh_t value) {
        int incomingApiVersion;
        c.DeserializeAny(out incomingApiVersion);
        if (incomingApiVersion != ApiVersion) {
          throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", incomingApiVersion, ApiVersion));
        }
        c.DeserializeSpecialExpected(FormatSpecifier.Object1stOp);
        Deserialize(c, out value.Reinforcement);
        c.DeserializeAny(out value.MeshType);
        // Polygon sits between MeshType and LongitudinalSpacingMethod, and the reader recurses
        // into the overload for its type at exactly this position.
        c.DeserializeSpecialExpected(FormatSpecifier.Object1stOp);
        Deserialize(c, out value.Polygon);
        c.DeserializeAny(out value.LongitudinalSpacingMethod);
        // Longitudinal and cross spacing each arrive as a count, then a multipliers array, then a
        // distances array, with longitudinal first.
        c.DeserializeAny(out value.nLongitudinalDistances);
        c.DeserializeAny(out value.aLongitudinalDistanceMultipliers);
        c.DeserializeAny(out value.aLongitudinalDistances);
        c.DeserializeAny(out value.nCrossDistances);
        c.DeserializeAny(out value.aCrossDistanceMultipliers);
        c.DeserializeAny(out value.aCrossDistances);
        c.DeserializeAny(out value.StartPoint);
        c.DeserializeAny(out value.EndPoint);
        c.DeserializeAny(out value.LeftOverhangCross);
        c.DeserializeAny(out value.LeftOverhangLongitudinal);
        c.DeserializeAny(out value.RightOverhangCross);
        c.DeserializeAny(out value.RightOverhangLongitudinal);
        // The strings here are interleaved with plain values, so each needs its own String1stOp
        // step at its exact position, unlike the uniform run of strings in dotProjectInfo_t.
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.CrossSize);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.LongitudinalSize);
        c.DeserializeAny(out value.Width);
        c.DeserializeAny(out value.Length);
        c.DeserializeSpecialExpected(FormatSpecifier.String1stOp);
        c.DeserializeString(out value.CatalogName);
        c.DeserializeAny(out value.CrossBarLocation);
        c.DeserializeAny(out value.CutByFatherPartCuts);
        c.DeserializeAny(out value.StartHook);
        c.DeserializeAny(out value.EndHook);
      }

      /// <summary>
      /// Writes a dotRebarMesh_t with one marker before each value, in the order Deserialize reads
      /// them. The two nested structs get Object1stOp, the four distance arrays get UnmanagedPinned
      /// and the three strings get String1stOp. Every other field gets Unmanaged.
      /// </summary>
      public static void Serialize(IRemoteConnection c, in dotRebarMesh_t value) {
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(ApiVersion);
        c.SerializeControlData(FormatSpecifier.Object1stOp);
        Serialize(c, in value.Reinforcement);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.MeshType);
        c.SerializeControlData(FormatSpecifier.Object1stOp);
        // Polygon is written after MeshType, matching where the reader expects its Object1stOp
        // marker.
        Serialize(c, in value.Polygon);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.LongitudinalSpacingMethod);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.nLongitudinalDistances);
        c.SerializeControlData(FormatSpecifier.UnmanagedPinned);
        c.SerializeUnmanaged(value.aLongitudinalDistanceMultipliers);
        c.SerializeControlData(FormatSpecifier.UnmanagedPinned);
        c.SerializeUnmanaged(value.aLongitudinalDistances);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.nCrossDistances);
        c.SerializeControlData(FormatSpecifier.UnmanagedPinned);
        c.SerializeUnmanaged(value.aCrossDistanceMultipliers);
        c.SerializeControlData(FormatSpecifier.UnmanagedPinned);
        c.SerializeUnmanaged(value.aCrossDistances);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.StartPoint);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.EndPoint);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.LeftOverhangCross);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.LeftOverhangLongitudinal);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.RightOverhangCross);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.RightOverhangLongitudinal);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.CrossSize);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.LongitudinalSize);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.Width);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.Length);
        c.SerializeControlData(FormatSpecifier.String1stOp);
        c.SerializeString(value.CatalogName);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.CrossBarLocation);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.CutByFatherPartCuts);
        // StartHook and EndHook close the struct, so a field added after them needs its read added
        // after EndHook in Deserialize as well.
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.StartHook);
        c.SerializeControlData(FormatSpecifier.Unmanaged);
        c.SerializeUnmanaged(value.EndHook);
      }
    }
  }

}
