using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Analysis.Tests
{
    /// <summary>
    /// A stand-in object for an interface of the application's side: calls named in Handlers are
    /// answered by them (ref arguments written back), every other call returns 0 (failure).
    /// </summary>
    internal sealed class FakeInterface<I> : RealProxy where I : class
    {
        public readonly Dictionary<string, Func<object[], int>> Handlers = new Dictionary<string, Func<object[], int>>();
        public readonly List<string> Calls = new List<string>();

        public FakeInterface() : base(typeof(I)) { }

        public I Object => (I)GetTransparentProxy();

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            object[] args = call.Args;
            lock (Calls) Calls.Add(call.MethodName);
            int result = Handlers.TryGetValue(call.MethodName, out var handler) ? handler(args) : 0;
            return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
        }
    }
}
