/*
 * Checks remoting across processes. StartHost launches HostProgram as a child with redirected
 * standard input and output. Each test waits for the child's ready line before calling it through
 * a proxy from RemotingProxyHelper. Stop closes the child's standard input so it can exit. The
 * tests cover a TestHost served on a fresh channel, Remoter's own services, and a
 * RemotingException naming a channel nobody serves. The channel name format is also checked
 * against the assembly's file version and SESSIONNAME.
 */
using System;
using System.Diagnostics;
using Brimeto.Remoting;
using GarlaDor.GarlaDorInternal;
using GarlaDor.Internal;
using Xunit;

namespace GarlaDor.Tests
{
    public class RemotingTests
    {
        [Fact]
        public void ChannelNamesCarryProductSessionAndVersion()
        {
            string version = FileVersionInfo.GetVersionInfo(typeof(Channels).Assembly.Location).FileVersion;
            string session = Environment.GetEnvironmentVariable("SESSIONNAME");
            // With SESSIONNAME unset or empty, the prefix Svc gives Svc-GarlaDor-Console: followed
            // by the file version.
            string expected = "Svc-GarlaDor-" + (string.IsNullOrEmpty(session) ? "Console" : session) + ":" + version;
            Assert.Equal(expected, Channels.GenerateUniqueRemotingChannel("Svc"));
            Assert.Equal(Channels.GenerateUniqueRemotingChannel("GarlaDor"), Remoter.ChannelName);
        }

        /// <summary>Starts HostProgram with the argument; it answers "ready" once it serves.</summary>
        private static Process StartHost(string argument)
        {
            // The assembly may run from a shadow copy; the program starts from where it was built.
            string program = new Uri(typeof(HostProgram).Assembly.CodeBase).LocalPath;
            bool mono = Type.GetType("Mono.Runtime") != null;
            // Under Mono the current process's executable is started, with the quoted program path
            // placed before the argument; otherwise the program itself is started.
            var start = new ProcessStartInfo(mono ? Process.GetCurrentProcess().MainModule.FileName : program, (mono ? "\"" + program + "\" " : "") + argument)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            return Process.Start(start);
        }

        private static void Stop(Process host)
        {
            // Closing standard input ends HostProgram's ReadToEnd, so it disposes its service and
            // returns; if it has not exited within 10 s it is killed.
            host.StandardInput.Close();
            if (!host.WaitForExit(10000))
            {
                host.Kill();
            }
            RemotingProxyHelper.DisposeService();
        }

        [Fact]
        public void CallGoesToTheDelegatePublishedInAnotherProcessAndBack()
        {
            string channel = "garlador-test-" + Guid.NewGuid().ToString("N");
            using (Process host = StartHost(channel))
            {
                try
                {
                    // Reading the ready line first keeps the proxy from connecting before the
                    // child has published on the channel.
                    Assert.Equal("ready", host.StandardOutput.ReadLine());
                    ICDelegate remote = RemotingProxyHelper.CreateNewInstance<ICDelegate, CDelegate>(channel);

                    var option = new dotGetAdvancedOption_t("XS_DRAWING_STATUS", 1, 0);
                    Assert.Equal(1, remote.ExportGetAdvancedOption(ref option));
                    // Each expected value differs from what was sent, so a match shows the ref
                    // struct was filled in the other process and copied back.
                    Assert.Equal(3, option.ValueInt);

                    var component = new dotComponentOptions_t();
                    Assert.Equal(1, remote.ExportGetSetComponentOptions(ref component));
                    Assert.Equal("P\\1001", component.PartWeldedToPrimaryStartNumber);

                    var clash = new dotClashCheckOptions_t { BoltHeadDiameter = 20 };
                    Assert.Equal(1, remote.ExportGetSetClashCheckOptions(ref clash));
                    Assert.Equal(41.0, clash.BoltHeadDiameter);

                    var guid = new dotIdentifierToGUID_t { GUID = "ID12345", Identifier = new dotIdentifier_t(new Identifier()) };
                    Assert.Equal(1, remote.ExportGetIdentifierByGUID(ref guid));
                    Assert.Equal(7, guid.Identifier.ID);

                    // host.Id ties the answer to the child process, not to this one.
                    Assert.Equal("session-" + host.Id, remote.ExportGetSessionID());
                }
                finally
                {
                    Stop(host);
                }
            }
        }

        [Fact]
        public void ServicesPublishedByRemoterAnswerFromAnotherProcess()
        {
            using (Process host = StartHost("sandbox"))
            {
                try
                {
                    Assert.Equal("ready", host.StandardOutput.ReadLine());
                    // The application object answers through a completion object that it calls back here.
                    var user = Operation.GetAtcUserAsync(false);
                    Assert.True(user.Wait(10000));
                    Assert.Null(user.Result);

                    // The published delegate passes the call to the application's native library,
                    // which that process lacks: the failure comes back to the caller.
                    ICDelegate remote = RemotingProxyHelper.CreateNewInstance<ICDelegate, CDelegate>(Remoter.ChannelName);
                    Exception error = Record.Exception(() => remote.ExportGetSessionID());
                    Assert.NotNull(error);
                    Assert.Contains("garlador_application", error.ToString());
                }
                finally
                {
                    Stop(host);
                }
            }
        }

        [Fact]
        public void ConnectingWhereNoOneServesTheChannelFails()
        {
            string channel = "garlador-nobody-" + Guid.NewGuid().ToString("N");
            // Both ways of making a proxy must fail when nothing serves the channel; the
            // constructor's message has to include the channel name.
            Assert.ThrowsAny<RemotingException>(() => RemotingProxyHelper.CreateNewInstance<ICDelegate, CDelegate>(channel));
            var error = Assert.Throws<RemotingException>(() => new RemotingHelper.GenericDelegateProxy<ICDelegate, CDelegate>(channel, null));
            Assert.Contains(channel, error.Message);
        }
    }
}
