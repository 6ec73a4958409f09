/*
 * Carries catalog calls over a real remoting channel. A service publishes a factory for the
 * catalog fake as ICDelegate, and a client on the same channel installs its proxy as the catalog
 * delegate. Each CatalogHandler and MaterialItem call then crosses the channel to the fake. The
 * model delegate is given a fake that returns defaults. The asserted numbers and names are the
 * values the published fake answers with.
 */
using System;
using Brimeto.Remoting;
using GarlaDor.CatalogInternal;
using Xunit;
using ModelDelegateFake = GarlaDor.ModelInternal.GenericDelegateFake<GarlaDor.RemotingHelper.ReturnDefaultStrategy>;
using ModelDelegateSetter = GarlaDor.ModelInternal.CDelegateSetter;

namespace GarlaDor.Catalogs.Tests
{
    /// <summary>
    /// The generated proxy and host of the catalog interface carry the catalog jobs between two
    /// ends of a channel, the host end answering with the fake catalog.
    /// </summary>
    public sealed class RemotingCarryTests
    {
        [Fact]
        public void ProxyAndHostCarryCatalogJobs()
        {
            // A fresh GUID in "N" form, 32 hex digits, gives each run its own channel, so runs at
            // the same time cannot meet on one name.
            string channel = "CatalogsTests-" + Guid.NewGuid().ToString("N");
            // The client is opened inside the service's using and disposed first, so the service
            // outlives every call made through the proxy.
            using (RemotingService service = RemotingService.Create(channel, false))
            {
                service.Publish<ICDelegate>(() => new CatalogFake());
                using (RemotingService client = RemotingService.Connect(channel))
                {
                    // Both delegates are set before the handler and items are made, so every call
                    // below goes through them.
                    CDelegateSetter.SetInstanceForUnitTesting(client.GetProxy<ICDelegate>());
                    ModelDelegateSetter.SetInstanceForUnitTesting(new ModelDelegateFake());
                    CatalogHandler catalog = new CatalogHandler();

                    ProfileItemEnumerator profiles = catalog.GetProfileItems();
                    Assert.True(profiles.MoveNext());
                    // The first profile item's first parameter holds the fake's value, 190.
                    Assert.Equal(190, ((ProfileItemParameter)profiles.Current.aProfileItemParameters[0]).Value);

                    MaterialItem material = new MaterialItem();
                    Assert.True(material.Select("S355J2"));
                    Assert.Equal(7850, material.ProfileDensity);

                    BoltItemEnumerator bolts = catalog.GetBoltItems();
                    // GetSize reports the two bolt items before any MoveNext. The first item has a
                    // single length, 40.
                    Assert.Equal(2, bolts.GetSize());
                    bolts.MoveNext();
                    Assert.Equal(new[] { 40.0 }, bolts.Current.Lengths);

                    ShapeItemEnumerator shapes = catalog.GetShapeItems();
                    Assert.True(shapes.MoveNext());
                    Assert.Equal("Window_900", shapes.Current.Name);

                    UserPropertyItemEnumerator properties = catalog.GetUserPropertyItems();
                    Assert.True(properties.MoveNext());
                    Assert.Equal("Comment", properties.Current.Label);

                    PrinterItemEnumerator printers = catalog.GetPrinterItems();
                    Assert.True(printers.MoveNext());
                    Assert.Equal("pdf", printers.Current.Device);
                }
            }
        }
    }
}
