using System;
using Brimeto.Remoting;
using GarlaDor.GarlaDorInternal;

namespace GarlaDor.Tests
{
    /// <summary>
    /// Run as "GarlaDor.Tests.exe CHANNEL": serves a TestHost as ICDelegate on the channel, as the
    /// host application publishes its delegate, until standard input closes. Run as
    /// "GarlaDor.Tests.exe sandbox": starts the application's own services (Remoter) instead.
    /// </summary>
    public static class HostProgram
    {
        public static int Main(string[] args)
        {
            if (args[0] == "sandbox")
            {
                Console.WriteLine(Remoter.InitializeSandBox() ? "ready" : "failed");
                Console.In.ReadToEnd();
                Remoter.DisposeService();
                return 0;
            }
            using (RemotingService service = RemotingService.Create(args[0], false))
            {
                service.Publish<ICDelegate>(() => new TestHost());
                Console.WriteLine("ready");
                Console.In.ReadToEnd();
            }
            return 0;
        }
    }
}
