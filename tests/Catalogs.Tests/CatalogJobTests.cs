/*
 * Runs CatalogHandler's jobs and the catalog item classes against two in-process fakes.
 * CatalogFake answers the catalog interface and ShapeModelFake answers the model interface, both
 * installed in the constructor. The two fakes share one shape metadata dictionary, so metadata
 * removed on the host side or appended on the model side is seen by both. Enumeration tests step
 * through MoveNext and Current and check the values the fake wrote. The rebar and mesh tests write
 * database files to a fresh temporary model folder and check which rows become items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GarlaDor.CatalogInternal;
using GarlaDor.Geometry3d;
using GarlaDor.RemotingHelper;
using Xunit;
using ModelDelegateFake = GarlaDor.ModelInternal.GenericDelegateFake<GarlaDor.RemotingHelper.ReturnDefaultStrategy>;
using ModelDelegateSetter = GarlaDor.ModelInternal.CDelegateSetter;

namespace GarlaDor.Catalogs.Tests
{
    /// <summary>
    /// The catalog jobs from CatalogHandler and the items down to the interface the host answers
    /// (ICDelegate), with the host's catalog played by a fake in this process.
    /// </summary>
    public sealed class CatalogJobTests
    {
        private readonly CatalogFake host = new CatalogFake();
        private readonly ShapeModelFake model;

        public CatalogJobTests()
        {
            // xUnit makes a new instance of the class for each test, so each test installs fresh
            // fakes here.
            CDelegateSetter.SetInstanceForUnitTesting(host);
            // Shapes read their handle points and metadata through the model interface.
            model = new ShapeModelFake(host.ShapeMetadata);
            ModelDelegateSetter.SetInstanceForUnitTesting(model);
        }

        [Fact]
        public void EnumerateProfilesReadsEachItem()
        {
            ProfileItemEnumerator profiles = new CatalogHandler().GetProfileItems();

            // Two batches of one item each add up to a size of 2.
            Assert.Equal(2, profiles.GetSize());
            Assert.True(profiles.MoveNext());
            LibraryProfileItem hea = Assert.IsType<LibraryProfileItem>(profiles.Current);
            Assert.Equal("HEA200", hea.ProfileName);
            // The value 190 is written only by the fake's select answer, so the enumeration has
            // selected the library profile it yields.
            Assert.Equal(190, ((ProfileItemParameter)hea.aProfileItemParameters[0]).Value);
            Assert.True(profiles.MoveNext());
            Assert.IsType<ParametricProfileItem>(profiles.Current);
            Assert.False(profiles.MoveNext());
            // Past the last item, MoveNext returns false and Current becomes null.
            Assert.Null(profiles.Current);
        }

        [Fact]
        public void SelectLibraryProfileByName()
        {
            LibraryProfileItem profile = new LibraryProfileItem();

            Assert.True(profile.Select("HEA200"));
            Assert.Equal(ProfileItem.ProfileItemTypeEnum.PROFILE_I, profile.ProfileItemType);
            // A failed select still keeps the name it was asked for.
            Assert.False(profile.Select("NOPE"));
            Assert.Equal("NOPE", profile.ProfileName);
        }

        [Fact]
        public void EnumerateMaterialsAndSelectByName()
        {
            MaterialItemEnumerator materials = new CatalogHandler().GetMaterialItems();

            Assert.Equal(2, materials.GetSize());
            Assert.True(materials.MoveNext());
            // Density 7850 comes only from the fake's select, so the enumerated steel item has
            // been selected as well.
            Assert.Equal(7850, materials.Current.ProfileDensity);
            Assert.Equal(MaterialItem.MaterialItemTypeEnum.MATERIAL_STEEL, materials.Current.Type);

            MaterialItem concrete = new MaterialItem();
            // The fake lists C30/37 but selects only S355J2, so this fails, and the same item can
            // still select S355J2 afterwards.
            Assert.False(concrete.Select("C30/37"));
            Assert.True(concrete.Select("S355J2"));
            Assert.Equal(210000, concrete.ModulusOfElasticity);
        }

        [Fact]
        public void EnumerateBoltsAndTheirLengths()
        {
            BoltItemEnumerator bolts = new CatalogHandler().GetBoltItems();

            Assert.True(bolts.MoveNext());
            // The second MoveNext reaches the size 20 bolt, whose lengths come from the bolt
            // length call made with that size.
            Assert.True(bolts.MoveNext());
            Assert.Equal("8.8XOX", bolts.Current.Standard);
            Assert.Equal(20, bolts.Current.Size);
            Assert.Equal(new[] { 50.0, 60.0 }, bolts.Current.Lengths);
        }

        [Fact]
        public void EnumerateComponentsAndSelectByName()
        {
            ComponentItemEnumerator components = new CatalogHandler().GetComponentItems();
            Assert.True(components.MoveNext());
            Assert.Equal(144, components.Current.Number);

            ComponentItem component = new ComponentItem();
            Assert.True(component.Select("Base plate", 0));
            Assert.Equal(144, component.Number);
            Assert.Equal("j144", component.AttributeFileExtension);
        }

        [Fact]
        public void EnumerateShapesAndSelectByName()
        {
            ShapeItemEnumerator shapes = new CatalogHandler().GetShapeItems();
            Assert.True(shapes.MoveNext());
            Assert.Equal("Window_900", shapes.Current.Name);
            Assert.True(shapes.Current.IsSolid);

            ShapeItem shape = new ShapeItem();
            Assert.True(shape.Select("Window_900"));
            Assert.Equal("ID-WINDOW-900", shape.Guid);
            Assert.False(new ShapeItem().Select("Door"));
        }

        [Fact]
        public void InsertedShapeReadsTheHandlePointsOfItsNewGuid()
        {
            // Handle points are keyed by the Guid the fake's insert builds from the name, not by
            // the name itself.
            model.HandlePoints["ID-Door_800"] = new List<Point> { new Point(400, 0, 2100) };
            model.HandlePoints["ID-Door_900"] = new List<Point> { new Point(450, 0, 2100) };

            ShapeItem door = new ShapeItem { Name = "Door_800" };
            Assert.True(door.Insert());
            Assert.Equal("ID-Door_800", door.Guid);
            // A single point at X 400 shows the points were read under ID-Door_800, the Guid the
            // insert just produced.
            Assert.Equal(400, Assert.Single(door.HandlePoints).X);
            door = new ShapeItem { Name = "Door_900" };
            Assert.True(door.InsertOrGetGuidsOfShapesWithMatchingGeometry(out _));
            Assert.Equal(450, Assert.Single(door.HandlePoints).X);
        }

        [Fact]
        public void ModifyAndRenameKeepTheShapesMetadata()
        {
            List<string> width = new List<string> { "WIDTH", "900", "12", "Width", "Frame width" };
            ShapeItem shape = new ShapeItem();
            Assert.True(shape.Select("Window_900"));

            // Stored after the select so that the entry sits under the Guid the select returned.
            host.ShapeMetadata["ID-WINDOW-900"] = new List<string>(width);
            // The host fake's modify removes this entry. It can equal the original afterwards only
            // if its five strings were read through the model fake and appended back under the
            // same Guid.
            Assert.True(shape.Modify());
            Assert.Equal(width, host.ShapeMetadata["ID-WINDOW-900"]);
            // Rename removes the entry as well; the Guid is unchanged, so the restored entry is
            // checked under the same key.
            Assert.True(shape.Rename("Window_910"));
            Assert.Equal("Window_910", shape.Name);
            Assert.Equal(width, host.ShapeMetadata["ID-WINDOW-900"]);
        }

        [Fact]
        public void EnumeratePrinters()
        {
            PrinterItemEnumerator printers = new CatalogHandler().GetPrinterItems();

            Assert.True(printers.MoveNext());
            Assert.Equal("PDF A3", printers.Current.Name);
            Assert.Equal(420, printers.Current.PrintAreaWidth);
            Assert.Equal(297, printers.Current.PrintAreaHeigth);
        }

        [Fact]
        public void EnumerateUserPropertiesOfAnObjectType()
        {
            UserPropertyItemEnumerator properties = new CatalogHandler().GetUserPropertyItems(CatalogObjectTypeEnum.PART);

            // Exactly one enumeration call was made, and it passed PART as its integer value.
            Assert.Equal(new[] { (int)CatalogObjectTypeEnum.PART }, host.UserPropertyObjectTypes);
            Assert.True(properties.MoveNext());
            Assert.Equal("Comment", properties.Current.Label);
            Assert.Equal(UserPropertyFieldTypeEnum.FIELDTYPE_TEXT, properties.Current.FieldType);
            Assert.True(properties.Current.Unique);
        }

        [Fact]
        public void EnumerateRebarsFromTheModelsRebarDatabase()
        {
            // A fresh folder for each run keeps files from other runs out of the model path the
            // handler reads.
            host.ModelPath = Path.Combine(Path.GetTempPath(), "catalogs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(host.ModelPath);
            // Of these four rows, the comment row and the five-field B500B row are expected to be
            // skipped, leaving two items.
            File.WriteAllLines(Path.Combine(host.ModelPath, "rebar_database.inp"), new[]
            {
                "/* code grade size usage ...",
                "EN A500HW 10 Main 10 10.5 20 0.617 78.5 0 20 100 0 20 100 0 20 100 400 10 \"full\" 60 5 2 1.5 2000",
                "EN B500B 8 Tie 8",
                "EN A500HW 12 Main 12 12.5 24 0.888 113 0 24 120 0 24 120 0 24 120",
            });

            RebarItemEnumerator rebars = new CatalogHandler().GetRebarItems();

            Assert.Equal(2, rebars.GetSize());
            Assert.True(rebars.MoveNext());
            Assert.Equal("A500HW", rebars.Current.Grade);
            // Lap length 400 is the row's nineteenth field. The cranked length type is the
            // twenty-first field with its quotes dropped, and 2000 is the twenty-sixth and last.
            Assert.Equal(400, rebars.Current.LapLength);
            Assert.Equal("full", rebars.Current.CrankedLengthType);
            Assert.Equal(2000, rebars.Current.MaxRadiusRequiringBending);
            // Assert.Same requires the select to return the very object the enumerator yielded;
            // its arguments match that row's grade, size and seventh field.
            Assert.Same(rebars.Current, RebarItemEnumerator.SelectRebarItem("A500HW", "10", 20));
            // The short row is skipped without shifting the row after it.
            Assert.True(rebars.MoveNext());
            Assert.Equal("12", rebars.Current.Size);
            // A new RebarItem selects the third row by its grade, its size and its seventh field,
            // 24.
            Assert.True(new RebarItem().Select("A500HW", "12", 24));

            // A quoted first field and an empty quoted field each stay one column.
            File.WriteAllLines(Path.Combine(host.ModelPath, "rebar_database.inp"), new[]
            {
                "\"EN\" A500HW 16 Main 16 16.5 32 1.58 201 0 32 160 0 32 160 0 32 160",
                "EN A500HW 20 Main 20 20.5 40 2.47 314 0 40 200 0 40 200 0 40 200 800 10 \"\" 60 5",
            });
            rebars = new CatalogHandler().GetRebarItems();
            Assert.Equal(2, rebars.GetSize());
            Assert.True(rebars.MoveNext());
            // The quotes around the code are dropped, leaving EN as one column.
            Assert.Equal("EN", rebars.Current.Code);
            // This row ends after eighteen fields, so no lap length is read and it stays 0.
            Assert.Equal(0, rebars.Current.LapLength);
            Assert.True(rebars.MoveNext());
            Assert.Equal("", rebars.Current.CrankedLengthType);
            // 60 follows the empty quoted field, so it lands in the cranked length column only if
            // "" counted as a field of its own.
            Assert.Equal(60, rebars.Current.CrankedLength);
            Directory.Delete(host.ModelPath, true);
        }

        [Fact]
        public void EnumerateMeshesFromTheModelsMeshDatabase()
        {
            host.ModelPath = Path.Combine(Path.GetTempPath(), "catalogs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(host.ModelPath);
            File.WriteAllLines(Path.Combine(host.ModelPath, "mesh_database.inp"), new[]
            {
                "B500A Q131 5 150 5000 0 0 75 75 5 150 2150 0 0 75 75",
                "B500B Q188 6",
                "B500A Q257 7 150 6000 0 0 75 75 7 150 2300 0 0 75 75",
            });

            MeshItemEnumerator meshes = new CatalogHandler().GetMeshItems();

            // The three-field B500B row is skipped, so two meshes remain.
            Assert.Equal(2, meshes.GetSize());
            Assert.True(meshes.MoveNext());
            Assert.True(meshes.MoveNext());
            // The second mesh is the Q257 row: its third field gives the longitudinal diameter 7
            // and its fifth the length 6000.
            Assert.Equal("7", meshes.Current.DiameterLongitudinal);
            Assert.Equal(6000, meshes.Current.Length);
            // Select takes the mesh name before the grade, the reverse of their order in the file.
            Assert.True(new MeshItem().Select("Q257", "B500A"));
            Directory.Delete(host.ModelPath, true);
        }

        /// <summary>
        /// The model interface as far as shapes go: handle points by shape Guid, and the shape
        /// metadata of the catalog fake, read and appended through the host's string list.
        /// </summary>
        private sealed class ShapeModelFake : ModelDelegateFake
        {
            /// <summary>
            /// Tests fill this before inserting; a Guid with no entry is answered with an empty
            /// list.
            /// </summary>
            public Dictionary<string, List<Point>> HandlePoints = new Dictionary<string, List<Point>>();
            /// <summary>
            /// This is CatalogFake's ShapeMetadata dictionary itself, so host-side removals and the
            /// appends here act on the same entries.
            /// </summary>
            private readonly Dictionary<string, List<string>> metadata;
            /// <summary>
            /// Strings of the last metadata read, handed out one per import call.
            /// </summary>
            private readonly Queue<string> imported = new Queue<string>();
            /// <summary>
            /// Strings the caller has sent since the last item with index 0, added to the metadata
            /// on the next append call.
            /// </summary>
            private readonly List<string> exported = new List<string>();

            public ShapeModelFake(Dictionary<string, List<string>> metadata)
            {
                this.metadata = metadata;
            }

            public override bool ExportGetHandlePoints(GarlaDor.ModelInternal.dotClientId_t clientId, string guid, ref List<Point> handlePoints)
            {
                handlePoints = HandlePoints.TryGetValue(guid, out List<Point> points) ? points : new List<Point>();
                return true;
            }

            public override int ExportGetShapeMetadata(string guid, ref GarlaDor.ModelInternal.dotClientId_t clientId)
            {
                // Each read starts a new queue, so nothing left over from an earlier read is
                // handed out.
                imported.Clear();
                // On a miss TryGetValue leaves entries null, and the next line turns that into an
                // empty list.
                metadata.TryGetValue(guid, out List<string> entries);
                (entries ?? new List<string>()).ForEach(imported.Enqueue);
                return 1;
            }

            public override int ImportStringListHandler(ref GarlaDor.ModelInternal.dotnetStringList_t list)
            {
                // Returning 0 once the queue is empty is how the caller learns the list has ended.
                if (imported.Count == 0)
                {
                    return 0;
                }
                list.CurrentItem = imported.Dequeue();
                return 1;
            }

            public override int ExportStringListHandler(ref GarlaDor.ModelInternal.dotnetStringList_t list)
            {
                // Index 0 marks the first item of a new list, so the previous list is dropped.
                if (list.IndexCurrentItem == 0)
                {
                    exported.Clear();
                }
                // Null items are not recorded, so a list sent without a real item leaves nothing
                // to append.
                if (list.CurrentItem != null)
                {
                    exported.Add(list.CurrentItem);
                }
                return 1;
            }

            public override bool ExportAppendMetadata(string guid, ref GarlaDor.ModelInternal.dotClientId_t clientId)
            {
                // A missing entry is created first, then the exported strings go after anything
                // already stored under that Guid.
                if (!metadata.ContainsKey(guid))
                {
                    metadata[guid] = new List<string>();
                }
                metadata[guid].AddRange(exported);
                return true;
            }
        }
    }
}
