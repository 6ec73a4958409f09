/*
 * Forwards each call on the ICDelegate interface to the remote object identified by ObjectId.
 * Every method opens its own connection with NewCommand, writes a request header carrying that
 * member's token and signature, writes each argument after a format marker, flushes, then reads
 * the response header, the return value and finally the ref arguments in declaration order. Each
 * method has its own pair of _memberToken and _signature fields, and the response header
 * overwrites the token field, so the value a member sends depends on that member's previous reply.
 * The using block disposes the connection on return and on any exception.
 */
using System;
using System.Collections.Generic;
using GarlaDor.Datatype;
using GarlaDor.Model.Internal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using GarlaDor;
using GarlaDor.Model;

namespace GarlaDor.CatalogInternal.RemotingPrivate.Proxies;

internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
{
    /// <summary>
    /// Sends the material item struct followed by the string, then replaces arg0 with the struct
    /// read from the reply. arg1 is passed by value, so nothing is read back for it. The int
    /// returned is the value deserialized from the reply.
    /// </summary>
    int ICDelegate.ExportMaterialItemToFile(ref dotcatMaterialItem_t arg0, string arg1) {
        // The connection lives only for this one call, and every read and write happens on it in a
        // fixed order.
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            // The header names the target object and this member's token and signature. The token
            // field is passed as out in the response header read below, so the next call of this
            // member sends the token from the last reply.
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0051, _signature0051);
            // SerializeControlData takes its argument by ref, so the marker must be held in a
            // variable rather than passed as a constant. That variable is then reassigned before
            // each later argument.
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            // The request is one flat sequence: struct marker, struct, string marker, string. The
            // arguments appear on the connection in this parameter order.
            SimpleStructSerializer.Serialize(connection, arg0);
            format = FormatSpecifier.String;
            connection.SerializeControlData(ref format);
            connection.SerializeString(arg1);
            // All request data is written before Flush and all reply data is read after it. Any
            // new argument must be written above this point.
            connection.Flush();
            // Because the token is an out argument, the member's token field now holds the reply's
            // value instead of the one sent in the header.
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0051);
            int returnValue;
            // The return value precedes all ref data in the reply, so it has to be read before
            // arg0.
            connection.DeserializeAny(out returnValue);
            // Reads the format marker with SimpleStruct as the expected value before the struct
            // body, matching the marker written in the request.
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            // arg0 is reassigned from the reply even though returnValue has not been examined, so
            // the caller's struct is replaced whatever the int holds.
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Round-trips the bolt enumerator struct. It is sent whole, and the caller's copy is replaced
    /// with the struct read back from the reply.
    /// </summary>
    int ICDelegate.ExportEnumerateBolts(ref dotcatBoltItemEnumerator_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0052, _signature0052);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0052);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Uses three wire formats: the string under a String marker, the double written unmanaged
    /// under a Double marker, and the list under an Object marker. Only arg2 is read back, and it
    /// goes through DeserializeAny with no expected-marker step, unlike the struct members. arg0
    /// and arg1 are inputs only.
    /// </summary>
    int ICDelegate.ExportEnumerateBoltLengths(string arg0, double arg1, ref List<double> arg2) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0053, _signature0053);
            FormatSpecifier format = FormatSpecifier.String;
            connection.SerializeControlData(ref format);
            connection.SerializeString(arg0);
            format = FormatSpecifier.Double;
            connection.SerializeControlData(ref format);
            // arg1 is a by-value parameter, so passing it by ref here only exposes this method's
            // copy, and the caller's double is unaffected.
            connection.SerializeUnmanaged(ref arg1);
            format = FormatSpecifier.Object;
            connection.SerializeControlData(ref format);
            // The list is written through the object path, not SimpleStructSerializer, so its
            // encoding is whatever SerializeObject produces for List<double>.
            connection.SerializeObject(ref arg2);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0053);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            // arg2 is reassigned from the reply, so after the call the caller's variable holds the
            // deserialized list.
            connection.DeserializeAny(out arg2);
            return returnValue;
        }
    }

    /// <summary>
    /// Same single-struct round trip as the other export members. The token and signature fields
    /// used here belong to this member alone, so a copied body must switch both of them.
    /// </summary>
    int ICDelegate.ExportBoltAssemblyToFile(ref dotcatBoltItemExport_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0054, _signature0054);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            // The out token read here must be the same field named in the request header above;
            // pairing it with another member's field would desynchronise both members' tokens.
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0054);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Sends the rebar export struct and replaces arg0 with the reply's copy. Between header and
    /// flush the request contains exactly one marker and one struct.
    /// </summary>
    int ICDelegate.ExportRebarToFile(ref dotcatRebarItemExport_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0055, _signature0055);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0055);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Mesh export has the same shape. SimpleStructSerializer handles dotcatMeshItemExport_t in
    /// both directions, so a layout change to that struct affects both the request and the reply.
    /// </summary>
    int ICDelegate.ExportMeshToFile(ref dotcatMeshItemExport_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0056, _signature0056);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0056);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Unlike the other shape members, the shape enumerator goes out under an Object marker through
    /// SerializeObject. It comes back through DeserializeAny with no marker check, so it never
    /// passes through SimpleStructSerializer.
    /// </summary>
    int ICDelegate.EnumerateShapes(ref dotcatShapeEnumerator_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0057, _signature0057);
            FormatSpecifier format = FormatSpecifier.Object;
            connection.SerializeControlData(ref format);
            connection.SerializeObject(ref arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0057);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            // arg0 is reassigned with whatever DeserializeAny reads after the int; there is no
            // expected-format step between them.
            connection.DeserializeAny(out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Printer enumeration uses the struct round trip: one SimpleStruct argument out, then the int
    /// and a struct of the same type back into arg0.
    /// </summary>
    int ICDelegate.ExportEnumeratePrinters(ref dotcatPrinterItemEnumerator_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0058, _signature0058);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0058);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Component enumeration round trip. The reply carries the struct's full type, so the caller
    /// sees the remote side's value for every field.
    /// </summary>
    int ICDelegate.ExportEnumerateComponents(ref dotcatComponentItemEnumerator_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0059, _signature0059);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0059);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Sends the component name struct followed by the string arg1. Only the struct is read back
    /// after the int, so the string is an input only.
    /// </summary>
    int ICDelegate.ExportCustomComponentItemToFile(ref dotcatComponentName_t arg0, string arg1) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0060, _signature0060);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            format = FormatSpecifier.String;
            connection.SerializeControlData(ref format);
            connection.SerializeString(arg1);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0060);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Same layout as the material export: struct then string out, then int and struct back. No
    /// check on returnValue happens before arg0 is overwritten.
    /// </summary>
    int ICDelegate.ExportShapeItemToFile(ref dotcatShape_t arg0, string arg1) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0061, _signature0061);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            format = FormatSpecifier.String;
            connection.SerializeControlData(ref format);
            connection.SerializeString(arg1);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0061);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// User property enumeration: the enumerator struct travels both ways, and the reply's copy
    /// overwrites arg0.
    /// </summary>
    int ICDelegate.ExportEnumerateUserProperties(ref dotcatUserPropertyItemEnumerator_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0062, _signature0062);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0062);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Sends the option struct and replaces it with the reply's copy. Any field the remote side
    /// changes reaches the caller only through this reassignment.
    /// </summary>
    int ICDelegate.ExportGetTranslatedOptionLabels(ref dotcatUserPropertyOption2_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0063, _signature0063);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0063);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Insert, modify, delete and select of user property items share the same struct type and the
    /// same wire layout. Only their token and signature fields tell the four requests apart on the
    /// connection.
    /// </summary>
    int ICDelegate.ExportInsertUserPropertyItem(ref dotcatUserPropertyItem_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0064, _signature0064);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0064);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Identical bytes to the insert call apart from the header's token and signature, so the
    /// remote outcome depends entirely on which member those fields select.
    /// </summary>
    int ICDelegate.ExportModifyUserPropertyItem(ref dotcatUserPropertyItem_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0065, _signature0065);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0065);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Same round trip. arg0 is still overwritten from the reply, so the caller's struct after a
    /// delete is the remote copy, not the one sent.
    /// </summary>
    int ICDelegate.ExportDeleteUserPropertyItem(ref dotcatUserPropertyItem_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0066, _signature0066);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0066);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Same round trip again. The selection result, if any, arrives only in the reassigned arg0 and
    /// the int.
    /// </summary>
    int ICDelegate.ExportSelectUserPropertyItem(ref dotcatUserPropertyItem_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0067, _signature0067);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0067);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Sends the object-types struct and reads it back into arg0 after the int, using the standard
    /// SimpleStruct marker pair in both directions.
    /// </summary>
    int ICDelegate.ExportSelectUserPropertyItemObjectTypes(ref dotcatUserPropertyItemObjectTypes_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0068, _signature0068);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0068);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Object-type operation request: the whole operation struct goes out in one piece and the
    /// reply's struct replaces it.
    /// </summary>
    int ICDelegate.ExportUserPropertyItemObjectTypeOperation(ref dotcatUserPropertyItemObjectTypeOperation_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0069, _signature0069);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0069);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// The fabricator data struct goes out and comes back under SimpleStruct markers. The int
    /// result is read before the struct, as in every member here.
    /// </summary>
    int ICDelegate.ExportConvertFabricatorProfilesAndMaterialsToTS(ref dotcatFabricatorDataFilePaths_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0070, _signature0070);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0070);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// This is the only member here with no arguments and a result that is not an int. The request
    /// is the header alone, and the list of string pairs is read directly as the return value with
    /// no ref data after it.
    /// </summary>
    List<Tuple<string, string>> ICDelegate.ExportFinishList() {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0071, _signature0071);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0071);
            List<Tuple<string, string>> returnValue;
            // No expected-marker call precedes this read, so the list is decoded entirely by
            // DeserializeAny.
            connection.DeserializeAny(out returnValue);
            return returnValue;
        }
    }

    /// <summary>
    /// The string goes out under a String marker, and the reply's string replaces arg0 after an
    /// expected String marker, so arg0 acts as both input and output.
    /// </summary>
    int ICDelegate.ExportGetModelPath(ref string arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0072, _signature0072);
            FormatSpecifier format = FormatSpecifier.String;
            connection.SerializeControlData(ref format);
            connection.SerializeString(arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0072);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            // Strings use their own expected-marker and DeserializeString pair, mirroring the
            // SerializeString write in the request rather than the struct path.
            connection.DeserializeSpecialExpected(FormatSpecifier.String);
            connection.DeserializeString(out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Two structs travel each way in parameter order. The request is marker, arg0, marker, arg1,
    /// and the reply is the int, marker, arg0, marker, arg1; the reads below must keep this order
    /// to match.
    /// </summary>
    int ICDelegate.ImportShape(ref dotcatShapeImport_t arg0, ref dotcatShape_t arg1) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0073, _signature0073);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            // format already equals SimpleStruct here, but it is set again so that each argument's
            // marker stays next to its write.
            format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg1);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0073);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            // The second expected marker guards arg1's body. Both ref structs are replaced from
            // the reply, not just the import description.
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg1);
            return returnValue;
        }
    }

    /// <summary>
    /// Sends the shape struct and returns the int, replacing arg0 with the reply's copy so the
    /// caller sees any change made remotely.
    /// </summary>
    int ICDelegate.SelectShape(ref dotcatShape_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0074, _signature0074);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0074);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }

    /// <summary>
    /// Delete uses the same single-struct layout as select, so only the token and signature in the
    /// header distinguish it. arg0 is still reassigned from the reply.
    /// </summary>
    int ICDelegate.DeleteShape(ref dotcatShape_t arg0) {
        using (IRemoteConnection connection = NewCommand(CommandType.InvokeMember)) {
            InvokeMemberRequest.SerializeHeader(connection, ObjectId, _memberToken0075, _signature0075);
            FormatSpecifier format = FormatSpecifier.SimpleStruct;
            connection.SerializeControlData(ref format);
            SimpleStructSerializer.Serialize(connection, arg0);
            connection.Flush();
            InvokeMemberResponse.DeserializeHeader(connection, out _memberToken0075);
            int returnValue;
            connection.DeserializeAny(out returnValue);
            connection.DeserializeSpecialExpected(FormatSpecifier.SimpleStruct);
            SimpleStructSerializer.Deserialize(connection, out arg0);
            return returnValue;
        }
    }
}
