/*
 * Checks that dialog calls on ICDelegate cross a named channel. One RemotingService publishes a
 * DialogFake, and a second connects and takes a proxy. CDelegateSetter then installs that proxy,
 * so DialogDataStorage reaches the fake through it. Values travel both ways through the fake's
 * Values table. Ref arguments come back filled in, or land in the fake's Definitions.
 */
using System;
using System.IO;
using Brimeto.Remoting;
using GarlaDor.Datatype;
using GarlaDor.DialogInternal;
using Xunit;

namespace GarlaDor.Dialog.Tests
{
    /// <summary>
    /// The generated proxy and host of the dialog interface carry the dialog calls between two
    /// ends of a channel, the host end answering with DialogFake.
    /// </summary>
    public sealed class RemotingCarryTests
    {
        [Fact]
        public void ProxyAndHostCarryDialogValuesAndAttributeFileLookups()
        {
            // A new GUID per run keeps this channel name apart from any other run's service.
            string channel = "DialogTests-" + Guid.NewGuid().ToString("N");
            DialogFake fake = new DialogFake();
            using (RemotingService service = RemotingService.Create(channel, false))
            {
                // The factory hands out the one fake, so the test can read and change what the
                // host side holds.
                service.Publish<ICDelegate>(() => fake);
                using (RemotingService client = RemotingService.Connect(channel))
                {
                    ICDelegate proxy = client.GetProxy<ICDelegate>();
                    CDelegateSetter.SetInstanceForUnitTesting(proxy);

                    DialogDataStorage storage = new DialogDataStorage();
                    storage.SetVariable("length", new Distance(12.5));
                    Assert.Equal(12.5, fake.Values["length"].doubleValue);
                    fake.Values["length"] = new dotdiaAttributeValue_t { type = dotdiaAttributeDataType_e.Double, doubleValue = 40 };
                    // The fake was changed directly, yet GetVariable returns the new value, so the
                    // read went through the proxy; the Double 40 comes back as a Distance of 40
                    // mm.
                    Assert.Equal(40, ((Distance)storage.GetVariable("length")).Millimeters);

                    File.WriteAllText(Path.Combine(fake.ModelFolder, "attributes", "standard.X.xml"), "<config/>");
                    string found = string.Empty;
                    // found starts empty and returns through the ref parameter holding the full
                    // path under the model folder's attributes subfolder.
                    Assert.Equal(1, proxy.ExportFindAttributeFile("standard.X.xml", ref found));
                    Assert.Equal(Path.Combine(fake.ModelFolder, "attributes", "standard.X.xml"), found);

                    dotdiaAttributeDefinition_t definition = new dotdiaAttributeDefinition_t { dialogName = "D", name = "length", toggleName = "sel:length", valueType = 1, fieldType = 1 };
                    proxy.ExportAddAttribute(ref definition);
                    Assert.Equal(("D", "sel:length", 1), (fake.Definitions[0].dialogName, fake.Definitions[0].toggleName, fake.Definitions[0].valueType));
                }
            }
        }
    }
}
