/*
 * Serves incoming remote calls for an ICDelegate object held in base.RealObject. Each Invoke_
 * handler reads its arguments from the connection, calls one ICDelegate method, and writes the
 * reply back on the same connection. In the request, a format marker comes before each struct or
 * string argument. The reply starts with a header built from memberToken; in all but Invoke_0071
 * it then holds a CallReturn marker, the int result and each by-ref argument in the order it was
 * read. If reading or the call throws, the reply holds only a header carrying the exception, and
 * every path ends with Flush.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.CatalogInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        /// <summary>
        /// Handles ExportEnumerateComponents. It reads one dotcatComponentItemEnumerator_t and
        /// passes it by ref. It then returns the int result followed by the struct as the callee
        /// left it, so the client sees any change made through the ref.
        /// </summary>
        private void Invoke_0059(IRemoteConnection connection, int memberToken)
        {
            // Only assigned inside the try; the success path reads it after the catch, and that
            // compiles because the catch always returns.
            int returnValue;
            dotcatComponentItemEnumerator_t dotcatComponentItemEnumerator;
            try
            {
                // The StructBegin marker is consumed before the struct body, so the read position
                // lines up with where SimpleStructSerializer starts. The client must send marker
                // and body in this order.
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatComponentItemEnumerator);
                returnValue = ((ICDelegate)base.RealObject).ExportEnumerateComponents(ref dotcatComponentItemEnumerator);
            }
            catch (Exception ex)
            {
                // Reaching this point means deserializing or the ICDelegate call threw. The header
                // carries the exception and nothing else is written, because the method returns
                // before any success data. The client therefore gets either an error header alone
                // or a complete result, never a partial one.
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            // A null exception in the header marks success. The CallReturn section and the echoed
            // struct follow it in a fixed order, and the client has to read them back in that same
            // order.
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            // returnConnection and outConnection refer to the same object as connection. All
            // writes therefore go onto one stream, one after another, in the order they are made
            // here.
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            // The CallReturn marker comes just before the int, so the reader knows the next value
            // is the call's result and not an out-argument.
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            // The struct is written again after the call because it was passed by ref. The client
            // gets the callee's version back, not the one it sent.
            SimpleStructSerializer.Serialize(connection, dotcatComponentItemEnumerator);
            // Flush follows the last write on both paths, so a reply is pushed out only once it is
            // fully written.
            connection.Flush();
        }

        /// <summary>
        /// Reads a dotcatComponentName_t, then a file name string, in that order, and calls
        /// ExportCustomComponentItemToFile. Only the struct is passed by ref. After the int, the
        /// reply therefore echoes the struct alone; fileName goes in by value and is not sent back.
        /// </summary>
        private void Invoke_0060(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatComponentName_t dotcatComponentName;
            string fileName;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatComponentName);
                // Strings have their own String marker, read before DeserializeString in the same
                // way StructBegin comes before a struct body.
                connection.DeserializeSpecialExpected(FormatSpecifier.String);
                connection.DeserializeString(out fileName);
                returnValue = ((ICDelegate)base.RealObject).ExportCustomComponentItemToFile(ref dotcatComponentName, fileName);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatComponentName);
            connection.Flush();
        }

        /// <summary>
        /// Has the same layout as Invoke_0060, but for a dotcatShape_t and ExportShapeItemToFile.
        /// The request is StructBegin, shape, String, file name. The reply is header, CallReturn,
        /// int, StructBegin, shape, with the file name left out because it was passed by value.
        /// </summary>
        private void Invoke_0061(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatShape_t dotcatShape;
            string fileName;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatShape);
                connection.DeserializeSpecialExpected(FormatSpecifier.String);
                connection.DeserializeString(out fileName);
                returnValue = ((ICDelegate)base.RealObject).ExportShapeItemToFile(ref dotcatShape, fileName);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatShape);
            connection.Flush();
        }

        /// <summary>
        /// Handles ExportEnumerateUserProperties with a single dotcatUserPropertyItemEnumerator_t
        /// passed by ref. The reply returns the int and then the struct as the call left it.
        /// </summary>
        private void Invoke_0062(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatUserPropertyItemEnumerator_t dotcatUserPropertyItemEnumerator;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatUserPropertyItemEnumerator);
                returnValue = ((ICDelegate)base.RealObject).ExportEnumerateUserProperties(ref dotcatUserPropertyItemEnumerator);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatUserPropertyItemEnumerator);
            connection.Flush();
        }

        /// <summary>
        /// Handles ExportGetTranslatedOptionLabels. A dotcatUserPropertyOption2_t is read, passed
        /// by ref, and sent back after the int result. Any data the call writes into the struct
        /// reaches the client only through this echo.
        /// </summary>
        private void Invoke_0063(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatUserPropertyOption2_t dotcatUserPropertyOption2_t;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatUserPropertyOption2_t);
                // This call takes only the ref struct, so the int result and the echoed struct are
                // all the client receives.
                returnValue = ((ICDelegate)base.RealObject).ExportGetTranslatedOptionLabels(ref dotcatUserPropertyOption2_t);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatUserPropertyOption2_t);
            connection.Flush();
        }

        /// <summary>
        /// Inserts a user property item through ExportInsertUserPropertyItem. The request and reply
        /// layout matches Invoke_0065 to Invoke_0067: one StructBegin plus dotcatUserPropertyItem_t
        /// in, and header, CallReturn, int, StructBegin plus the same struct out. Only the
        /// ICDelegate method that is called differs.
        /// </summary>
        private void Invoke_0064(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatUserPropertyItem_t dotcatUserPropertyItem_t;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatUserPropertyItem_t);
                returnValue = ((ICDelegate)base.RealObject).ExportInsertUserPropertyItem(ref dotcatUserPropertyItem_t);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatUserPropertyItem_t);
            connection.Flush();
        }

        /// <summary>
        /// Modifies a user property item through ExportModifyUserPropertyItem. The wire layout is
        /// identical to Invoke_0064.
        /// </summary>
        private void Invoke_0065(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatUserPropertyItem_t dotcatUserPropertyItem_t;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatUserPropertyItem_t);
                returnValue = ((ICDelegate)base.RealObject).ExportModifyUserPropertyItem(ref dotcatUserPropertyItem_t);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatUserPropertyItem_t);
            connection.Flush();
        }

        /// <summary>
        /// Deletes a user property item through ExportDeleteUserPropertyItem. The struct is still
        /// echoed after the int, exactly as for insert and modify.
        /// </summary>
        private void Invoke_0066(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatUserPropertyItem_t dotcatUserPropertyItem_t;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatUserPropertyItem_t);
                returnValue = ((ICDelegate)base.RealObject).ExportDeleteUserPropertyItem(ref dotcatUserPropertyItem_t);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatUserPropertyItem_t);
            connection.Flush();
        }

        /// <summary>
        /// Selects a user property item through ExportSelectUserPropertyItem. The client reads back
        /// the int result and then the dotcatUserPropertyItem_t as the call left it.
        /// </summary>
        private void Invoke_0067(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatUserPropertyItem_t dotcatUserPropertyItem_t;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatUserPropertyItem_t);
                returnValue = ((ICDelegate)base.RealObject).ExportSelectUserPropertyItem(ref dotcatUserPropertyItem_t);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatUserPropertyItem_t);
            connection.Flush();
        }

        /// <summary>
        /// Handles ExportSelectUserPropertyItemObjectTypes with one
        /// dotcatUserPropertyItemObjectTypes_t, read and passed by ref. The reply echoes it after
        /// the int result.
        /// </summary>
        private void Invoke_0068(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatUserPropertyItemObjectTypes_t dotcatUserPropertyItemObjectTypes_t;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatUserPropertyItemObjectTypes_t);
                returnValue = ((ICDelegate)base.RealObject).ExportSelectUserPropertyItemObjectTypes(ref dotcatUserPropertyItemObjectTypes_t);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatUserPropertyItemObjectTypes_t);
            connection.Flush();
        }

        /// <summary>
        /// Handles ExportUserPropertyItemObjectTypeOperation with one
        /// dotcatUserPropertyItemObjectTypeOperation_t, read and passed by ref. The reply echoes it
        /// after the int result.
        /// </summary>
        private void Invoke_0069(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatUserPropertyItemObjectTypeOperation_t dotcatUserPropertyItemObjectTypeOperation_t;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatUserPropertyItemObjectTypeOperation_t);
                returnValue = ((ICDelegate)base.RealObject).ExportUserPropertyItemObjectTypeOperation(ref dotcatUserPropertyItemObjectTypeOperation_t);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatUserPropertyItemObjectTypeOperation_t);
            connection.Flush();
        }

        /// <summary>
        /// Handles ExportConvertFabricatorProfilesAndMaterialsToTS. It reads one
        /// dotcatFabricatorDataFilePaths_t, passes it by ref and sends it back after the int
        /// result.
        /// </summary>
        private void Invoke_0070(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatFabricatorDataFilePaths_t dotcatFabricatorDataFilePaths_t;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatFabricatorDataFilePaths_t);
                returnValue = ((ICDelegate)base.RealObject).ExportConvertFabricatorProfilesAndMaterialsToTS(ref dotcatFabricatorDataFilePaths_t);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatFabricatorDataFilePaths_t);
            connection.Flush();
        }

        /// <summary>
        /// Takes no arguments, so nothing is read from the request before the call. It is the only
        /// handler here whose reply has no CallReturn marker or int. Instead, an Object marker is
        /// followed by the list that ExportFinishList returned.
        /// </summary>
        private void Invoke_0071(IRemoteConnection connection, int memberToken)
        {
            List<Tuple<string, string>> list;
            try
            {
                // This is the only code inside the try. An exception here still produces the usual
                // error-header reply.
                list = ((ICDelegate)base.RealObject).ExportFinishList();
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            // The Object marker takes the place of CallReturn because the payload is a list of
            // string pairs, sent through SerializeObject rather than as an unmanaged value.
            FormatSpecifier formatSpecifier = FormatSpecifier.Object;
            returnConnection.SerializeControlData(ref formatSpecifier);
            // The list is passed to SerializeObject exactly as ExportFinishList returned it; it is
            // not copied or checked here.
            connection.SerializeObject<List<Tuple<string, string>>>(ref list);
            connection.Flush();
        }

        /// <summary>
        /// Handles ExportGetModelPath, whose only argument is a string passed by ref. The reply
        /// carries the int, then a String marker and the string as it stands after the call.
        /// </summary>
        private void Invoke_0072(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            string fileName;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.String);
                connection.DeserializeString(out fileName);
                // fileName is both input and output. For example, if the client sends a name and
                // the call replaces it, the reply carries the new value. If the call leaves it
                // alone, the client gets its own string back.
                returnValue = ((ICDelegate)base.RealObject).ExportGetModelPath(ref fileName);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            // A String marker, not StructBegin, goes before this out-argument, matching how it was
            // read.
            formatSpecifier = FormatSpecifier.String;
            outConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeString(fileName);
            connection.Flush();
        }

        /// <summary>
        /// Handles ImportShape with two structs, each read after its own StructBegin marker. The
        /// request order is shapeImport, then dotcatShape. The reply is header, CallReturn, int,
        /// StructBegin, shapeImport, StructBegin, dotcatShape.
        /// </summary>
        private void Invoke_0073(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatShapeImport_t shapeImport;
            dotcatShape_t dotcatShape;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out shapeImport);
                // Each struct needs its own marker, so the second StructBegin is read even though
                // the previous item was also a struct.
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatShape);
                returnValue = ((ICDelegate)base.RealObject).ImportShape(ref shapeImport, ref dotcatShape);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            // Both ref structs are written back in the same order they were read. A client that
            // swapped them would decode shapeImport bytes as a dotcatShape_t.
            SimpleStructSerializer.Serialize(connection, shapeImport);
            IRemoteConnection secondOutConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            secondOutConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatShape);
            connection.Flush();
        }

        /// <summary>
        /// Handles SelectShape with one dotcatShape_t passed by ref. The reply returns the int and
        /// then the shape as the call left it.
        /// </summary>
        private void Invoke_0074(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatShape_t dotcatShape;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatShape);
                returnValue = ((ICDelegate)base.RealObject).SelectShape(ref dotcatShape);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatShape);
            connection.Flush();
        }

        /// <summary>
        /// Handles DeleteShape. Even though the shape is being deleted, the struct is still echoed
        /// after the int because it is passed by ref.
        /// </summary>
        private void Invoke_0075(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatShape_t dotcatShape;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatShape);
                returnValue = ((ICDelegate)base.RealObject).DeleteShape(ref dotcatShape);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatShape);
            connection.Flush();
        }

        /// <summary>
        /// Handles InsertShape with two dotcatShape_t values and a bool. The request is
        /// StructBegin, dotcatShape, StructBegin, dotcatShape2, then modify. The reply is header,
        /// CallReturn, int, StructBegin, dotcatShape, StructBegin, dotcatShape2.
        /// </summary>
        private void Invoke_0076(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatShape_t dotcatShape;
            dotcatShape_t dotcatShape2;
            // modify is passed by value, so it appears in the request but not in the reply.
            bool modify;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatShape);
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatShape2);
                // Unlike the structs and strings, the bool has no DeserializeSpecialExpected call
                // before it. DeserializeAny reads it straight after the second struct.
                connection.DeserializeAny<bool>(out modify);
                returnValue = ((ICDelegate)base.RealObject).InsertShape(ref dotcatShape, ref dotcatShape2, modify);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatShape);
            // The second shape gets its own StructBegin marker, mirroring the two markers read in
            // the request.
            IRemoteConnection secondOutConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            secondOutConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatShape2);
            connection.Flush();
        }

        /// <summary>
        /// Handles GetShapeByGuid. It reads a dotcatShape_t and then a globalId string. The struct
        /// is passed by ref and echoed after the int; the id is passed by value and not returned.
        /// </summary>
        private void Invoke_0077(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            dotcatShape_t dotcatShape;
            string globalId;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.StructBegin);
                SimpleStructSerializer.Deserialize(connection, out dotcatShape);
                connection.DeserializeSpecialExpected(FormatSpecifier.String);
                connection.DeserializeString(out globalId);
                // The lookup result reaches the client only through the echoed struct and the int.
                // globalId itself is never written back.
                returnValue = ((ICDelegate)base.RealObject).GetShapeByGuid(ref dotcatShape, globalId);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            IRemoteConnection outConnection = connection;
            formatSpecifier = FormatSpecifier.StructBegin;
            outConnection.SerializeControlData(ref formatSpecifier);
            SimpleStructSerializer.Serialize(connection, dotcatShape);
            connection.Flush();
        }

        /// <summary>
        /// Handles ShapeExists with a single string argument. The reply has no out-data after the
        /// int, so the client reads only header, CallReturn and the result.
        /// </summary>
        private void Invoke_0078(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            string guid;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.String);
                connection.DeserializeString(out guid);
                // guid is passed by value, which is why nothing follows the int in the reply.
                returnValue = ((ICDelegate)base.RealObject).ShapeExists(guid);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            // The int is the last item written, so Flush comes right after it.
            connection.Flush();
        }

        /// <summary>
        /// Handles ShapeExistsByName with the same single-string request and int-only reply as
        /// Invoke_0078. The only difference is that the name is passed to ShapeExistsByName.
        /// </summary>
        private void Invoke_0079(IRemoteConnection connection, int memberToken)
        {
            int returnValue;
            string name;
            try
            {
                connection.DeserializeSpecialExpected(FormatSpecifier.String);
                connection.DeserializeString(out name);
                // name goes in by value, so the reply carries only the int result after the header
                // and CallReturn marker.
                returnValue = ((ICDelegate)base.RealObject).ShapeExistsByName(name);
            }
            catch (Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(connection, memberToken, ex);
                connection.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(connection, memberToken, null);
            IRemoteConnection returnConnection = connection;
            FormatSpecifier formatSpecifier = FormatSpecifier.CallReturn;
            returnConnection.SerializeControlData(ref formatSpecifier);
            connection.SerializeUnmanaged<int>(ref returnValue);
            connection.Flush();
        }
    }
}
