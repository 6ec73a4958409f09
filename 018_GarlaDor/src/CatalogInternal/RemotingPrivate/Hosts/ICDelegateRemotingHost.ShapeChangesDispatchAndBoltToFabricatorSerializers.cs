/*
 * Runs calls that arrive over a remote connection against a local ICDelegate object and writes
 * each reply back onto the same connection. InvokeMemberCore maps an integer member token, 1
 * through 84, to a handler. The handlers here read their arguments in a fixed order, call
 * RealObject, then write a response header, the return value and every by-ref argument, and flush.
 * If anything throws inside the try, only a header carrying the exception is sent. The nested
 * SimpleStructSerializer writes and reads struct arguments field by field, each behind a version
 * integer checked against the shared static ApiVersion, so reads must mirror the peer's writes
 * exactly.
 */
using System;
using GarlaDor.CatalogInternal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.CatalogInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        /// <summary>
        /// Handles token 80: reads two shape structs, calls ModifyShape, then returns the Int32
        /// result followed by both structs, since either may have been changed through its ref
        /// parameter.
        /// </summary>
        private void Invoke_0080(IRemoteConnection c, Int32 memberToken)
        {
            // These locals are declared outside the try so the reply code can use them; because
            // the catch always returns, ret is definitely assigned by the time the success path
            // runs.
            Int32 ret;
            dotcatShape_t Shape;
            dotcatShape_t ReferencingShape;
            try
            {
                // The peer sends an Object marker before each struct; this check consumes it, so
                // SimpleStructSerializer.Deserialize starts at the struct's version integer.
                c.DeserializeSpecialExpected(FormatSpecifier.Object);
                SimpleStructSerializer.Deserialize(c, out Shape); // IN
                c.DeserializeSpecialExpected(FormatSpecifier.Object);
                SimpleStructSerializer.Deserialize(c, out ReferencingShape); // IN
                // The cast sits inside the try, so a RealObject that is not an ICDelegate is
                // reported to the peer like any other failure, as is any error while reading the
                // arguments above.
                ret = ((ICDelegate) RealObject).ModifyShape(ref Shape, ref ReferencingShape);
            }
            catch (Exception e)
            {
                // method or callback exception handling
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                // Flushing here pushes the error reply out at once; without it the header could
                // stay buffered and the peer would keep waiting.
                c.Flush();
                // Returning skips the success reply, so after an error the peer receives only the
                // header and no return value or by-ref data.
                return;
            }

            // A null exception in the header marks success, which tells the reader that the return
            // value and by-ref values follow.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // Every value written goes after a format marker, Unmanaged for the Int32 result here,
            // and the peer expects them in this order: result first, then by-ref arguments in
            // parameter order.
            c.SerializeControlData(FormatSpecifier.Unmanaged); // Return type
            c.SerializeUnmanaged(ref ret);
            // Byref variables:
            c.SerializeControlData(FormatSpecifier.Object); // Byref Shape
            // This writes the struct's own version prefix and fields; the Object marker on the
            // line before is the caller's job, matching the check on the reading side.
            SimpleStructSerializer.Serialize(c, in Shape);
            c.SerializeControlData(FormatSpecifier.Object); // Byref ReferencingShape
            SimpleStructSerializer.Serialize(c, in ReferencingShape);
            // One flush at the end sends the whole reply together.
            c.Flush();
        }
        /// <summary>
        /// Handles token 81: reads a shape struct, clean parameters and a flag, calls
        /// CleanAndModifyShape, and returns the result followed by all three values as they stand
        /// after the call.
        /// </summary>
        private void Invoke_0081(IRemoteConnection c, Int32 memberToken)
        {
            Int32 ret;
            dotcatShape_t aShape;
            dotcatShapeCleanParams_t cleanParams;
            Boolean aGetReferences;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.Object);
                SimpleStructSerializer.Deserialize(c, out aShape); // IN
                // Unlike the shape, the clean parameters and the flag are read with DeserializeAny
                // and no separate marker check before them.
                c.DeserializeAny(out cleanParams); // IN
                c.DeserializeAny(out aGetReferences); // IN
                ret = ((ICDelegate) RealObject).CleanAndModifyShape(ref aShape, ref cleanParams, ref aGetReferences);
            }
            catch (Exception e)
            {
                // method or callback exception handling
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged); // Return type
            c.SerializeUnmanaged(ref ret);
            // Byref variables:
            c.SerializeControlData(FormatSpecifier.Object); // Byref aShape
            SimpleStructSerializer.Serialize(c, in aShape);
            // The clean parameters and the flag go back as Unmanaged values, each behind its own
            // marker, in the same order in which they were read.
            c.SerializeControlData(FormatSpecifier.Unmanaged); // Byref cleanParams
            c.SerializeUnmanaged(ref cleanParams);
            c.SerializeControlData(FormatSpecifier.Unmanaged); // Byref aGetReferences
            c.SerializeUnmanaged(ref aGetReferences);
            c.Flush();
        }
        /// <summary>
        /// Handles token 82: like token 81, but the shape is picked by a name string instead of a
        /// struct.
        /// </summary>
        private void Invoke_0082(IRemoteConnection c, Int32 memberToken)
        {
            Int32 ret;
            String aShapeName;
            dotcatShapeCleanParams_t cleanParams;
            Boolean aGetReferences;
            try
            {
                // Strings come behind a String marker; this checks that marker before
                // DeserializeString reads the text.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out aShapeName); // IN
                c.DeserializeAny(out cleanParams); // IN
                c.DeserializeAny(out aGetReferences); // IN
                // The name is passed by value, so it is not sent back; only the clean parameters
                // and the flag are echoed after the result.
                ret = ((ICDelegate) RealObject).CleanAndModifyShapeByName(aShapeName, ref cleanParams, ref aGetReferences);
            }
            catch (Exception e)
            {
                // method or callback exception handling
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged); // Return type
            c.SerializeUnmanaged(ref ret);
            // Byref variables:
            c.SerializeControlData(FormatSpecifier.Unmanaged); // Byref cleanParams
            c.SerializeUnmanaged(ref cleanParams);
            c.SerializeControlData(FormatSpecifier.Unmanaged); // Byref aGetReferences
            c.SerializeUnmanaged(ref aGetReferences);
            c.Flush();
        }
        /// <summary>
        /// Handles token 83: reads a shape struct and a new name, calls RenameShape, and returns
        /// the result and the shape struct.
        /// </summary>
        private void Invoke_0083(IRemoteConnection c, Int32 memberToken)
        {
            Int32 ret;
            dotcatShape_t aShape;
            String aNewShapeName;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.Object);
                SimpleStructSerializer.Deserialize(c, out aShape); // IN
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out aNewShapeName); // IN
                // Only the shape is passed by ref, so the reply holds the result and the shape;
                // the new name is not sent back.
                ret = ((ICDelegate) RealObject).RenameShape(ref aShape, aNewShapeName);
            }
            catch (Exception e)
            {
                // method or callback exception handling
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged); // Return type
            c.SerializeUnmanaged(ref ret);
            // Byref variables:
            c.SerializeControlData(FormatSpecifier.Object); // Byref aShape
            SimpleStructSerializer.Serialize(c, in aShape);
            c.Flush();
        }
        /// <summary>
        /// Handles token 84: reads one name string, calls ShapeLocation and replies with only the
        /// Int32 result, as there are no by-ref arguments.
        /// </summary>
        private void Invoke_0084(IRemoteConnection c, Int32 memberToken)
        {
            Int32 ret;
            String shapeName;
            try
            {
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out shapeName); // IN
                ret = ((ICDelegate) RealObject).ShapeLocation(shapeName);
            }
            catch (Exception e)
            {
                // method or callback exception handling
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.Unmanaged); // Return type
            c.SerializeUnmanaged(ref ret);
            c.Flush();
        }
        /// <summary>
        /// Chooses the handler by token number; for example a memberToken of 83 runs Invoke_0083,
        /// which renames a shape. Each case breaks after its handler, so exactly one handler runs
        /// per call.
        /// </summary>
        protected override void InvokeMemberCore(IRemoteConnection c, Int32 memberToken)
        {
            switch (memberToken)
            {
                case 1: Invoke_0001(c, memberToken); break;
                case 2: Invoke_0002(c, memberToken); break;
                case 3: Invoke_0003(c, memberToken); break;
                case 4: Invoke_0004(c, memberToken); break;
                case 5: Invoke_0005(c, memberToken); break;
                case 6: Invoke_0006(c, memberToken); break;
                case 7: Invoke_0007(c, memberToken); break;
                case 8: Invoke_0008(c, memberToken); break;
                case 9: Invoke_0009(c, memberToken); break;
                case 10: Invoke_0010(c, memberToken); break;
                case 11: Invoke_0011(c, memberToken); break;
                case 12: Invoke_0012(c, memberToken); break;
                case 13: Invoke_0013(c, memberToken); break;
                case 14: Invoke_0014(c, memberToken); break;
                case 15: Invoke_0015(c, memberToken); break;
                case 16: Invoke_0016(c, memberToken); break;
                case 17: Invoke_0017(c, memberToken); break;
                case 18: Invoke_0018(c, memberToken); break;
                case 19: Invoke_0019(c, memberToken); break;
                case 20: Invoke_0020(c, memberToken); break;
                case 21: Invoke_0021(c, memberToken); break;
                case 22: Invoke_0022(c, memberToken); break;
                case 23: Invoke_0023(c, memberToken); break;
                case 24: Invoke_0024(c, memberToken); break;
                case 25: Invoke_0025(c, memberToken); break;
                case 26: Invoke_0026(c, memberToken); break;
                case 27: Invoke_0027(c, memberToken); break;
                case 28: Invoke_0028(c, memberToken); break;
                case 29: Invoke_0029(c, memberToken); break;
                case 30: Invoke_0030(c, memberToken); break;
                case 31: Invoke_0031(c, memberToken); break;
                case 32: Invoke_0032(c, memberToken); break;
                case 33: Invoke_0033(c, memberToken); break;
                case 34: Invoke_0034(c, memberToken); break;
                case 35: Invoke_0035(c, memberToken); break;
                case 36: Invoke_0036(c, memberToken); break;
                case 37: Invoke_0037(c, memberToken); break;
                case 38: Invoke_0038(c, memberToken); break;
                case 39: Invoke_0039(c, memberToken); break;
                case 40: Invoke_0040(c, memberToken); break;
                case 41: Invoke_0041(c, memberToken); break;
                case 42: Invoke_0042(c, memberToken); break;
                case 43: Invoke_0043(c, memberToken); break;
                case 44: Invoke_0044(c, memberToken); break;
                case 45: Invoke_0045(c, memberToken); break;
                case 46: Invoke_0046(c, memberToken); break;
                case 47: Invoke_0047(c, memberToken); break;
                case 48: Invoke_0048(c, memberToken); break;
                case 49: Invoke_0049(c, memberToken); break;
                case 50: Invoke_0050(c, memberToken); break;
                case 51: Invoke_0051(c, memberToken); break;
                case 52: Invoke_0052(c, memberToken); break;
                case 53: Invoke_0053(c, memberToken); break;
                case 54: Invoke_0054(c, memberToken); break;
                case 55: Invoke_0055(c, memberToken); break;
                case 56: Invoke_0056(c, memberToken); break;
                case 57: Invoke_0057(c, memberToken); break;
                case 58: Invoke_0058(c, memberToken); break;
                case 59: Invoke_0059(c, memberToken); break;
                case 60: Invoke_0060(c, memberToken); break;
                case 61: Invoke_0061(c, memberToken); break;
                case 62: Invoke_0062(c, memberToken); break;
                case 63: Invoke_0063(c, memberToken); break;
                case 64: Invoke_0064(c, memberToken); break;
                case 65: Invoke_0065(c, memberToken); break;
                case 66: Invoke_0066(c, memberToken); break;
                case 67: Invoke_0067(c, memberToken); break;
                case 68: Invoke_0068(c, memberToken); break;
                case 69: Invoke_0069(c, memberToken); break;
                case 70: Invoke_0070(c, memberToken); break;
                case 71: Invoke_0071(c, memberToken); break;
                case 72: Invoke_0072(c, memberToken); break;
                case 73: Invoke_0073(c, memberToken); break;
                case 74: Invoke_0074(c, memberToken); break;
                case 75: Invoke_0075(c, memberToken); break;
                case 76: Invoke_0076(c, memberToken); break;
                case 77: Invoke_0077(c, memberToken); break;
                case 78: Invoke_0078(c, memberToken); break;
                case 79: Invoke_0079(c, memberToken); break;
                case 80: Invoke_0080(c, memberToken); break;
                case 81: Invoke_0081(c, memberToken); break;
                case 82: Invoke_0082(c, memberToken); break;
                case 83: Invoke_0083(c, memberToken); break;
                case 84: Invoke_0084(c, memberToken); break;
                // Tokens outside 1 to 84, such as 0 or 85, reach this branch.
                default:
                    // This throw is not caught here, so unlike a handler failure no response
                    // header is written by this method; the caller above must deal with it.
                    throw new InvalidOperationException("Target member not found.");
            }
        }
        #region Private Helpers

        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Shared by every overload below: Serialize writes its value first, and Deserialize
            /// rejects any struct whose leading integer differs from it.
            /// </summary>
            static Int32 ApiVersion;
            /// <summary>
            /// Reads a bolt item enumerator: the version first, then each field in the same order
            /// Serialize writes them. Because value is an out struct, the compiler requires every
            /// field to be assigned here, so adding a field to the struct forces a change to this
            /// method, but not to Serialize.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotcatBoltItemEnumerator_t value)
            {
                Int32 apiVersion = 0;
                c.DeserializeAny(out apiVersion);
                // The check runs before any field is read; for example, a peer that sends 3 while
                // ApiVersion holds 2 gets an InvalidOperationException and value is never filled.
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }
                // DeserializeAny reads each field, while Serialize writes a marker and then the
                // value for each one, so the field order in the two methods must stay the same.
                c.DeserializeAny(out value.MoreBoltItemsLeft);
                c.DeserializeAny(out value.IndexToStart);
                c.DeserializeAny(out value.nBoltItems);
                c.DeserializeAny(out value.aBoltItemNames); // Name of bolt items.
                c.DeserializeAny(out value.aBoltItemTypes);
                c.DeserializeAny(out value.aBoltItemSizes);
                c.DeserializeAny(out value.ClientId);
            }
            /// <summary>
            /// Writes the enumerator in the same order Deserialize reads it; the caller must
            /// already have written the Object marker in front of it.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotcatBoltItemEnumerator_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                // ApiVersion is written first so the reader can reject a mismatch before it reads
                // any fields.
                c.SerializeUnmanaged(ref ApiVersion);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.MoreBoltItemsLeft);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IndexToStart);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.nBoltItems);
                // The names array goes as an Object, while the types and sizes arrays that follow
                // go as Blittable, each with its own marker.
                c.SerializeControlData(FormatSpecifier.Object);
                c.SerializeObject(in value.aBoltItemNames); // Name of bolt items.
                c.SerializeControlData(FormatSpecifier.Blittable);
                c.SerializeUnmanaged(value.aBoltItemTypes);
                c.SerializeControlData(FormatSpecifier.Blittable);
                c.SerializeUnmanaged(value.aBoltItemSizes);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ClientId);
            }
            /// <summary>
            /// Reads a bolt item export: version, then the standard string, the size, the
            /// single-items flag and the file name.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotcatBoltItemExport_t value)
            {
                Int32 apiVersion = 0;
                c.DeserializeAny(out apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }
                // Each string field is checked for its String marker before it is read, while Size
                // and IncludeSingleItems use DeserializeAny.
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aStandard);
                c.DeserializeAny(out value.Size);
                c.DeserializeAny(out value.IncludeSingleItems);
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aFileName);
            }
            /// <summary>
            /// Writes the export in the same field order as its Deserialize, with strings marked
            /// String and the two value fields marked Unmanaged.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotcatBoltItemExport_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ref ApiVersion);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aStandard);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Size);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IncludeSingleItems);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aFileName);
            }
            /// <summary>
            /// Reads a component item enumerator; after the version come three counters, three
            /// arrays of values and four arrays of text, then the client id.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotcatComponentItemEnumerator_t value)
            {
                Int32 apiVersion = 0;
                c.DeserializeAny(out apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }
                c.DeserializeAny(out value.MoreComponentItemsLeft);
                c.DeserializeAny(out value.IndexToStart);
                c.DeserializeAny(out value.nComponentItems);
                c.DeserializeAny(out value.aComponentItemNumbers);
                c.DeserializeAny(out value.aComponentItemTypes);
                c.DeserializeAny(out value.aComponentItemVersionNumbers);
                c.DeserializeAny(out value.aComponentItemNames); // Name of component items.
                c.DeserializeAny(out value.aComponentItemUINames); // UI name of component items.
                c.DeserializeAny(out value.aComponentItemDescriptions); // Description of component items.
                c.DeserializeAny(out value.aAttributeFileExtensions); // Attribute file extensions of component items.
                c.DeserializeAny(out value.ClientId);
            }
            /// <summary>
            /// Writes the component item enumerator: the counters and client id as Unmanaged, the
            /// number, type and version arrays as Blittable, and the four text arrays as Object.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotcatComponentItemEnumerator_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ref ApiVersion);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.MoreComponentItemsLeft);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.IndexToStart);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.nComponentItems);
                c.SerializeControlData(FormatSpecifier.Blittable);
                c.SerializeUnmanaged(value.aComponentItemNumbers);
                c.SerializeControlData(FormatSpecifier.Blittable);
                c.SerializeUnmanaged(value.aComponentItemTypes);
                c.SerializeControlData(FormatSpecifier.Blittable);
                c.SerializeUnmanaged(value.aComponentItemVersionNumbers);
                c.SerializeControlData(FormatSpecifier.Object);
                c.SerializeObject(in value.aComponentItemNames); // Name of component items.
                c.SerializeControlData(FormatSpecifier.Object);
                c.SerializeObject(in value.aComponentItemUINames); // UI name of component items.
                c.SerializeControlData(FormatSpecifier.Object);
                c.SerializeObject(in value.aComponentItemDescriptions); // Description of component items.
                c.SerializeControlData(FormatSpecifier.Object);
                c.SerializeObject(in value.aAttributeFileExtensions); // Attribute file extensions of component items.
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.ClientId);
            }
            /// <summary>
            /// Reads a component name, a single string, behind its version integer.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotcatComponentName_t value)
            {
                Int32 apiVersion = 0;
                c.DeserializeAny(out apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.aName);
            }
            /// <summary>
            /// Writes the component name's version and then its name string.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotcatComponentName_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ref ApiVersion);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.aName);
            }
            /// <summary>
            /// Reads a cross section, which holds a nested Profile struct ahead of its own fields.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotcatCrossSection_t value)
            {
                Int32 apiVersion = 0;
                c.DeserializeAny(out apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }
                // The nested Profile is framed like a top-level struct argument: an Object marker,
                // then its own version and fields, read by the overload chosen by Profile's type.
                c.DeserializeSpecialExpected(FormatSpecifier.Object);
                // Because the nested call runs its own version check, a mismatch inside Profile
                // also stops reading of the cross section.
                Deserialize(c, out value.Profile);
                c.DeserializeAny(out value.Index);
                c.DeserializeAny(out value.MaxContours);
                c.DeserializeAny(out value.Location);
                c.DeserializeAny(out value.Length);
                c.DeserializeAny(out value.NumberOfPoints);
                c.DeserializeAny(out value.aCrossSectionPoints);
                c.DeserializeAny(out value.HighAccuracy);
            }
            /// <summary>
            /// Writes a cross section in the order its Deserialize reads it, with the nested
            /// Profile first.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotcatCrossSection_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ref ApiVersion);
                // Writing the Object marker before the nested Serialize matches the marker check
                // done before the nested Deserialize.
                c.SerializeControlData(FormatSpecifier.Object);
                SimpleStructSerializer.Serialize(c, in value.Profile);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Index);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.MaxContours);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Location);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.Length);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.NumberOfPoints);
                c.SerializeControlData(FormatSpecifier.Blittable);
                // The points array is written as Blittable, like the other value arrays, and read
                // back with DeserializeAny.
                c.SerializeUnmanaged(value.aCrossSectionPoints);
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(in value.HighAccuracy);
            }
            /// <summary>
            /// Reads the fabricator data file paths: the version, then the profiles path and the
            /// dimensions path, each behind a String marker.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotcatFabricatorDataFilePaths_t value)
            {
                Int32 apiVersion = 0;
                c.DeserializeAny(out apiVersion);
                if (apiVersion != ApiVersion)
                {
                    throw new InvalidOperationException(string.Format("Invalid version (Actual: {0}, Expected: {1}.", apiVersion, ApiVersion));
                }
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.ProfilesFilePath); // Path to combination profile data file
                c.DeserializeSpecialExpected(FormatSpecifier.String);
                c.DeserializeString(out value.DimensionsFilePath); // Path to combination dimensions data file
            }
            /// <summary>
            /// Writes the two paths in the same order, profiles first, so that its Deserialize
            /// pairs each string with the right field.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotcatFabricatorDataFilePaths_t value)
            {
                c.SerializeControlData(FormatSpecifier.Unmanaged);
                c.SerializeUnmanaged(ref ApiVersion);
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.ProfilesFilePath); // Path to combination profile data file
                c.SerializeControlData(FormatSpecifier.String);
                c.SerializeString(value.DimensionsFilePath); // Path to combination dimensions data file
            }
        }

        #endregion
    }
}
