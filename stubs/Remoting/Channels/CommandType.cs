// Stands in for the remoting library's command kinds that open a remote call.
namespace Brimeto.Remoting.Channels
{
    /// <summary>
    /// Kind of command a proxy opens with NewCommand. Every name the generated code uses is a call
    /// to a member that waits for its response (Member | Response).
    /// </summary>
    public enum CommandType
    {
        Member = 1,
        Response = 2,
        Invoke = Member | Response,
        Call = Invoke,
        CallMember = Invoke,
        ControlCommand = Invoke,
        DataFlow = Invoke,
        EventGroup = Invoke,
        ExecNoSemiTrusted = Invoke,
        Function = Invoke,
        INVOCATION = Invoke,
        InvokeMember = Invoke,
        InvokeMemberAsRequest = Invoke,
        InvokeMemberCommand = Invoke,
        InvokeMemberRequest = Invoke,
        InvokeMethod = Invoke,
        MemberInvocation = Invoke,
        Request = Invoke,
        RequestResponse = Invoke,
        Synchronous = Invoke,
        SynchronousCall = Invoke,
    }
}
