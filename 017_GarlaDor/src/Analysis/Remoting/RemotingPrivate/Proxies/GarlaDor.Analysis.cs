/*
 * Turns each ICDelegate call into one request and reply over a Brimeto remoting connection.
 * ICDelegate is implemented explicitly, so its members are reached only through an ICDelegate
 * reference. Every method opens an Invoke command and writes a header with the remote ObjectId,
 * its own cached member token and its own signature string. It then writes each argument as a
 * format marker followed by its payload, flushes, and reads back the reply header, the int result
 * and, in parameter order, the new values of the ref arguments. The token fields are the only
 * state these methods change: each call sends the token it holds and replaces it with the one the
 * reply header carries. Structs with string fields go through the nested SimpleStructSerializer,
 * which frames them with a version number and one marker per field; other arguments are written as
 * managed structs or as unmanaged values.
 */
namespace GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies
{
    /// <summary>
    /// NewCommand and ObjectId are used by every method but are not declared in this class. Because
    /// the ICDelegate members are explicit implementations, a caller holding the concrete proxy
    /// type sees none of them. It must cast to or store the proxy as ICDelegate. Every member
    /// returns int, and the proxy passes that int through from the reply without looking at it.
    /// </summary>
    internal class ICDelegateRemotingProxy : Brimeto.Remoting.Proxies.RemotingProxy, ICDelegate
    {
        /// <summary>
        /// Cached token for ExportGetDotType. Each token field starts at the C# default and is
        /// written only by InvokeMemberResponse.DeserializeHeader. Whatever the latest reply put
        /// here is what the next call to the same member sends in its header. A field is tied to
        /// its method and its signature string only by the shared four-digit number; nothing else
        /// links them.
        /// </summary>
        private int _memberToken0001;
        private int _memberToken0002;
        private int _memberToken0003;
        private int _memberToken0004;
        private int _memberToken0005;
        private int _memberToken0006;
        private int _memberToken0007;
        /// <summary>
        /// Token 0008 belongs to ExportAnalysisModelObjectOperation. Its neighbours follow the same
        /// numbering as the methods below, so reading the number off a method's SerializeHeader
        /// call is the reliable way to find its field.
        /// </summary>
        private int _memberToken0008;
        private int _memberToken0009;
        private int _memberToken0010;
        private int _memberToken0011;
        private int _memberToken0012;
        private int _memberToken0013;
        private int _memberToken0014;
        private int _memberToken0015;
        private int _memberToken0016;
        private int _memberToken0017;
        private int _memberToken0018;
        private int _memberToken0019;
        private int _memberToken0020;
        private int _memberToken0021;
        private int _memberToken0022;
        private int _memberToken0023;
        private int _memberToken0024;
        private int _memberToken0025;
        private int _memberToken0026;
        private int _memberToken0027;
        private int _memberToken0028;
        private int _memberToken0029;
        private int _memberToken0030;
        private int _memberToken0031;
        private int _memberToken0032;
        private int _memberToken0033;
        private int _memberToken0034;
        private int _memberToken0035;
        private int _memberToken0036;
        private int _memberToken0037;
        private int _memberToken0038;
        private int _memberToken0039;
        private int _memberToken0040;
        private int _memberToken0041;
        private int _memberToken0042;
        private int _memberToken0043;
        private int _memberToken0044;
        private int _memberToken0045;
        private int _memberToken0046;
        private int _memberToken0047;
        private int _memberToken0048;
        private int _memberToken0049;
        private int _memberToken0050;
        private int _memberToken0051;
        private int _memberToken0052;
        private int _memberToken0053;
        private int _memberToken0054;
        private int _memberToken0055;
        private int _memberToken0056;
        private int _memberToken0057;
        private int _memberToken0058;
        private int _memberToken0059;
        private int _memberToken0060;
        private int _memberToken0061;
        private int _memberToken0062;
        private int _memberToken0063;
        private int _memberToken0064;
        private int _memberToken0065;
        private int _memberToken0066;
        /// <summary>
        /// Tokens 0067 and 0068 serve the two sub-section members. They are the only members that
        /// send a list of GarlaDor.Internal.dotPoint_t after their DotAnalysisSubSection struct.
        /// </summary>
        private int _memberToken0067;
        private int _memberToken0068;
        private int _memberToken0069;
        private int _memberToken0070;
        private int _memberToken0071;
        private int _memberToken0072;
        private int _memberToken0073;
        private int _memberToken0074;
        private int _memberToken0075;
        private int _memberToken0076;
        /// <summary>
        /// Tokens 0077 to 0081 belong to the result members. In 0077, 0078, 0080 and 0081 the
        /// dotADResultCase_t argument travels through SimpleStructSerializer behind a BeginList
        /// marker. Member 0079 sends only unmanaged values and a list.
        /// </summary>
        private int _memberToken0077;
        private int _memberToken0078;
        private int _memberToken0079;
        private int _memberToken0080;
        private int _memberToken0081;
        /// <summary>
        /// Token 0082 belongs to the only member whose reply carries nothing but the int result.
        /// Neither of its arguments is a ref parameter, so nothing is read back into them.
        /// </summary>
        private int _memberToken0082;
        private int _memberToken0083;
        private int _memberToken0084;
        /// <summary>
        /// Tokens 0085 to 0088 belong to the four change-management members framed by
        /// SimpleStructSerializer. Token 0084, also named for change management, goes out as an
        /// ordinary managed struct instead.
        /// </summary>
        private int _memberToken0085;
        private int _memberToken0086;
        private int _memberToken0087;
        private int _memberToken0088;
        /// <summary>
        /// Last of 89 token fields, matching 89 explicit methods and 89 signature strings in the
        /// same numeric order. A new interface member needs a fresh number in all three places.
        /// Reusing a number would make two methods send the same token and signature.
        /// </summary>
        private int _memberToken0089;

        /// <summary>
        /// Only forwards setup to RemotingProxy. No token is primed here, so each token field keeps
        /// its default until the first reply for that member arrives.
        /// </summary>
        public ICDelegateRemotingProxy(Brimeto.Remoting.Proxies.RemotingProxySetup setup)
          : base(setup)
        {
        }

