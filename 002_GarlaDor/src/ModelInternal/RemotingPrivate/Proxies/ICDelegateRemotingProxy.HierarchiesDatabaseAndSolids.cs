/*
 * Client-side stubs that forward each ICDelegate call over a remoting connection to the remote
 * object named by ObjectId, covering drawing export, hierarchy and building-hierarchy operations,
 * object deletion and enumeration, string properties, database snapshots and fetches, and solid
 * geometry. Every method opens a Call command, writes a request header carrying its own member
 * token and signature fields, writes each argument as a format specifier followed by the value,
 * flushes, and then reads the response in a fixed sequence: response header, return value, then
 * the ref arguments. The only state the methods share is the connection source and ObjectId, plus
 * one token field per method that the response header overwrites on each call. The response reads
 * mirror the request writes argument by argument, so adding, removing or reordering a parameter
 * means changing both halves of a method in step.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : Brimeto.Remoting.Proxies.RemotingProxy, ICDelegate
    {
        /// <summary>
        /// Sends a boolean and a string and returns the remote int result. Neither argument is ref,
        /// so after the response header the int result is the only value read back.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportCleanDrawingFiles(       System.Boolean                   arg0,
       System.String                    arg1)        
        {
            // The connection serves this one call only. The using block disposes it when the
            // method returns and also when any serialize or deserialize step throws, so callers
            // never hold on to it.
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                // The request header names the target object, then the member through the token
                // and signature fields numbered for this method. Each method in this file uses its
                // own numbered pair in both the request and the response header, so a copied
                // method needs its own pair.
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0182, _signature0182);
                Brimeto.Remoting.FormatSpecifier   fs;
                // UnManaged tags the boolean that follows. In every request in this file, each
                // argument is preceded by exactly one specifier written through
                // SerializeControlData.
                fs = Brimeto.Remoting.FormatSpecifier.UnManaged;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeUnmanaged          (ref arg0);
                // fs is reassigned before the second argument. Without the reassignment the string
                // would go out tagged as unmanaged data, and the reader would misread it.
                fs = Brimeto.Remoting.FormatSpecifier.String;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeString             (arg1);
    	
                // Flush closes the request. Every read in this method comes after it, so nothing
                // from the response is consumed before the whole request has been handed to the
                // connection.
                conn.Flush                      ();
    	
                // The out parameter writes the token from the response header back into
                // _memberToken0182. That stored value is the one sent in the request header of the
                // next call to this method.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0182);
                System.Int32                    result;
                // Only the int result follows the header here. The boolean and the string are
                // one-way, so no specifier check or further read is needed.
                conn.DeserializeAny             (out                      result    );
                return result;
    	
           }   
        } // ExportCleanDrawingFiles

        /// <summary>
        /// Round-trips one ref struct. The struct goes out with the request, the int result comes
        /// back, and then arg0 is replaced with the struct from the response, so changes made on
        /// the remote side reach the caller.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportHierarchicDefinition(       ref GarlaDor.ModelInternal.dotHierarchicDefinition_t
                                                         arg0)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0183, _signature0183);
                Brimeto.Remoting.FormatSpecifier   fs;
                // InType tags a value written through SimpleStructSerializer rather than through
                // the connection's own unmanaged or string serializers.
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                // The struct is passed by value to the serializer. The caller's arg0 is left
                // untouched until the response overwrites it below.
                SimpleStructSerializer.Serialize(conn,                     arg0);
                conn.Flush                      ();
    	
                // _memberToken0183 is overwritten by the token from the response header, the same
                // way the other methods treat their own token fields.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0183);
                System.Int32                    result;
                // The result comes before the struct in the response. Reading the struct first
                // would take the result's bytes as struct data.
                conn.DeserializeAny             (out                      result    );
    	        // Ref structs come back behind an InType marker. This call reads that marker and
    	        // compares it with InType before the struct is read, so the struct read starts
    	        // right after a known marker.
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                // arg0 is overwritten as a whole with the struct from the response. The caller
                // sees the remote side's version, not a merge of the two.
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                return result;
    	
           }   
        } // ExportHierarchicDefinition

        /// <summary>
        /// Same wire shape as ExportHierarchicDefinition but with a dotHierarchicObject_t and its
        /// own token pair: request is header, InType, struct; response is header, int, InType
        /// marker, struct.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportHierarchicObject(       ref GarlaDor.ModelInternal.dotHierarchicObject_t
                                                         arg0)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                // The 0184 token and signature pair is sent here and must match the pair read back
                // below, which overwrites _memberToken0184.
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0184, _signature0184);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                SimpleStructSerializer.Serialize(conn,                     arg0);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0184);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        // The marker check comes after the result and before the struct, in the same
    	        // position as in every other InType round-trip in this file.
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                return result;
    	
           }   
        } // ExportHierarchicObject

        /// <summary>
        /// Round-trips a dotHierarchicList_t. It has the same four-step response as the other
        /// single-struct methods, so only the struct type and the 0185 token pair tell it apart on
        /// the wire.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportHierarchicObjectChildrenOperation(       ref GarlaDor.ModelInternal.dotHierarchicList_t
                                                         arg0)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0185, _signature0185);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                // The whole list struct goes out through SimpleStructSerializer. Its size and
                // layout are whatever that serializer produces for the type.
                SimpleStructSerializer.Serialize(conn,                     arg0);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0185);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                // After this call arg0 holds the remote side's list struct, and the returned int
                // is the separate status value.
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                return result;
    	
           }   
        } // ExportHierarchicObjectChildrenOperation

        /// <summary>
        /// Takes the same dotBuildingHierarchyOperation_t as ExportBuildingHierarchyOperation
        /// below. The two methods write identical bytes after the header, so only the 0186 pair
        /// versus the 0187 pair selects which remote member runs.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportGetBuildingHierarchyChildObjectGuids(       ref GarlaDor.ModelInternal.dotBuildingHierarchyOperation_t
                                                         arg0)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                // Uses the 0186 pair. Swapping it for 0187 would send the identical payload to the
                // other member.
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0186, _signature0186);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                SimpleStructSerializer.Serialize(conn,                     arg0);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0186);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                // The struct returned here replaces the caller's arg0. Any values filled in
                // remotely are available only through this ref parameter.
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                return result;
    	
           }   
        } // ExportGetBuildingHierarchyChildObjectGuids

        /// <summary>
        /// Second method on dotBuildingHierarchyOperation_t. It has the same request and response
        /// shape as the previous one and is told apart only by the 0187 token pair.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportBuildingHierarchyOperation(       ref GarlaDor.ModelInternal.dotBuildingHierarchyOperation_t
                                                         arg0)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0187, _signature0187);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                SimpleStructSerializer.Serialize(conn,                     arg0);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0187);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                // arg0 is reassigned from the response after the InType marker check, as in the
                // previous method.
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                return result;
    	
           }   
        } // ExportBuildingHierarchyOperation

        /// <summary>
        /// Round-trips a dotBuildingHierarchySiteOperation_t with the single-struct pattern: one
        /// InType argument out, then result, marker and struct back.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportBuildingHierarchySiteOperation(       ref GarlaDor.ModelInternal.dotBuildingHierarchySiteOperation_t
                                                         arg0)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0188, _signature0188);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                SimpleStructSerializer.Serialize(conn,                     arg0);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0188);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                // The site struct from the response overwrites arg0. The returned int is read
                // before it and is independent of it.
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                return result;
    	
           }   
        } // ExportBuildingHierarchySiteOperation

        /// <summary>
        /// Sends a struct and a list of contour points and reads both back. Request: header,
        /// InType, struct, Reference, list. Response: header, int result, InType marker, struct,
        /// list. The list has no marker check on the way back.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportBuildingHierarchyBuildingOperation(       ref GarlaDor.ModelInternal.dotBuildingHierarchyBuildingOperation_t
                                                         arg0, ref        System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>
                                                         arg1)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0189, _signature0189);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                SimpleStructSerializer.Serialize(conn,                     arg0);
                // The second argument needs its own specifier. Reference tags the list, which the
                // next line writes with SerializeObject rather than SimpleStructSerializer.
                fs = Brimeto.Remoting.FormatSpecifier.Reference;
    	        conn.SerializeControlData       (ref fs);
                // The list is passed by ref to SerializeObject, unlike the by-value struct
                // serializer above.
                conn.SerializeObject             (ref                      arg1);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0189);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        // Only the struct is preceded by an InType marker in the response. The list after
    	        // it is read without a specifier check.
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                // arg1 is reassigned from the response after arg0. The null second argument is
                // passed as is, and the caller's list reference is replaced with whatever
                // DeserializeAny yields.
                conn.DeserializeAny             (out                      arg1,     null);
                return result;
    	
           }   
        } // ExportBuildingHierarchyBuildingOperation

        /// <summary>
        /// Round-trips a dotBuildingHierarchyStoreyOperation_t through the single-struct pattern
        /// under the 0190 token pair.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportBuildingHierarchyStoreyOperation(       ref GarlaDor.ModelInternal.dotBuildingHierarchyStoreyOperation_t
                                                         arg0)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0190, _signature0190);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                // The storey struct is the only request argument, so one specifier and one value
                // follow the header.
                SimpleStructSerializer.Serialize(conn,                     arg0);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0190);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                // The caller's storey struct is replaced by the version from the response once the
                // InType marker has been read.
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                return result;
    	
           }   
        } // ExportBuildingHierarchyStoreyOperation

        /// <summary>
        /// Round-trips a dotBuildingHierarchyOverrideOperation_t through the single-struct pattern
        /// under the 0191 token pair.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportBuildingHierarchyOverrideOperation(       ref GarlaDor.ModelInternal.dotBuildingHierarchyOverrideOperation_t
                                                         arg0)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0191, _signature0191);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                SimpleStructSerializer.Serialize(conn,                     arg0);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0191);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                // The override struct from the response replaces arg0. It is the only output
                // besides the returned int.
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                return result;
    	
           }   
        } // ExportBuildingHierarchyOverrideOperation

        /// <summary>
        /// Round-trips a dotBuildingHierarchyGetObjectsOperation_t. Any result carried in the
        /// struct reaches the caller only through the reassigned arg0.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportBuildingHierarchyGetObjectsOperation(       ref GarlaDor.ModelInternal.dotBuildingHierarchyGetObjectsOperation_t
                                                         arg0)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0192, _signature0192);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                SimpleStructSerializer.Serialize(conn,                     arg0);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0192);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                // arg0 is overwritten with the remote side's struct after the InType marker.
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                return result;
    	
           }   
        } // ExportBuildingHierarchyGetObjectsOperation

        /// <summary>
        /// Same wire shape as ExportBuildingHierarchyBuildingOperation: a
        /// dotBuildingSpacesSpaceOperation_t plus a contour point list, both written out and both
        /// read back after the int result.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportBuildingSpacesOperation(       ref GarlaDor.ModelInternal.dotBuildingSpacesSpaceOperation_t
                                                         arg0, ref        System.Collections.Generic.List<GarlaDor.ModelInternal.dotContourPoint_t>
                                                         arg1)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0193, _signature0193);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                SimpleStructSerializer.Serialize(conn,                     arg0);
                // Reference tags the contour list, which follows the struct in the request.
                // Writing it before the struct would break the order the response reads rely on.
                fs = Brimeto.Remoting.FormatSpecifier.Reference;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeObject             (ref                      arg1);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0193);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        // The InType marker is expected only before the struct. The contour list that
    	        // follows in the response has no marker check.
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                // The contour list is reassigned last. The caller receives the remote side's list
                // through arg1 and the updated struct through arg0.
                conn.DeserializeAny             (out                      arg1,     null);
                return result;
    	
           }   
        } // ExportBuildingSpacesOperation

        /// <summary>
        /// Takes a dotIdentifier_t from the GarlaDor.Internal namespace. The call returns an int
        /// and writes the identifier from the response back into arg0.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportDeleteObject(       ref GarlaDor.Internal.dotIdentifier_t
                                                         arg0)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0194, _signature0194);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                // The identifier struct is the sole argument and is sent through
                // SimpleStructSerializer under an InType tag.
                SimpleStructSerializer.Serialize(conn,                     arg0);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0194);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                // arg0 is replaced by the identifier struct from the response, after the int
                // result and the InType marker.
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                return result;
    	
           }   
        } // ExportDeleteObject

        /// <summary>
        /// Round-trips a dotEnumerator_t. The same struct type is the first argument of
        /// ExportGetSnapshotFromDatabase, where it is sent and read back the same way.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportEnumerateObjects(       ref GarlaDor.ModelInternal.dotEnumerator_t
                                                         arg0)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0195, _signature0195);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                // The enumerator state goes out as an InType struct. The caller receives the
                // remote side's version through arg0 after the call.
                SimpleStructSerializer.Serialize(conn,                     arg0);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0195);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                // The enumerator struct from the response overwrites arg0, so each call hands the
                // caller the state the remote side returned.
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                return result;
    	
           }   
        } // ExportEnumerateObjects

        /// <summary>
        /// Sends a dotStringProperty_t and a list of strings and reads both back. It has the same
        /// wire shape as ExportGetStringPropertyFromDatabase, so the 0196 and 0197 token pairs are
        /// what tell the set and get calls apart.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportSetStringPropertyToDatabase(       ref GarlaDor.ModelInternal.dotStringProperty_t
                                                         arg0, ref        System.Collections.Generic.List<System.String>
                                                         arg1)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0196, _signature0196);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                SimpleStructSerializer.Serialize(conn,                     arg0);
                // Reference tags the string list, which is written by ref through SerializeObject
                // after the struct.
                fs = Brimeto.Remoting.FormatSpecifier.Reference;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeObject             (ref                      arg1);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0196);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                // The string list is reassigned from the response after the struct. Even on this
                // set call, the caller's list reference is replaced.
                conn.DeserializeAny             (out                      arg1,     null);
                return result;
    	
           }   
        } // ExportSetStringPropertyToDatabase

        /// <summary>
        /// Mirror of ExportSetStringPropertyToDatabase with the 0197 token pair. Request and
        /// response carry the same struct and string list in the same order.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportGetStringPropertyFromDatabase(       ref GarlaDor.ModelInternal.dotStringProperty_t
                                                         arg0, ref        System.Collections.Generic.List<System.String>
                                                         arg1)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0197, _signature0197);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                SimpleStructSerializer.Serialize(conn,                     arg0);
                fs = Brimeto.Remoting.FormatSpecifier.Reference;
    	        conn.SerializeControlData       (ref fs);
                // The caller's list goes out with the request as well, so whatever it holds is
                // sent before the response replaces it.
                conn.SerializeObject             (ref                      arg1);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0197);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                // Values returned by the remote side reach the caller through arg1, which is
                // replaced after arg0.
                conn.DeserializeAny             (out                      arg1,     null);
                return result;
    	
           }   
        } // ExportGetStringPropertyFromDatabase

        /// <summary>
        /// Returns a Serializable wrapper around a list of ModelObject instead of an int. It sends
        /// an enumerator struct and a boolean, and reads back the wrapper and the enumerator. The
        /// boolean is not read back.
        /// </summary>
        Tekla.Technology.Serialization.Serializable<System.Collections.Generic.List<GarlaDor.Model.ModelObject>> GarlaDor.ModelInternal.ICDelegate.ExportGetSnapshotFromDatabase(       ref GarlaDor.ModelInternal.dotEnumerator_t
                                                         arg0,        System.Boolean
                                                         arg1)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0198, _signature0198);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                // The enumerator goes first as InType, then the boolean as UnManaged. The response
                // reads back only the enumerator.
                SimpleStructSerializer.Serialize(conn,                     arg0);
                fs = Brimeto.Remoting.FormatSpecifier.UnManaged;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeUnmanaged          (ref arg1);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0198);
                Tekla.Technology.Serialization.Serializable<System.Collections.Generic.List<GarlaDor.Model.ModelObject>>                    result;
                // The wrapped list is the return value, so it is read right after the header,
                // before the InType marker. It uses the two-argument DeserializeAny with null,
                // unlike the int results elsewhere.
                conn.DeserializeAny             (out                      result,     null);
    	        // The marker check sits between the returned list and the enumerator struct,
    	        // keeping the struct read after a known InType marker.
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                // The enumerator from the response overwrites arg0, so the caller's enumerator
                // reflects the remote side's state after the snapshot.
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                return result;
    	
           }   
        } // ExportGetSnapshotFromDatabase

        /// <summary>
        /// Sends a list of strings and a boolean, and returns a Serializable wrapper around a list
        /// of ModelObject. No argument is InType, so the response carries no marker: just the
        /// header, the wrapped list, then arg0.
        /// </summary>
        Tekla.Technology.Serialization.Serializable<System.Collections.Generic.List<GarlaDor.Model.ModelObject>> GarlaDor.ModelInternal.ICDelegate.ExportFetchFromDatabase(       ref        System.Collections.Generic.List<System.String>
                                                         arg0,        System.Boolean
                                                         arg1)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0199, _signature0199);
                Brimeto.Remoting.FormatSpecifier   fs;
                // The string list is the first argument here, so the request opens with a
                // Reference specifier rather than InType.
                fs = Brimeto.Remoting.FormatSpecifier.Reference;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeObject             (ref                      arg0);
                fs = Brimeto.Remoting.FormatSpecifier.UnManaged;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeUnmanaged          (ref arg1);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0199);
                Tekla.Technology.Serialization.Serializable<System.Collections.Generic.List<GarlaDor.Model.ModelObject>>                    result;
                // The return value is read first. The string list that follows is read without any
                // specifier check.
                conn.DeserializeAny             (out                      result,     null);
                // arg0 is reassigned from the response. The boolean arg1 is one-way and has no
                // matching read.
                conn.DeserializeAny             (out                      arg0,     null);
                return result;
    	
           }   
        } // ExportFetchFromDatabase

        /// <summary>
        /// Same as ExportFetchFromDatabase except that arg0 is a list of ints. The request and
        /// response orders are identical, and the 0200 token pair selects this member.
        /// </summary>
        Tekla.Technology.Serialization.Serializable<System.Collections.Generic.List<GarlaDor.Model.ModelObject>> GarlaDor.ModelInternal.ICDelegate.ExportFetchFromDatabaseWithIds(       ref        System.Collections.Generic.List<System.Int32>
                                                         arg0,        System.Boolean
                                                         arg1)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0200, _signature0200);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.Reference;
    	        conn.SerializeControlData       (ref fs);
                // The int list is written by ref through SerializeObject under a Reference tag,
                // like the string list in the previous method.
                conn.SerializeObject             (ref                      arg0);
                fs = Brimeto.Remoting.FormatSpecifier.UnManaged;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeUnmanaged          (ref arg1);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0200);
                Tekla.Technology.Serialization.Serializable<System.Collections.Generic.List<GarlaDor.Model.ModelObject>>                    result;
                // The wrapped result comes back first, then the int list. The only check on these
                // reads is the header deserialization above.
                conn.DeserializeAny             (out                      result,     null);
                // The caller's int list is replaced by the list from the response. The boolean
                // flag is not returned.
                conn.DeserializeAny             (out                      arg0,     null);
                return result;
    	
           }   
        } // ExportFetchFromDatabaseWithIds

        /// <summary>
        /// Sends a dotSolid_t struct and four lists, and reads all five back. Request: header,
        /// InType plus solid, then four Reference tags each followed by one list in order arg1,
        /// arg2, arg3, arg4. Response: header, int, InType marker, solid, then the four lists in
        /// that same order.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportGetSolidSerialized(       ref GarlaDor.ModelInternal.dotSolid_t
                                                         arg0, ref        System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>>>
                                                         arg1, ref        System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>
                                                         arg2, ref        System.Collections.Generic.List<System.Int32>
                                                         arg3, ref        System.Collections.Generic.List<System.Int32>
                                                         arg4)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0201, _signature0201);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                // Only the solid struct goes through SimpleStructSerializer. The nested point
                // lists and the two int lists go through SerializeObject below.
                SimpleStructSerializer.Serialize(conn,                     arg0);
                // Each of the four lists gets its own Reference specifier. Dropping one would
                // shift every later value out of place for the reader.
                fs = Brimeto.Remoting.FormatSpecifier.Reference;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeObject             (ref                      arg1);
                fs = Brimeto.Remoting.FormatSpecifier.Reference;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeObject             (ref                      arg2);
                fs = Brimeto.Remoting.FormatSpecifier.Reference;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeObject             (ref                      arg3);
                fs = Brimeto.Remoting.FormatSpecifier.Reference;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeObject             (ref                      arg4);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0201);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        // The InType marker is expected only once, before the solid. None of the four
    	        // lists in the response is preceded by a checked marker.
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                // The lists are reassigned in the same order they were written, arg1 to arg4.
                // Reading them in any other order would assign one list's data to another.
                conn.DeserializeAny             (out                      arg1,     null);
                conn.DeserializeAny             (out                      arg2,     null);
                conn.DeserializeAny             (out                      arg3,     null);
                conn.DeserializeAny             (out                      arg4,     null);
                return result;
    	
           }   
        } // ExportGetSolidSerialized

        /// <summary>
        /// Sends a dotSolid_t as InType and a dotPolymesh_t as UnManaged, then reads back the int
        /// result, the solid behind an InType marker, and the polymesh.
        /// </summary>
        int GarlaDor.ModelInternal.ICDelegate.ExportGetSolidMerged(       ref GarlaDor.ModelInternal.dotSolid_t
                                                         arg0, ref        GarlaDor.ModelInternal.dotPolymesh_t
                                                         arg1)        
        {
            using (Brimeto.Remoting.IRemoteConnection conn = NewCommand(Brimeto.Remoting.Channels.CommandType.Call))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(conn, ObjectId, _memberToken0202, _signature0202);
                Brimeto.Remoting.FormatSpecifier   fs;
                fs = Brimeto.Remoting.FormatSpecifier.InType;
    	        conn.SerializeControlData       (ref fs);
                SimpleStructSerializer.Serialize(conn,                     arg0);
                // The polymesh is tagged UnManaged and written with SerializeUnmanaged, unlike the
                // other struct in this call, which goes through SimpleStructSerializer.
                fs = Brimeto.Remoting.FormatSpecifier.UnManaged;
    	        conn.SerializeControlData       (ref fs);
                conn.SerializeUnmanaged          (ref arg1);
                conn.Flush                      ();
    	
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader   
    	                                        (conn, out                _memberToken0202);
                System.Int32                    result;
                conn.DeserializeAny             (out                      result    );
    	        conn.DeserializeSpecialExpected <Brimeto.Remoting.FormatSpecifier>
    	                                        (Brimeto.Remoting.FormatSpecifier.InType );
                // The solid struct from the response overwrites arg0 after the marker check.
                SimpleStructSerializer.Deserialize(conn,                     out arg0);
                // The polymesh is read with the one-argument DeserializeAny and no specifier
                // check. It is the only UnManaged argument in this file that the response returns.
                conn.DeserializeAny             (out                      arg1);
                return result;
    	
           }   
        } // ExportGetSolidMerged
    } // ICDelegateRemotingProxy
} // namespace
