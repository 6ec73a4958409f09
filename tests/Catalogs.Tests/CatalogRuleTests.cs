/*
 * Checks the rules the catalog code follows. CatalogFake is installed as the catalog interface,
 * and MetadataFake as the model interface for the metadata test. The rules covered are tree paths
 * built from the enumeration, the limit on profile parameters, how the host's metadata answers
 * become return values or exceptions, and argument checks that fail before the host is asked.
 */
using System;
using GarlaDor.CatalogInternal;
using Xunit;
using ModelDelegateFake = GarlaDor.ModelInternal.GenericDelegateFake<GarlaDor.RemotingHelper.ReturnDefaultStrategy>;
using ModelDelegateSetter = GarlaDor.ModelInternal.CDelegateSetter;

namespace GarlaDor.Catalogs.Tests
{
    /// <summary>
    /// The rules the catalog jobs rest on: tree paths, fixed-size parameter arrays, the shape
    /// metadata answers of the host and the checks made before any call.
    /// </summary>
    public sealed class CatalogRuleTests
    {
        public CatalogRuleTests()
        {
            CDelegateSetter.SetInstanceForUnitTesting(new CatalogFake());
        }

        [Fact]
        public void ProfileTreePathEndsWithTheProfileName()
        {
            ProfileItemEnumerator profiles = new CatalogHandler().GetLibraryProfileItems();
            profiles.SelectInstances = false;

            profiles.MoveNext();
            Assert.Equal("Steel|I profiles|HEA200", profiles.Current._TreePathString);
            profiles.MoveNext();
            Assert.Equal("Plates|PL", profiles.Current._TreePathString);
        }

        [Fact]
        public void MoreParametersThanTheHostArrayHoldsThrow()
        {
            LibraryProfileItem profile = new LibraryProfileItem { ProfileName = "HEA200" };
            // Forty-one parameters are more than the select can pass to the host, which it reports
            // as an OverflowException.
            for (int i = 0; i < 41; i++)
            {
                profile.aProfileItemParameters.Add(new ProfileItemParameter());
            }

            Assert.Throws<OverflowException>(() => profile.Select());
        }

        [Fact]
        public void ShapeMetadataAnswersBecomeExceptions()
        {
            MetadataFake model = new MetadataFake();
            ModelDelegateSetter.SetInstanceForUnitTesting(model);
            ShapeMetadata value = new ShapeMetadata("2.5", ShapeMetadataTypeEnum.Double, "Width", "Frame width");

            // Answer 1 is success. The strings sent are the value, a string for its type, then the
            // label and the description.
            model.Answer = 1;
            Assert.True(ShapeHandler.AddMetadataKeyVal("ID-1", "WIDTH", value));
            Assert.Equal(new[] { "2.5", "12", "Width", "Frame width" }, model.Exported);
            // Answers 3 and 4 each become an ArgumentException, from add and update alike.
            model.Answer = 3;
            Assert.Throws<ArgumentException>(() => ShapeHandler.AddMetadataKeyVal("ID-1", "WIDTH", value));
            model.Answer = 4;
            Assert.Throws<ArgumentException>(() => ShapeHandler.UpdateMetadataKeyVal("ID-1", "WIDTH", value));
            // Answer is still 4 here, so false rather than a throw shows the empty key is refused
            // before the host is called.
            Assert.False(ShapeHandler.AddMetadataKeyVal("ID-1", "", value));
            // A null value sends the key with an empty value list, as the one call without an item.
            model.Answer = 1;
            Assert.True(ShapeHandler.AddMetadataKeyVal("ID-1", "DEPTH", null));
            Assert.Null(Assert.Single(model.Exported));
            Assert.True(ShapeHandler.UpdateMetadataKeyVal("ID-1", "DEPTH", null));
        }

        [Fact]
        public void FingerprintSearchNeedsAFingerprint()
        {
            // A fingerprint of only whitespace counts as missing.
            Assert.Throws<ArgumentException>(() => ShapeHandler.GetShapesWithMatchingGeometryFingerprint(" "));
        }

        /// <summary>The model interface as far as shape metadata goes: the strings sent before a call, and its answer.</summary>
        private sealed class MetadataFake : ModelDelegateFake
        {
            /// <summary>
            /// Returned as it is by both the add and the update call; it starts at 0.
            /// </summary>
            public int Answer;
            public System.Collections.Generic.List<string> Exported = new System.Collections.Generic.List<string>();

            public override int ExportStringListHandler(ref GarlaDor.ModelInternal.dotnetStringList_t list)
            {
                if (list.IndexCurrentItem == 0)
                {
                    Exported.Clear();
                }
                // Unlike the job tests' model fake, nulls are kept, so the test can see that a
                // null item was sent.
                Exported.Add(list.CurrentItem);
                return 1;
            }

            public override int ExportAddShapeMetadata(string guid, string key, ref GarlaDor.ModelInternal.dotClientId_t clientId) => Answer;

            public override int ExportUpdateShapeMetadata(string guid, string key, ref GarlaDor.ModelInternal.dotClientId_t clientId) => Answer;
        }
    }
}