        /// <summary>
        /// Sends one DotAnalysisObject by ref and returns the remote member's int. When the call
        /// returns, arg0 holds whatever the reply carried for it, not the value the caller passed
        /// in. This method shows the pattern nearly all the others repeat step for step.
        /// </summary>
        int ICDelegate.ExportGetDotType(
          ref GarlaDor.AnalysisInternal.DotAnalysisObject arg0)
        {
            // The Invoke command lives in a using block, so it is disposed when the method returns
            // and also when any read below throws. The next call never reuses this command; it
            // opens its own.
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                // Token 0001 and signature 0001 travel together with ObjectId. The signature text
                // names this method, its parameter list, its return type and the interface.
                // Pairing this token with another member's signature would compile without
                // complaint but describe a different member in the header.
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0001, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0001);
                // The marker is held in a local because SerializeControlData takes it by ref, and
                // an enum constant cannot be passed by ref.
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                // Each argument goes out as a marker followed by its payload. ManagedStruct is the
                // marker this class writes in front of every argument it hands to SerializeObject.
                command.SerializeControlData(ref specifier);
                // Only one argument exists here, so the request body is exactly one marker and one
                // object. Methods with more parameters repeat the marker-then-payload pair in
                // parameter order.
                command.SerializeObject(ref arg0);
                // Flush pushes out everything written so far. Every read after it belongs to the
                // reply, so Flush has to stay between the last write and the first read.
                command.Flush();
                // Replaces _memberToken0001 with the token from the reply header. The reply header
                // is read before the result, so the token is refreshed even though the caller only
                // sees the int and arg0.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0001);
                int returnValue;
                // The reply is read strictly in order: header, int result, then the ref arguments
                // in parameter order. Reading arg0 before the result would take the wrong item
                // from the stream.
                command.DeserializeAny(out returnValue);
                // Overwrites arg0 with the struct from the reply. The null second argument is
                // passed in the same way by every managed-struct and list read in this class.
                command.DeserializeAny(out arg0, null);
                // The int is returned as received; any meaning it has is left to callers of
                // ICDelegate.
                return returnValue;
            }
        }

        /// <summary>
        /// Sends a DotAnalysisObjectEnumerator and replaces the caller's value with the one in the
        /// reply. Each call is a complete round trip with its own command. Apart from token 0002,
        /// this proxy keeps nothing about the enumeration between calls; whatever carries over
        /// lives in the struct the caller passes back.
        /// </summary>
        int ICDelegate.ExportEnumerateAnalysisObjects(
          ref GarlaDor.AnalysisInternal.DotAnalysisObjectEnumerator arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0002, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0002);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                // The reply header rewrites token 0002 before the result and the enumerator are
                // read.
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0002);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// First of four model members with an identical request and reply: Insert 0003, Select
        /// 0004, Modify 0005 and Delete 0006. Each sends one DotAnalysisModel and gets back the int
        /// and the model. On the wire, only the token and the signature tell these four calls
        /// apart.
        /// </summary>
        int ICDelegate.ExportInsertAnalysisModel(
          ref GarlaDor.AnalysisInternal.DotAnalysisModel arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                // Swapping 0003 for 0004 here would still compile and still run. The header would
                // then name ExportSelectAnalysisModel although the caller invoked the insert
                // member.
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0003, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0003);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0003);
                int returnValue;
                command.DeserializeAny(out returnValue);
                // Whatever the reply holds for the model replaces the caller's value here. Any
                // values the remote side set on the model reach the caller only through this read.
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0004. Uses the same request layout as the insert member above: one ManagedStruct
        /// marker and the model, then the result and the model read back.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisModel(
          ref GarlaDor.AnalysisInternal.DotAnalysisModel arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0004, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0004);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0004);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0005. The model is sent as one object; this proxy adds nothing that marks which
        /// fields a caller changed.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisModel(
          ref GarlaDor.AnalysisInternal.DotAnalysisModel arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0005, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0005);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0005);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0006. arg0 is still a ref parameter here and is overwritten from the reply,
        /// exactly as in the insert, select and modify members.
        /// </summary>
        int ICDelegate.ExportDeleteAnalysisModel(
          ref GarlaDor.AnalysisInternal.DotAnalysisModel arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0006, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0006);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0006);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0007 with a DotAnalysisModelIssue. It is a single round trip: the result comes
        /// first, then the issue struct from the reply replaces arg0.
        /// </summary>
        int ICDelegate.ExportFetchAnalysisModelIssue(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelIssue arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0007, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0007);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0007);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// The only struct here from GarlaDor.Analysis rather than AnalysisInternal. The
        /// signature string must spell that namespace. Token and signature 0008.
        /// </summary>
        int ICDelegate.ExportAnalysisModelObjectOperation(
          ref GarlaDor.Analysis.DotAnalysisModelObjectOperation arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                // Although its argument type comes from GarlaDor.Analysis, this struct is framed
                // with the same ManagedStruct marker as the AnalysisInternal structs. Its reply is
                // read back the same way.
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0008, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0008);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0008);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0009. Six members take a DotAnalysisModel (0003 to 0006, 0009 and 0010). All six
        /// build the same request, so their numbers are the sole difference the header carries.
        /// </summary>
        int ICDelegate.ExportSetActiveAnalysisModel(
          ref GarlaDor.AnalysisInternal.DotAnalysisModel arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0009, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0009);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0009);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0010. Framed the same way as the set member above; the model returns through arg0
        /// and the int through the return value.
        /// </summary>
        int ICDelegate.ExportGetActiveAnalysisModel(
          ref GarlaDor.AnalysisInternal.DotAnalysisModel arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0010, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0010);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0010);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Part members use tokens 0011 to 0014 in the order Insert, Select, Modify, Delete,
        /// mirroring the model block. Each one sends and receives a single DotAnalysisPart.
        /// </summary>
        int ICDelegate.ExportInsertAnalysisPart(
          ref GarlaDor.AnalysisInternal.DotAnalysisPart arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0011, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0011);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0011);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0012. Same one-struct exchange as the other part members; the reply's
        /// DotAnalysisPart replaces arg0.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisPart(
          ref GarlaDor.AnalysisInternal.DotAnalysisPart arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0012, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0012);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0012);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0013. The part is written whole with SerializeObject; nothing here limits the
        /// request to changed fields.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisPart(
          ref GarlaDor.AnalysisInternal.DotAnalysisPart arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0013, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0013);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0013);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0014, the last part member. arg0 is refreshed from the reply like every other ref
        /// argument.
        /// </summary>
        int ICDelegate.ExportDeleteAnalysisPart(
          ref GarlaDor.AnalysisInternal.DotAnalysisPart arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0014, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0014);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0014);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Node members use tokens 0015 to 0018, again Insert, Select, Modify, Delete. Each sends
        /// one DotAnalysisNode behind a ManagedStruct marker.
        /// </summary>
        int ICDelegate.ExportInsertAnalysisNode(
          ref GarlaDor.AnalysisInternal.DotAnalysisNode arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0015, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0015);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0015);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0016. The result is read before the node, as everywhere in this class.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisNode(
          ref GarlaDor.AnalysisInternal.DotAnalysisNode arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0016, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0016);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0016);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0017. The request and reply layout match the node insert member; only the header
        /// differs.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisNode(
          ref GarlaDor.AnalysisInternal.DotAnalysisNode arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0017, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0017);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0017);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0018. Closes the node block.
        /// </summary>
        int ICDelegate.ExportDeleteAnalysisNode(
          ref GarlaDor.AnalysisInternal.DotAnalysisNode arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0018, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0018);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0018);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Node-link members use tokens 0019 to 0022 in the same four-member order. Each exchanges
        /// one DotAnalysisNodeLink.
        /// </summary>
        int ICDelegate.ExportInsertAnalysisNodeLink(
          ref GarlaDor.AnalysisInternal.DotAnalysisNodeLink arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0019, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0019);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0019);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0020. One marker, one struct out; header, int, struct back.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisNodeLink(
          ref GarlaDor.AnalysisInternal.DotAnalysisNodeLink arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0020, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0020);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0020);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0021. The same shape as the other node-link members, so the header is all that
        /// distinguishes it on the wire.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisNodeLink(
          ref GarlaDor.AnalysisInternal.DotAnalysisNodeLink arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0021, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0021);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0021);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0022. Closes the node-link block.
        /// </summary>
        int ICDelegate.ExportDeleteAnalysisNodeLink(
          ref GarlaDor.AnalysisInternal.DotAnalysisNodeLink arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0022, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0022);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0022);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Bar members use tokens 0023 to 0026: Insert, Select, Modify, Delete. Each carries one
        /// DotAnalysisBar out and back.
        /// </summary>
        int ICDelegate.ExportInsertAnalysisBar(
          ref GarlaDor.AnalysisInternal.DotAnalysisBar arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0023, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0023);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0023);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0024. arg0 is replaced from the reply after the int result has been read.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisBar(
          ref GarlaDor.AnalysisInternal.DotAnalysisBar arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0024, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0024);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0024);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0025. Sent as one managed struct; the reply's copy overwrites the caller's bar.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisBar(
          ref GarlaDor.AnalysisInternal.DotAnalysisBar arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0025, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0025);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0025);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0026. Closes the bar block.
        /// </summary>
        int ICDelegate.ExportDeleteAnalysisBar(
          ref GarlaDor.AnalysisInternal.DotAnalysisBar arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0026, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0026);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0026);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Area members use tokens 0027 to 0030, following the same four-member order as parts,
        /// nodes, links and bars.
        /// </summary>
        int ICDelegate.ExportInsertAnalysisArea(
          ref GarlaDor.AnalysisInternal.DotAnalysisArea arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0027, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0027);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0027);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0028. A single DotAnalysisArea goes out and is read back.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisArea(
          ref GarlaDor.AnalysisInternal.DotAnalysisArea arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0028, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0028);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0028);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0029. The same wire shape as the insert and select members for areas.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisArea(
          ref GarlaDor.AnalysisInternal.DotAnalysisArea arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0029, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0029);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0029);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0030. Closes the area block; after it the insert-select-modify-delete pattern
        /// stops, so later numbers have to be read from each method.
        /// </summary>
        int ICDelegate.ExportDeleteAnalysisArea(
          ref GarlaDor.AnalysisInternal.DotAnalysisArea arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0030, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0030);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0030);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0031. DotAnalysisVolume has only this one member here; it sends the struct and
        /// reads it back.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisVolume(
          ref GarlaDor.AnalysisInternal.DotAnalysisVolume arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0031, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0031);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0031);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0032. For members, modify comes before select, the reverse of the earlier blocks.
        /// Guessing a number from the name order would pick the wrong token.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisMember(
          ref GarlaDor.AnalysisInternal.DotAnalysisMember arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0032, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0032);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0032);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0033. Same one-struct exchange as the modify member above, with a
        /// DotAnalysisMember.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisMember(
          ref GarlaDor.AnalysisInternal.DotAnalysisMember arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0033, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0033);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0033);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Six decomposed-load members follow with tokens 0034 to 0039, one struct type each: node,
        /// bar, area, member, self-weight and temperature. Each has only a select member.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisDecomposedNodeLoad(
          ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedNodeLoad arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0034, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0034);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0034);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0035 with a DotAnalysisDecomposedBarLoad. One marker and object out; result and
        /// struct back.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisDecomposedBarLoad(
          ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedBarLoad arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0035, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0035);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0035);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0036 with a DotAnalysisDecomposedAreaLoad. arg0 is overwritten from the reply.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisDecomposedAreaLoad(
          ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedAreaLoad arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0036, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0036);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0036);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0037 with a DotAnalysisDecomposedMemberLoad. Framed the same way as the other
        /// decomposed loads.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisDecomposedMemberLoad(
          ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedMemberLoad arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0037, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0037);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0037);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0038 with a DotAnalysisDecomposedSelfweightLoad. Single round trip through its own
        /// command.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisDecomposedSelfweightLoad(
          ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedSelfweightLoad arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0038, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0038);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0038);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0039 with a DotAnalysisDecomposedTemperatureLoad. Closes the decomposed-load
        /// block.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisDecomposedTemperatureLoad(
          ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedTemperatureLoad arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0039, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0039);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0039);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0040. Edges again list modify before select, so modify takes the lower number.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisEdge(
          ref GarlaDor.AnalysisInternal.DotAnalysisEdge arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0040, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0040);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0040);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0041. Same DotAnalysisEdge exchange as the modify member.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisEdge(
          ref GarlaDor.AnalysisInternal.DotAnalysisEdge arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0041, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0041);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0041);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Position members use tokens 0042 to 0044. The first two exchange a DotAnalysisPosition;
        /// the third takes a different struct.
        /// </summary>
        int ICDelegate.ExportInsertAnalysisPosition(
          ref GarlaDor.AnalysisInternal.DotAnalysisPosition arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0042, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0042);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0042);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0043. The reply's DotAnalysisPosition replaces arg0 after the result.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisPosition(
          ref GarlaDor.AnalysisInternal.DotAnalysisPosition arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0043, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0043);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0043);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0044 with a DotAnalysisPositionMove rather than a DotAnalysisPosition. The
        /// signature string must name that move struct for the header to describe this member
        /// correctly.
        /// </summary>
        int ICDelegate.ExportMoveAnalysisPosition(
          ref GarlaDor.AnalysisInternal.DotAnalysisPositionMove arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0044, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0044);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0044);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Properties come in select and modify pairs from token 0045 to 0056, one pair per struct:
        /// design, job, modal analysis, output, seismic and spectrum. Select always takes the odd
        /// number and modify the even one.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisModelDesignProperties(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelDesignProperties arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0045, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0045);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0045);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0046. Modify partner of the design-properties select; both share one struct type
        /// and one wire shape.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisModelDesignProperties(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelDesignProperties arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0046, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0046);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0046);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0047. The job-properties select sends and receives a
        /// DotAnalysisModelJobProperties.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisModelJobProperties(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelJobProperties arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0047, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0047);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0047);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0048. Modify partner of the job-properties select.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisModelJobProperties(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelJobProperties arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0048, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0048);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0048);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0049 with DotAnalysisModelModalAnalysisProperties. Select half of the modal pair.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisModelModalAnalysisProperties(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelModalAnalysisProperties arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0049, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0049);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0049);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0050. Modify half of the modal pair; same request and reply order as the select.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisModelModalAnalysisProperties(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelModalAnalysisProperties arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0050, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0050);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0050);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0051 with DotAnalysisModelOutputProperties. Select half of the output pair.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisModelOutputProperties(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelOutputProperties arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0051, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0051);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0051);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0052. Modify half of the output pair.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisModelOutputProperties(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelOutputProperties arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0052, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0052);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0052);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0053 with DotAnalysisModelSeismicProperties. Select half of the seismic pair.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisModelSeismicProperties(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelSeismicProperties arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0053, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0053);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0053);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0054. Modify half of the seismic pair.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisModelSeismicProperties(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelSeismicProperties arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0054, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0054);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0054);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0055 with DotAnalysisModelSpectrumProperties. Select half of the last properties
        /// pair.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisModelSpectrumProperties(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelSpectrumProperties arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0055, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0055);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0055);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0056. Closes the properties pairs.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisModelSpectrumProperties(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelSpectrumProperties arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0056, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0056);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0056);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Design parameters repeat the select-then-modify pairing: 0057 and 0058 for
        /// DotAnalysisDesignParameter, then 0059 and 0060 for the Multi variant.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisDesignParameter(
          ref GarlaDor.AnalysisInternal.DotAnalysisDesignParameter arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0057, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0057);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0057);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0058. Modify half of the design-parameter pair.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisDesignParameter(
          ref GarlaDor.AnalysisInternal.DotAnalysisDesignParameter arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0058, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0058);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0058);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0059 with DotAnalysisDesignParameterMulti. Still one struct per request despite
        /// the name; SerializeObject writes it as a single object.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisDesignParameterMulti(
          ref GarlaDor.AnalysisInternal.DotAnalysisDesignParameterMulti arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0059, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0059);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0059);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0060. Modify half of the multi design-parameter pair.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisDesignParameterMulti(
          ref GarlaDor.AnalysisInternal.DotAnalysisDesignParameterMulti arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0060, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0060);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0060);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0061. Only a select member exists for the connectivity rule.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisModelConnectivityRule(
          ref GarlaDor.AnalysisInternal.DotAnalysisModelConnectivityRule arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0061, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0061);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0061);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0062 with a DotAnalysisFace. Select only.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisFace(
          ref GarlaDor.AnalysisInternal.DotAnalysisFace arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0062, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0062);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0062);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0063 with a DotAnalysisVolumeItem. Select only, separate from the volume member at
        /// 0031.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisVolumeItem(
          ref GarlaDor.AnalysisInternal.DotAnalysisVolumeItem arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0063, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0063);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0063);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Cross-section members run Insert 0064, Delete 0065, Select 0066. Delete comes before
        /// select here, so the numbers do not follow the order of the earlier blocks.
        /// </summary>
        int ICDelegate.ExportInsertAnalysisCrossSection(
          ref GarlaDor.AnalysisInternal.DotAnalysisCrossSection arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0064, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0064);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0064);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0065. Sends and reads back the cross section like the insert member.
        /// </summary>
        int ICDelegate.ExportDeleteAnalysisCrossSection(
          ref GarlaDor.AnalysisInternal.DotAnalysisCrossSection arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0065, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0065);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0065);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0066. Last cross-section member despite being the select.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisCrossSection(
          ref GarlaDor.AnalysisInternal.DotAnalysisCrossSection arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0066, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0066);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0066);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Sends a sub-section struct followed by a list of points. The list is not a ref
        /// parameter, so its contents go out but nothing replaces the caller's list afterwards.
        /// Only the struct and the int come back.
        /// </summary>
        int ICDelegate.ExportInsertAnalysisSubSection(
          ref GarlaDor.AnalysisInternal.DotAnalysisSubSection arg0,
          System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t> arg1)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0067, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0067);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                // The marker local is set again before its second use rather than relying on
                // whatever the earlier by-ref call left in it. Each argument's marker stays
                // explicit.
                specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                // The point list goes second, after the sub-section. Changing the order of these
                // writes would also mean changing the parameter order spelled in signature 0067.
                command.SerializeObject(ref arg1);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0067);
                int returnValue;
                command.DeserializeAny(out returnValue);
                // Only arg0 is read back. Because arg1 is passed by value, this method reads
                // nothing for it.
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Same two-argument request as the insert member, but both parameters are ref. The reply
        /// is read as int, sub-section, then point list, in parameter order.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisSubSection(
          ref GarlaDor.AnalysisInternal.DotAnalysisSubSection arg0,
          ref System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t> arg1)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0068, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0068);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg1);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0068);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                // arg1 is reassigned through the out parameter. The caller's variable then refers
                // to whatever list this read produced, which need not be the instance that was
                // passed in.
                command.DeserializeAny(out arg1, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0069 with a DotAnalysisMaterial. Select only; single-struct exchange.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisMaterial(
          ref GarlaDor.AnalysisInternal.DotAnalysisMaterial arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0069, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0069);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0069);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0070 with a DotAnalysisRigidDiaphragm. Select only.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisRigidDiaphragm(
          ref GarlaDor.AnalysisInternal.DotAnalysisRigidDiaphragm arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0070, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0070);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0070);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0071 with a DotAnalysisLoadGroup. Its query partner below uses a different struct.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisLoadGroup(
          ref GarlaDor.AnalysisInternal.DotAnalysisLoadGroup arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0071, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0071);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0071);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0072. Takes a DotAnalysisLoadGroupQuery, not a DotAnalysisLoadGroup, so its
        /// signature names the query struct.
        /// </summary>
        int ICDelegate.ExportQueryAnalysisLoadGroup(
          ref GarlaDor.AnalysisInternal.DotAnalysisLoadGroupQuery arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0072, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0072);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0072);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Load-combination members use tokens 0073 to 0076 in Insert, Select, Modify, Delete
        /// order, each exchanging one DotAnalysisLoadCombination.
        /// </summary>
        int ICDelegate.ExportInsertAnalysisLoadCombination(
          ref GarlaDor.AnalysisInternal.DotAnalysisLoadCombination arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0073, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0073);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0073);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0074. The reply's combination replaces arg0.
        /// </summary>
        int ICDelegate.ExportSelectAnalysisLoadCombination(
          ref GarlaDor.AnalysisInternal.DotAnalysisLoadCombination arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0074, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0074);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0074);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0075. Same wire shape as the insert and select members for combinations.
        /// </summary>
        int ICDelegate.ExportModifyAnalysisLoadCombination(
          ref GarlaDor.AnalysisInternal.DotAnalysisLoadCombination arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0075, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0075);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0075);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0076. Closes the load-combination block and the run of single managed-struct
        /// members before the result members.
        /// </summary>
        int ICDelegate.ExportDeleteAnalysisLoadCombination(
          ref GarlaDor.AnalysisInternal.DotAnalysisLoadCombination arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0076, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0076);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0076);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Sends a dotADResultCase_t and a dotADResultValue_t, both by ref, each framed
        /// differently. The case struct goes behind a BeginList marker through
        /// SimpleStructSerializer, and the value goes out as one unmanaged item. Counted on the
        /// request side, that is nine markers: BeginList, seven inside the case struct and one
        /// Unmanaged marker for the value.
        /// </summary>
        int ICDelegate.ExportInsertAnalysisResult(
          ref GarlaDor.AnalysisInternal.dotADResultCase_t arg0,
          ref GarlaDor.AnalysisInternal.dotADResultValue_t arg1)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0077, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0077);
                // BeginList is written here, outside SimpleStructSerializer. Serialize itself
                // starts with the version marker, so the caller has to supply this outer marker.
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.BeginList;
                command.SerializeControlData(ref specifier);
                // The case struct is passed with in, which lets Serialize read it without copying
                // it into its parameter. Serialize copies it into its own local where it needs
                // by-ref fields.
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(command, in arg0);
                // dotADResultValue_t is written as a single unmanaged value rather than through
                // SerializeObject.
                specifier = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                command.SerializeControlData(ref specifier);
                // SerializeUnmanaged takes arg1 by ref; it can take arg1 directly because arg1 is
                // itself a ref parameter.
                command.SerializeUnmanaged(ref arg1);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0077);
                int returnValue;
                command.DeserializeAny(out returnValue);
                // Expects a BeginList marker in the reply before the case struct, mirroring the
                // marker written before it in the request. Deserialize does not look for this
                // marker itself.
                command.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.BeginList);
                // Reads the version and then every field of the case struct into arg0. A version
                // mismatch throws InvalidOperationException, and the using block still disposes
                // the command.
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(command, out arg0);
                // The value struct is read with DeserializeAny and no second argument, unlike the
                // managed-struct reads elsewhere in this class.
                command.DeserializeAny(out arg1);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0078. The request and reply layouts are identical to the insert-result member
        /// above; only the header separates them.
        /// </summary>
        int ICDelegate.ExportDeleteAnalysisResults(
          ref GarlaDor.AnalysisInternal.dotADResultCase_t arg0,
          ref GarlaDor.AnalysisInternal.dotADResultValue_t arg1)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0078, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0078);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.BeginList;
                command.SerializeControlData(ref specifier);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(command, in arg0);
                specifier = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                command.SerializeControlData(ref specifier);
                command.SerializeUnmanaged(ref arg1);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0078);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.BeginList);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(command, out arg0);
                command.DeserializeAny(out arg1);
                return returnValue;
            }
        }

        /// <summary>
        /// Three arguments with three framings. arg0, a dotADResultValue_t, and arg1, an int, are
        /// written as unmanaged values by value. arg2 is a list of the same value struct, written
        /// as a managed struct. Only arg2 is read back; arg0 and arg1 are never updated.
        /// </summary>
        int ICDelegate.ExportGetAnalysisResults(
          GarlaDor.AnalysisInternal.dotADResultValue_t arg0,
          int arg1,
          ref System.Collections.Generic.List<GarlaDor.AnalysisInternal.dotADResultValue_t> arg2)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0079, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0079);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                command.SerializeControlData(ref specifier);
                // arg0 is a by-value parameter, so passing it by ref here hands SerializeUnmanaged
                // this method's own copy of the value.
                command.SerializeUnmanaged(ref arg0);
                specifier = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                command.SerializeControlData(ref specifier);
                command.SerializeUnmanaged(ref arg1);
                specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                // A list of dotADResultValue_t is framed as ManagedStruct even though a single
                // dotADResultValue_t goes out as Unmanaged.
                command.SerializeObject(ref arg2);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0079);
                int returnValue;
                command.DeserializeAny(out returnValue);
                // The caller's list variable is reassigned from the reply, as with the sub-section
                // points.
                command.DeserializeAny(out arg2, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0080. Only the case struct travels, framed by BeginList and SimpleStructSerializer
        /// in both directions; there is no value argument.
        /// </summary>
        int ICDelegate.ExportGetAnalysisResultCase(
          ref GarlaDor.AnalysisInternal.dotADResultCase_t arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0080, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0080);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.BeginList;
                command.SerializeControlData(ref specifier);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(command, in arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0080);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.BeginList);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(command, out arg0);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0081. Same shape as the insert-result and delete-result members: BeginList case
        /// struct plus unmanaged value out, both read back in that order.
        /// </summary>
        int ICDelegate.ExportQueryAnalysisResult(
          ref GarlaDor.AnalysisInternal.dotADResultCase_t arg0,
          ref GarlaDor.AnalysisInternal.dotADResultValue_t arg1)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0081, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0081);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.BeginList;
                command.SerializeControlData(ref specifier);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(command, in arg0);
                specifier = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                command.SerializeControlData(ref specifier);
                command.SerializeUnmanaged(ref arg1);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0081);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.BeginList);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(command, out arg0);
                command.DeserializeAny(out arg1);
                return returnValue;
            }
        }

        /// <summary>
        /// Sends a list of dotADSelectedObject_t and an int. Neither is ref, so the reply is read
        /// only as far as the int result. Nothing in the reply updates the caller's list.
        /// </summary>
        int ICDelegate.ExportUISetSelectedAnalysisObjects(
          System.Collections.Generic.List<GarlaDor.AnalysisInternal.dotADSelectedObject_t> arg0,
          int arg1)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0082, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0082);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                specifier = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                command.SerializeControlData(ref specifier);
                // The int count or flag goes out as an unmanaged value after the list, matching
                // the parameter order in signature 0082.
                command.SerializeUnmanaged(ref arg1);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0082);
                int returnValue;
                command.DeserializeAny(out returnValue);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0083 with a dotAnalysisObjectOperation_t. This is a different member from
        /// ExportAnalysisModelObjectOperation at 0008 and takes a different struct type. Both are
        /// framed as managed structs.
        /// </summary>
        int ICDelegate.ExportAnalysisObjectOperation(
          ref GarlaDor.AnalysisInternal.dotAnalysisObjectOperation_t arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0083, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0083);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0083);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0084. Although named for change management,
        /// DotAnalysisChangeManagementObjectsTimes goes through SerializeObject with a
        /// ManagedStruct marker, not through SimpleStructSerializer.
        /// </summary>
        int ICDelegate.ExportAnalysisChangeManagementObjectsTimes(
          ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementObjectsTimes arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0084, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0084);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0084);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0085. DotAnalysisChangeManagementTime goes out and comes back through
        /// SimpleStructSerializer behind BeginList, six items inside the list: version, Operation,
        /// model name, TimeId, TimeSeconds and ComparisonTimeId.
        /// </summary>
        int ICDelegate.ExportAnalysisChangeManagementTime(
          ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementTime arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0085, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0085);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.BeginList;
                command.SerializeControlData(ref specifier);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(command, in arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0085);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.BeginList);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(command, out arg0);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0086. DotAnalysisChangeManagementPartBarData uses the same BeginList framing. Its
        /// field order inside the list is fixed by the serializer pair for that struct.
        /// </summary>
        int ICDelegate.ExportAnalysisChangeManagementPartBarData(
          ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementPartBarData arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0086, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0086);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.BeginList;
                command.SerializeControlData(ref specifier);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(command, in arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0086);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.BeginList);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(command, out arg0);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0087. DotAnalysisChangeManagementOperation: BeginList, then eleven items from the
        /// serializer.
        /// </summary>
        int ICDelegate.ExportAnalysisChangeManagementOperation(
          ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementOperation arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0087, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0087);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.BeginList;
                command.SerializeControlData(ref specifier);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(command, in arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0087);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.BeginList);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(command, out arg0);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0088. DotAnalysisChangeManagementPartDiff: BeginList, then eighteen items, the
        /// largest struct this class frames by hand.
        /// </summary>
        int ICDelegate.ExportAnalysisChangeManagementPartDiff(
          ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementPartDiff arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0088, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0088);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.BeginList;
                command.SerializeControlData(ref specifier);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Serialize(command, in arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0088);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.BeginList);
                GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.Deserialize(command, out arg0);
                return returnValue;
            }
        }

        /// <summary>
        /// Token 0089, the last member. DotAnalysisEngine is sent and read back as an ordinary
        /// managed struct.
        /// </summary>
        int ICDelegate.ExportAnalysisEngineOperation(
          ref GarlaDor.AnalysisInternal.DotAnalysisEngine arg0)
        {
            using (Brimeto.Remoting.IRemoteConnection command = this.NewCommand(Brimeto.Remoting.Channels.CommandType.Invoke))
            {
                Brimeto.Remoting.Channels.Messages.InvokeMemberRequest.SerializeHeader(command, this.ObjectId, this._memberToken0089, GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy._signature0089);
                Brimeto.Remoting.FormatSpecifier specifier = Brimeto.Remoting.FormatSpecifier.ManagedStruct;
                command.SerializeControlData(ref specifier);
                command.SerializeObject(ref arg0);
                command.Flush();
                Brimeto.Remoting.Channels.Messages.InvokeMemberResponse.DeserializeHeader(command, out this._memberToken0089);
                int returnValue;
                command.DeserializeAny(out returnValue);
                command.DeserializeAny(out arg0, null);
                return returnValue;
            }
        }

        /// <summary>
        /// Each signature follows the pattern name(parameters);return type;interface, using full
        /// type names and writing ref before by-ref parameters. The text is matched to its method
        /// only by number and is never checked against the C# declaration. A parameter change in
        /// ICDelegate therefore needs a matching hand edit here. These fields are static, so all
        /// proxy instances share them.
        /// </summary>
        private static string _signature0001 = "ExportGetDotType(ref GarlaDor.AnalysisInternal.DotAnalysisObject);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0002 = "ExportEnumerateAnalysisObjects(ref GarlaDor.AnalysisInternal.DotAnalysisObjectEnumerator);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        /// <summary>
        /// Signatures 0003 to 0006 differ only in the verb inside the method name, which is why
        /// their tokens and strings must not be swapped.
        /// </summary>
        private static string _signature0003 = "ExportInsertAnalysisModel(ref GarlaDor.AnalysisInternal.DotAnalysisModel);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0004 = "ExportSelectAnalysisModel(ref GarlaDor.AnalysisInternal.DotAnalysisModel);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0005 = "ExportModifyAnalysisModel(ref GarlaDor.AnalysisInternal.DotAnalysisModel);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0006 = "ExportDeleteAnalysisModel(ref GarlaDor.AnalysisInternal.DotAnalysisModel);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0007 = "ExportFetchAnalysisModelIssue(ref GarlaDor.AnalysisInternal.DotAnalysisModelIssue);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0008 = "ExportAnalysisModelObjectOperation(ref GarlaDor.Analysis.DotAnalysisModelObjectOperation);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0009 = "ExportSetActiveAnalysisModel(ref GarlaDor.AnalysisInternal.DotAnalysisModel);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0010 = "ExportGetActiveAnalysisModel(ref GarlaDor.AnalysisInternal.DotAnalysisModel);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0011 = "ExportInsertAnalysisPart(ref GarlaDor.AnalysisInternal.DotAnalysisPart);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0012 = "ExportSelectAnalysisPart(ref GarlaDor.AnalysisInternal.DotAnalysisPart);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0013 = "ExportModifyAnalysisPart(ref GarlaDor.AnalysisInternal.DotAnalysisPart);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0014 = "ExportDeleteAnalysisPart(ref GarlaDor.AnalysisInternal.DotAnalysisPart);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0015 = "ExportInsertAnalysisNode(ref GarlaDor.AnalysisInternal.DotAnalysisNode);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0016 = "ExportSelectAnalysisNode(ref GarlaDor.AnalysisInternal.DotAnalysisNode);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0017 = "ExportModifyAnalysisNode(ref GarlaDor.AnalysisInternal.DotAnalysisNode);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0018 = "ExportDeleteAnalysisNode(ref GarlaDor.AnalysisInternal.DotAnalysisNode);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0019 = "ExportInsertAnalysisNodeLink(ref GarlaDor.AnalysisInternal.DotAnalysisNodeLink);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0020 = "ExportSelectAnalysisNodeLink(ref GarlaDor.AnalysisInternal.DotAnalysisNodeLink);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0021 = "ExportModifyAnalysisNodeLink(ref GarlaDor.AnalysisInternal.DotAnalysisNodeLink);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0022 = "ExportDeleteAnalysisNodeLink(ref GarlaDor.AnalysisInternal.DotAnalysisNodeLink);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0023 = "ExportInsertAnalysisBar(ref GarlaDor.AnalysisInternal.DotAnalysisBar);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0024 = "ExportSelectAnalysisBar(ref GarlaDor.AnalysisInternal.DotAnalysisBar);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0025 = "ExportModifyAnalysisBar(ref GarlaDor.AnalysisInternal.DotAnalysisBar);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0026 = "ExportDeleteAnalysisBar(ref GarlaDor.AnalysisInternal.DotAnalysisBar);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0027 = "ExportInsertAnalysisArea(ref GarlaDor.AnalysisInternal.DotAnalysisArea);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0028 = "ExportSelectAnalysisArea(ref GarlaDor.AnalysisInternal.DotAnalysisArea);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0029 = "ExportModifyAnalysisArea(ref GarlaDor.AnalysisInternal.DotAnalysisArea);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0030 = "ExportDeleteAnalysisArea(ref GarlaDor.AnalysisInternal.DotAnalysisArea);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0031 = "ExportSelectAnalysisVolume(ref GarlaDor.AnalysisInternal.DotAnalysisVolume);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0032 = "ExportModifyAnalysisMember(ref GarlaDor.AnalysisInternal.DotAnalysisMember);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0033 = "ExportSelectAnalysisMember(ref GarlaDor.AnalysisInternal.DotAnalysisMember);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0034 = "ExportSelectAnalysisDecomposedNodeLoad(ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedNodeLoad);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0035 = "ExportSelectAnalysisDecomposedBarLoad(ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedBarLoad);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0036 = "ExportSelectAnalysisDecomposedAreaLoad(ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedAreaLoad);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0037 = "ExportSelectAnalysisDecomposedMemberLoad(ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedMemberLoad);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0038 = "ExportSelectAnalysisDecomposedSelfweightLoad(ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedSelfweightLoad);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0039 = "ExportSelectAnalysisDecomposedTemperatureLoad(ref GarlaDor.AnalysisInternal.DotAnalysisDecomposedTemperatureLoad);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0040 = "ExportModifyAnalysisEdge(ref GarlaDor.AnalysisInternal.DotAnalysisEdge);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0041 = "ExportSelectAnalysisEdge(ref GarlaDor.AnalysisInternal.DotAnalysisEdge);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0042 = "ExportInsertAnalysisPosition(ref GarlaDor.AnalysisInternal.DotAnalysisPosition);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0043 = "ExportSelectAnalysisPosition(ref GarlaDor.AnalysisInternal.DotAnalysisPosition);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        /// <summary>
        /// The one position signature that names DotAnalysisPositionMove; its neighbours name
        /// DotAnalysisPosition.
        /// </summary>
        private static string _signature0044 = "ExportMoveAnalysisPosition(ref GarlaDor.AnalysisInternal.DotAnalysisPositionMove);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0045 = "ExportSelectAnalysisModelDesignProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelDesignProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0046 = "ExportModifyAnalysisModelDesignProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelDesignProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0047 = "ExportSelectAnalysisModelJobProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelJobProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0048 = "ExportModifyAnalysisModelJobProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelJobProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0049 = "ExportSelectAnalysisModelModalAnalysisProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelModalAnalysisProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0050 = "ExportModifyAnalysisModelModalAnalysisProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelModalAnalysisProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0051 = "ExportSelectAnalysisModelOutputProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelOutputProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0052 = "ExportModifyAnalysisModelOutputProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelOutputProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0053 = "ExportSelectAnalysisModelSeismicProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelSeismicProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0054 = "ExportModifyAnalysisModelSeismicProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelSeismicProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0055 = "ExportSelectAnalysisModelSpectrumProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelSpectrumProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0056 = "ExportModifyAnalysisModelSpectrumProperties(ref GarlaDor.AnalysisInternal.DotAnalysisModelSpectrumProperties);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0057 = "ExportSelectAnalysisDesignParameter(ref GarlaDor.AnalysisInternal.DotAnalysisDesignParameter);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0058 = "ExportModifyAnalysisDesignParameter(ref GarlaDor.AnalysisInternal.DotAnalysisDesignParameter);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0059 = "ExportSelectAnalysisDesignParameterMulti(ref GarlaDor.AnalysisInternal.DotAnalysisDesignParameterMulti);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0060 = "ExportModifyAnalysisDesignParameterMulti(ref GarlaDor.AnalysisInternal.DotAnalysisDesignParameterMulti);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0061 = "ExportSelectAnalysisModelConnectivityRule(ref GarlaDor.AnalysisInternal.DotAnalysisModelConnectivityRule);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0062 = "ExportSelectAnalysisFace(ref GarlaDor.AnalysisInternal.DotAnalysisFace);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0063 = "ExportSelectAnalysisVolumeItem(ref GarlaDor.AnalysisInternal.DotAnalysisVolumeItem);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0064 = "ExportInsertAnalysisCrossSection(ref GarlaDor.AnalysisInternal.DotAnalysisCrossSection);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0065 = "ExportDeleteAnalysisCrossSection(ref GarlaDor.AnalysisInternal.DotAnalysisCrossSection);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0066 = "ExportSelectAnalysisCrossSection(ref GarlaDor.AnalysisInternal.DotAnalysisCrossSection);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        /// <summary>
        /// By-value parameters are written without ref, like the point list here, while the
        /// sub-section before it keeps its ref. The parameters are separated by a comma with no
        /// space.
        /// </summary>
        private static string _signature0067 = "ExportInsertAnalysisSubSection(ref GarlaDor.AnalysisInternal.DotAnalysisSubSection,System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        /// <summary>
        /// Both parameters carry ref here, matching the two values ExportSelectAnalysisSubSection
        /// reads back from the reply.
        /// </summary>
        private static string _signature0068 = "ExportSelectAnalysisSubSection(ref GarlaDor.AnalysisInternal.DotAnalysisSubSection,ref System.Collections.Generic.List<GarlaDor.Internal.dotPoint_t>);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0069 = "ExportSelectAnalysisMaterial(ref GarlaDor.AnalysisInternal.DotAnalysisMaterial);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0070 = "ExportSelectAnalysisRigidDiaphragm(ref GarlaDor.AnalysisInternal.DotAnalysisRigidDiaphragm);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0071 = "ExportSelectAnalysisLoadGroup(ref GarlaDor.AnalysisInternal.DotAnalysisLoadGroup);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0072 = "ExportQueryAnalysisLoadGroup(ref GarlaDor.AnalysisInternal.DotAnalysisLoadGroupQuery);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0073 = "ExportInsertAnalysisLoadCombination(ref GarlaDor.AnalysisInternal.DotAnalysisLoadCombination);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0074 = "ExportSelectAnalysisLoadCombination(ref GarlaDor.AnalysisInternal.DotAnalysisLoadCombination);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0075 = "ExportModifyAnalysisLoadCombination(ref GarlaDor.AnalysisInternal.DotAnalysisLoadCombination);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0076 = "ExportDeleteAnalysisLoadCombination(ref GarlaDor.AnalysisInternal.DotAnalysisLoadCombination);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        /// <summary>
        /// The result signatures use the lower-case _t struct names exactly as declared. The same
        /// names appear in the SimpleStructSerializer overloads and the unmanaged writes.
        /// </summary>
        private static string _signature0077 = "ExportInsertAnalysisResult(ref GarlaDor.AnalysisInternal.dotADResultCase_t,ref GarlaDor.AnalysisInternal.dotADResultValue_t);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0078 = "ExportDeleteAnalysisResults(ref GarlaDor.AnalysisInternal.dotADResultCase_t,ref GarlaDor.AnalysisInternal.dotADResultValue_t);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        /// <summary>
        /// Mixes a by-value struct, System.Int32 in its framework spelling, and a ref list, in the
        /// same order as the three writes in ExportGetAnalysisResults.
        /// </summary>
        private static string _signature0079 = "ExportGetAnalysisResults(GarlaDor.AnalysisInternal.dotADResultValue_t,System.Int32,ref System.Collections.Generic.List<GarlaDor.AnalysisInternal.dotADResultValue_t>);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0080 = "ExportGetAnalysisResultCase(ref GarlaDor.AnalysisInternal.dotADResultCase_t);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0081 = "ExportQueryAnalysisResult(ref GarlaDor.AnalysisInternal.dotADResultCase_t,ref GarlaDor.AnalysisInternal.dotADResultValue_t);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        /// <summary>
        /// No ref appears in this signature, which matches the reply being read only up to the int
        /// result.
        /// </summary>
        private static string _signature0082 = "ExportUISetSelectedAnalysisObjects(System.Collections.Generic.List<GarlaDor.AnalysisInternal.dotADSelectedObject_t>,System.Int32);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0083 = "ExportAnalysisObjectOperation(ref GarlaDor.AnalysisInternal.dotAnalysisObjectOperation_t);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0084 = "ExportAnalysisChangeManagementObjectsTimes(ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementObjectsTimes);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0085 = "ExportAnalysisChangeManagementTime(ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementTime);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0086 = "ExportAnalysisChangeManagementPartBarData(ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementPartBarData);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0087 = "ExportAnalysisChangeManagementOperation(ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementOperation);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        private static string _signature0088 = "ExportAnalysisChangeManagementPartDiff(ref GarlaDor.AnalysisInternal.DotAnalysisChangeManagementPartDiff);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";
        /// <summary>
        /// Final signature, paired with token 0089 and the engine-operation member.
        /// </summary>
        private static string _signature0089 = "ExportAnalysisEngineOperation(ref GarlaDor.AnalysisInternal.DotAnalysisEngine);System.Int32;GarlaDor.Analysis.Remoting.ICDelegate";

        /// <summary>
        /// Hand-written framing for the structs that carry strings. Each Serialize writes a version
        /// int and then every field with its own marker. The matching Deserialize reads the
        /// version, throws on a mismatch and reads the fields back in the same order. The proxy
        /// methods write a BeginList marker before each Serialize call and check for one before
        /// each Deserialize, so these methods cover only what follows that marker.
        /// </summary>
        private static class SimpleStructSerializer
        {
            /// <summary>
            /// Written first in every struct this class serializes and compared with the first int
            /// of every struct it reads. It is static readonly with no assignment in this class, so
            /// all five struct types share one value that cannot change after the type is
            /// initialized.
            /// </summary>
            private static readonly int ApiVersion;

            /// <summary>
            /// Reads a dotADResultCase_t in the seven-item order Serialize writes: version, model
            /// name, LoadCaseId, LoadCase, load-case name, LoadCaseType, load-case info. value is
            /// an out parameter, so the compiler accepts this method only if every field of the
            /// struct is assigned. A field added to the struct must be read here and written in
            /// Serialize, at the same position.
            /// </summary>
            public static void Deserialize(
              Brimeto.Remoting.IRemoteConnection c,
              out GarlaDor.AnalysisInternal.dotADResultCase_t value)
            {
                // The version is read before any field, so a reply framed under another version is
                // rejected before any field is read into value.
                int require;
                c.DeserializeAny(out require);
                // On a mismatch the method exits by throwing, which is why value may be left
                // unassigned on that path.
                if (require != GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
                    throw new System.InvalidOperationException($"Invalid version (Actual: {require}, Expected: {GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion}.");
                // Strings need an explicit check for the String marker before DeserializeString.
                // The unmanaged fields are read with DeserializeAny alone.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aAnalysisModelName);
                // LoadCaseId and LoadCase sit between the first two strings. Reading them in any
                // other order would swap their values or misread the stream.
                c.DeserializeAny(out value.LoadCaseId);
                c.DeserializeAny(out value.LoadCase);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aLoadCaseName);
                // LoadCaseType lies between the load-case name and the load-case info, mirroring
                // the writes in Serialize.
                c.DeserializeAny(out value.LoadCaseType);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.aLoadCaseInfo);
            }

            /// <summary>
            /// Writes dotADResultCase_t as seven marker-and-payload pairs, the version first. For
            /// example, a case with model name, ids, type and two further strings produces markers
            /// in the order Unmanaged, String, Unmanaged, Unmanaged, String, Unmanaged, String.
            /// </summary>
            public static void Serialize(
              Brimeto.Remoting.IRemoteConnection c,
              in GarlaDor.AnalysisInternal.dotADResultCase_t value)
            {
                int apiVersion = GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion;
                // The in parameter is read-only, so its fields cannot be passed by ref. Copying it
                // into data gives SerializeUnmanaged writable fields. Strings are read straight
                // from value because SerializeString takes them by value.
                GarlaDor.AnalysisInternal.dotADResultCase_t data = value;
                // Each marker gets its own local only because SerializeControlData takes a ref;
                // the numbered names just count markers of each kind.
                Brimeto.Remoting.FormatSpecifier unmanaged = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref unmanaged);
                // The version goes first because Deserialize checks it before reading anything
                // else.
                c.SerializeUnmanaged(ref apiVersion);
                Brimeto.Remoting.FormatSpecifier string1 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string1);
                // The model name is the first field after the version for this struct and for both
                // part structs. The operation and time structs put Operation first.
                c.SerializeString(value.aAnalysisModelName);
                Brimeto.Remoting.FormatSpecifier specifier1 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier1);
                c.SerializeUnmanaged(ref data.LoadCaseId);
                Brimeto.Remoting.FormatSpecifier specifier2 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier2);
                c.SerializeUnmanaged(ref data.LoadCase);
                Brimeto.Remoting.FormatSpecifier string2 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string2);
                c.SerializeString(value.aLoadCaseName);
                Brimeto.Remoting.FormatSpecifier specifier3 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier3);
                c.SerializeUnmanaged(ref data.LoadCaseType);
                Brimeto.Remoting.FormatSpecifier string3 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string3);
                c.SerializeString(value.aLoadCaseInfo);
            }

            /// <summary>
            /// Reads eleven items: version, Operation, model name, then eight unmanaged fields from
            /// ObjectId to AnalysisClass. The compiler requires every field of value to be
            /// assigned, so this list has to cover the whole struct.
            /// </summary>
            public static void Deserialize(
              Brimeto.Remoting.IRemoteConnection c,
              out GarlaDor.AnalysisInternal.DotAnalysisChangeManagementOperation value)
            {
                int require;
                c.DeserializeAny(out require);
                if (require != GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
                    throw new System.InvalidOperationException($"Invalid version (Actual: {require}, Expected: {GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion}.");
                // Operation comes before the model name string here and in
                // DotAnalysisChangeManagementTime; the part structs and the result case start with
                // the name instead.
                c.DeserializeAny(out value.Operation);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisModelName);
                // ObjectId and ObjectId2 are read as two separate unmanaged values, in that order.
                c.DeserializeAny(out value.ObjectId);
                c.DeserializeAny(out value.ObjectId2);
                c.DeserializeAny(out value.DiffType);
                c.DeserializeAny(out value.PositionIndex);
                c.DeserializeAny(out value.Status);
                c.DeserializeAny(out value.ResetMode);
                c.DeserializeAny(out value.Automation);
                c.DeserializeAny(out value.AnalysisClass);
            }

            /// <summary>
            /// Writes DotAnalysisChangeManagementOperation as version, Operation, model name and
            /// then the eight remaining fields. That makes eleven markers, of which only the model
            /// name's is String.
            /// </summary>
            public static void Serialize(
              Brimeto.Remoting.IRemoteConnection c,
              in GarlaDor.AnalysisInternal.DotAnalysisChangeManagementOperation value)
            {
                int apiVersion = GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion;
                // Same read-only-parameter copy as the other Serialize overloads; unmanaged fields
                // are written from data, the string from value.
                GarlaDor.AnalysisInternal.DotAnalysisChangeManagementOperation data = value;
                Brimeto.Remoting.FormatSpecifier unmanaged = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref unmanaged);
                c.SerializeUnmanaged(ref apiVersion);
                Brimeto.Remoting.FormatSpecifier specifier1 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier1);
                c.SerializeUnmanaged(ref data.Operation);
                Brimeto.Remoting.FormatSpecifier string1 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string1);
                c.SerializeString(value.AnalysisModelName);
                // From here on every field is unmanaged. Adding one needs a new marker and write
                // here and a matching read at the same position in Deserialize.
                Brimeto.Remoting.FormatSpecifier specifier2 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier2);
                c.SerializeUnmanaged(ref data.ObjectId);
                Brimeto.Remoting.FormatSpecifier specifier3 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier3);
                c.SerializeUnmanaged(ref data.ObjectId2);
                Brimeto.Remoting.FormatSpecifier specifier4 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier4);
                c.SerializeUnmanaged(ref data.DiffType);
                Brimeto.Remoting.FormatSpecifier specifier5 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier5);
                c.SerializeUnmanaged(ref data.PositionIndex);
                Brimeto.Remoting.FormatSpecifier specifier6 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier6);
                c.SerializeUnmanaged(ref data.Status);
                Brimeto.Remoting.FormatSpecifier specifier7 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier7);
                c.SerializeUnmanaged(ref data.ResetMode);
                Brimeto.Remoting.FormatSpecifier specifier8 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier8);
                c.SerializeUnmanaged(ref data.Automation);
                Brimeto.Remoting.FormatSpecifier specifier9 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier9);
                c.SerializeUnmanaged(ref data.AnalysisClass);
            }

            /// <summary>
            /// Reads DotAnalysisChangeManagementPartBarData in eleven items: version, model name,
            /// PartId, TimeId, Index, IsLastIndex and PhysicalCoordSys. Then come the physical
            /// profile and material strings, AnalysisCoordSys, and the analysis profile and
            /// material strings. Every field of the out value is assigned, as the compiler
            /// requires.
            /// </summary>
            public static void Deserialize(
              Brimeto.Remoting.IRemoteConnection c,
              out GarlaDor.AnalysisInternal.DotAnalysisChangeManagementPartBarData value)
            {
                int require;
                c.DeserializeAny(out require);
                if (require != GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
                    throw new System.InvalidOperationException($"Invalid version (Actual: {require}, Expected: {GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion}.");
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisModelName);
                c.DeserializeAny(out value.PartId);
                c.DeserializeAny(out value.TimeId);
                c.DeserializeAny(out value.Index);
                c.DeserializeAny(out value.IsLastIndex);
                // PhysicalCoordSys comes just before the two physical strings, and
                // AnalysisCoordSys between the physical and analysis strings. PartDiff orders its
                // strings differently, so code cannot be copied between the two serializer pairs.
                c.DeserializeAny(out value.PhysicalCoordSys);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.PhysicalProfile);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.PhysicalMaterial);
                c.DeserializeAny(out value.AnalysisCoordSys);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisProfile);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisMaterial);
            }

            /// <summary>
            /// Writes eleven marker-and-payload pairs for the part bar data. Five of the markers
            /// are String and six are Unmanaged, counting the version.
            /// </summary>
            public static void Serialize(
              Brimeto.Remoting.IRemoteConnection c,
              in GarlaDor.AnalysisInternal.DotAnalysisChangeManagementPartBarData value)
            {
                int apiVersion = GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion;
                // Copy made for the by-ref unmanaged writes; the strings are taken from value
                // directly.
                GarlaDor.AnalysisInternal.DotAnalysisChangeManagementPartBarData data = value;
                Brimeto.Remoting.FormatSpecifier unmanaged = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref unmanaged);
                c.SerializeUnmanaged(ref apiVersion);
                Brimeto.Remoting.FormatSpecifier string1 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string1);
                c.SerializeString(value.AnalysisModelName);
                Brimeto.Remoting.FormatSpecifier specifier1 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier1);
                c.SerializeUnmanaged(ref data.PartId);
                Brimeto.Remoting.FormatSpecifier specifier2 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier2);
                c.SerializeUnmanaged(ref data.TimeId);
                Brimeto.Remoting.FormatSpecifier specifier3 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier3);
                c.SerializeUnmanaged(ref data.Index);
                Brimeto.Remoting.FormatSpecifier specifier4 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier4);
                c.SerializeUnmanaged(ref data.IsLastIndex);
                Brimeto.Remoting.FormatSpecifier specifier5 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier5);
                c.SerializeUnmanaged(ref data.PhysicalCoordSys);
                Brimeto.Remoting.FormatSpecifier string2 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string2);
                c.SerializeString(value.PhysicalProfile);
                Brimeto.Remoting.FormatSpecifier string3 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string3);
                c.SerializeString(value.PhysicalMaterial);
                // AnalysisCoordSys is written between the physical and analysis string pairs,
                // matching where Deserialize reads it.
                Brimeto.Remoting.FormatSpecifier specifier6 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier6);
                c.SerializeUnmanaged(ref data.AnalysisCoordSys);
                Brimeto.Remoting.FormatSpecifier string4 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string4);
                c.SerializeString(value.AnalysisProfile);
                Brimeto.Remoting.FormatSpecifier string5 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string5);
                c.SerializeString(value.AnalysisMaterial);
            }

            /// <summary>
            /// Reads DotAnalysisChangeManagementPartDiff in eighteen items: version, model name,
            /// twelve unmanaged fields from PartId to AnalysisRotation, then four strings. The out
            /// rules force every field of the struct to appear here.
            /// </summary>
            public static void Deserialize(
              Brimeto.Remoting.IRemoteConnection c,
              out GarlaDor.AnalysisInternal.DotAnalysisChangeManagementPartDiff value)
            {
                int require;
                c.DeserializeAny(out require);
                if (require != GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
                    throw new System.InvalidOperationException($"Invalid version (Actual: {require}, Expected: {GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion}.");
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisModelName);
                c.DeserializeAny(out value.PartId);
                c.DeserializeAny(out value.TimeId);
                // ComparisonTimeId follows TimeId here and in DotAnalysisChangeManagementTime; the
                // part bar data has no comparison id.
                c.DeserializeAny(out value.ComparisonTimeId);
                c.DeserializeAny(out value.Index);
                c.DeserializeAny(out value.IsLastIndex);
                c.DeserializeAny(out value.Type);
                c.DeserializeAny(out value.PosIndex);
                // Position delta, positions and rotations are read with DeserializeAny like the
                // integer fields. On the write side they go through SerializeUnmanaged, so both
                // sides treat them as unmanaged values.
                c.DeserializeAny(out value.PositionDelta);
                c.DeserializeAny(out value.PhysicalPosition);
                c.DeserializeAny(out value.AnalysisPosition);
                c.DeserializeAny(out value.PhysicalRotation);
                c.DeserializeAny(out value.AnalysisRotation);
                // The four trailing strings are grouped by kind, both profiles then both
                // materials. The part bar data groups them by side instead: physical profile and
                // material, then analysis profile and material.
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.PhysicalProfile);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisProfile);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.PhysicalMaterial);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisMaterial);
            }

            /// <summary>
            /// Writes eighteen marker-and-payload pairs. One String marker follows the version,
            /// twelve Unmanaged markers follow that, and four String markers close the struct.
            /// </summary>
            public static void Serialize(
              Brimeto.Remoting.IRemoteConnection c,
              in GarlaDor.AnalysisInternal.DotAnalysisChangeManagementPartDiff value)
            {
                int apiVersion = GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion;
                // Copy of the read-only value so its twelve unmanaged fields can be passed by ref.
                GarlaDor.AnalysisInternal.DotAnalysisChangeManagementPartDiff data = value;
                Brimeto.Remoting.FormatSpecifier unmanaged = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref unmanaged);
                c.SerializeUnmanaged(ref apiVersion);
                Brimeto.Remoting.FormatSpecifier string1 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string1);
                c.SerializeString(value.AnalysisModelName);
                Brimeto.Remoting.FormatSpecifier specifier1 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier1);
                c.SerializeUnmanaged(ref data.PartId);
                Brimeto.Remoting.FormatSpecifier specifier2 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier2);
                c.SerializeUnmanaged(ref data.TimeId);
                Brimeto.Remoting.FormatSpecifier specifier3 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier3);
                c.SerializeUnmanaged(ref data.ComparisonTimeId);
                Brimeto.Remoting.FormatSpecifier specifier4 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier4);
                c.SerializeUnmanaged(ref data.Index);
                Brimeto.Remoting.FormatSpecifier specifier5 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier5);
                c.SerializeUnmanaged(ref data.IsLastIndex);
                Brimeto.Remoting.FormatSpecifier specifier6 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier6);
                c.SerializeUnmanaged(ref data.Type);
                Brimeto.Remoting.FormatSpecifier specifier7 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier7);
                c.SerializeUnmanaged(ref data.PosIndex);
                Brimeto.Remoting.FormatSpecifier specifier8 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier8);
                c.SerializeUnmanaged(ref data.PositionDelta);
                Brimeto.Remoting.FormatSpecifier specifier9 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier9);
                c.SerializeUnmanaged(ref data.PhysicalPosition);
                Brimeto.Remoting.FormatSpecifier specifier10 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier10);
                c.SerializeUnmanaged(ref data.AnalysisPosition);
                Brimeto.Remoting.FormatSpecifier specifier11 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier11);
                c.SerializeUnmanaged(ref data.PhysicalRotation);
                Brimeto.Remoting.FormatSpecifier specifier12 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier12);
                c.SerializeUnmanaged(ref data.AnalysisRotation);
                Brimeto.Remoting.FormatSpecifier string2 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string2);
                c.SerializeString(value.PhysicalProfile);
                Brimeto.Remoting.FormatSpecifier string3 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string3);
                c.SerializeString(value.AnalysisProfile);
                Brimeto.Remoting.FormatSpecifier string4 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string4);
                c.SerializeString(value.PhysicalMaterial);
                Brimeto.Remoting.FormatSpecifier string5 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string5);
                c.SerializeString(value.AnalysisMaterial);
            }

            /// <summary>
            /// Reads DotAnalysisChangeManagementTime in six items: version, Operation, model name,
            /// TimeId, TimeSeconds and ComparisonTimeId. It is the shortest struct this class
            /// frames by hand.
            /// </summary>
            public static void Deserialize(
              Brimeto.Remoting.IRemoteConnection c,
              out GarlaDor.AnalysisInternal.DotAnalysisChangeManagementTime value)
            {
                int require;
                c.DeserializeAny(out require);
                if (require != GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion)
                    throw new System.InvalidOperationException($"Invalid version (Actual: {require}, Expected: {GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion}.");
                c.DeserializeAny(out value.Operation);
                c.DeserializeSpecialExpected(Brimeto.Remoting.FormatSpecifier.String);
                c.DeserializeString(out value.AnalysisModelName);
                c.DeserializeAny(out value.TimeId);
                // TimeSeconds sits between the two time ids, matching its position in Serialize.
                c.DeserializeAny(out value.TimeSeconds);
                c.DeserializeAny(out value.ComparisonTimeId);
            }

            /// <summary>
            /// Writes six marker-and-payload pairs. Only the model name uses a String marker; the
            /// version and the four other fields use Unmanaged.
            /// </summary>
            public static void Serialize(
              Brimeto.Remoting.IRemoteConnection c,
              in GarlaDor.AnalysisInternal.DotAnalysisChangeManagementTime value)
            {
                int apiVersion = GarlaDor.Analysis.Remoting.RemotingPrivate.Proxies.ICDelegateRemotingProxy.SimpleStructSerializer.ApiVersion;
                // Copy of the read-only value so Operation, TimeId, TimeSeconds and
                // ComparisonTimeId can be passed by ref.
                GarlaDor.AnalysisInternal.DotAnalysisChangeManagementTime data = value;
                Brimeto.Remoting.FormatSpecifier unmanaged = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref unmanaged);
                c.SerializeUnmanaged(ref apiVersion);
                Brimeto.Remoting.FormatSpecifier specifier1 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier1);
                c.SerializeUnmanaged(ref data.Operation);
                Brimeto.Remoting.FormatSpecifier string1 = Brimeto.Remoting.FormatSpecifier.String;
                c.SerializeControlData(ref string1);
                c.SerializeString(value.AnalysisModelName);
                Brimeto.Remoting.FormatSpecifier specifier2 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier2);
                c.SerializeUnmanaged(ref data.TimeId);
                Brimeto.Remoting.FormatSpecifier specifier3 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier3);
                c.SerializeUnmanaged(ref data.TimeSeconds);
                Brimeto.Remoting.FormatSpecifier specifier4 = Brimeto.Remoting.FormatSpecifier.Unmanaged;
                c.SerializeControlData(ref specifier4);
                c.SerializeUnmanaged(ref data.ComparisonTimeId);
            }
        }
    }
}
