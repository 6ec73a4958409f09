/*
 * Checks that a proxy obtained over a uniquely named remoting channel forwards plug-in interface
 * calls to a published host object and carries the answers back. The fake host is primed with one
 * string attribute and one picked input before the channel opens. Through the proxy, the test then
 * registers a definition and reads it back from the host's lists. It also fetches input and string
 * attributes through ref structs, which come back filled from the primed data.
 */
using System;
using Brimeto.Remoting;
using GarlaDor.Internal;
using GarlaDor.PluginsInternal;
using Xunit;

namespace GarlaDor.Plugins.Tests
{
    /// <summary>
    /// The generated proxy and host of the plug-in interface carry the registration, input and
    /// attribute calls between two ends of a channel, the host end answering with the fake host.
    /// </summary>
    public class RemotingCarryTests
    {
        [Fact]
        public void ProxyAndHostCarryRegistrationInputAndAttributes()
        {
            var host = new PluginHost();
            host.Strings["name"] = "B1";
            var picked = new dotPluginInput_t(99) { Type = 2, NumItems = 2 };
            picked.aPointY[1] = 250;
            host.Picked.Add(picked);

            // A fresh GUID in "N" form makes the channel name differ on each run.
            string channel = "PluginsApiTests-" + Guid.NewGuid().ToString("N");
            using (RemotingService service = RemotingService.Create(channel, false))
            {
                // The factory hands back the same host the test primed and later inspects, so
                // calls through the proxy land on that object.
                service.Publish<ICDelegate>(() => host);
                using (RemotingService client = RemotingService.Connect(channel))
                {
                    ICDelegate proxy = client.GetProxy<ICDelegate>();

                    var definition = new dotPluginDefinition_t { Name = "PluginsApi.TestBeam", AssemblyName = "beam.dll", DependencyType = 2 };
                    var type = new dotConnectionType_t { IsConnection = 1, SeamInputType = 3 };
                    // The definition and type go over by ref; the host-side lists record them,
                    // which the next three asserts read.
                    Assert.Equal(1, proxy.ExportAddPlugin(ref definition, ref type));
                    Assert.Equal("beam.dll", host.Added[0].AssemblyName);
                    Assert.Equal(2, host.Added[0].DependencyType);
                    Assert.Equal(3, host.AddedTypes[0].SeamInputType);

                    var input = new dotPluginInput_t(99) { InputSequence = 1 };
                    // Only InputSequence is set here; NumItems 2 and aPointY[1] 250 must arrive
                    // from the host's picked entry through the ref argument.
                    Assert.Equal(1, proxy.ExportGetInput(ref input));
                    Assert.Equal(2, input.NumItems);
                    Assert.Equal(250, input.aPointY[1]);

                    var strings = new dotPluginAttributesString_t(10);
                    // The host's "name" → "B1" entry comes back in the first name and value slots
                    // of the struct.
                    Assert.Equal(1, proxy.ExportGetPluginStringAttributes(ref strings));
                    Assert.Equal("name", strings.aName0);
                    Assert.Equal("B1", strings.aValue0);

                    Assert.Equal(77, proxy.ExportGetPluginId());
                    Assert.Equal(5, proxy.ExportSetPluginResult(5));
                }
            }
        }
    }
}
