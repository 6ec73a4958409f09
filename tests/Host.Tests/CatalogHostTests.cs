using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarlaDor.Catalogs;
using Xunit;

namespace Host.Tests
{
    /// <summary>The catalogs API through the host stand-in, its catalogs written as plain files into the model folder.</summary>
    [Collection("Host")]
    public class CatalogHostTests
    {
        /// <summary>
        /// The collection fixture, shared by every test in the "Host" collection. It supplies the
        /// model folder that the catalog files go into.
        /// </summary>
        private readonly HostFixture host;

        public CatalogHostTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void RebarsAreReadFromTheModelFolder()
        {
            // A single rebar line, whose second field is the grade read back below.
            Write("rebar_database.inp", "EN A500HW 10 Main 10 10.5 20 0.617 78.5 0 20 100 0 20 100 0 20 100");

            RebarItemEnumerator rebars = new CatalogHandler().GetRebarItems();

            Assert.True(rebars.MoveNext());
            Assert.Equal("A500HW", rebars.Current.Grade);
        }

        [Fact]
        public void ProfilesAreListedAndSelectedWithACrossSection()
        {
            Write("profiles.txt", "HEA200;library;PROFILE_I;Steel|I profiles|;HEIGHT h 190,WIDTH b 200;-100 -95,100 -95,100 95,-100 95|-5 -5,5 -5,5 5", "PL;parametric;PROFILE_PL;Plates|;;");

            ProfileItemEnumerator profiles = new CatalogHandler().GetProfileItems();
            // Two lines give two items: the library HEA200 and the parametric PL.
            Assert.Equal(2, profiles.GetSize());
            Assert.True(profiles.MoveNext());
            var hea = Assert.IsType<LibraryProfileItem>(profiles.Current);
            Assert.Equal(ProfileItem.ProfileItemTypeEnum.PROFILE_I, hea.ProfileItemType);
            // The first parameter, "HEIGHT h 190", supplies the value 190.
            Assert.Equal(190, ((ProfileItemParameter)hea.aProfileItemParameters[0]).Value);
            Assert.True(profiles.MoveNext());
            Assert.IsType<ParametricProfileItem>(profiles.Current);

            Assert.True(new ParametricProfileItem().SelectByPrefix("PL"));
            Assert.False(new LibraryProfileItem().Select("HEA999"));
            var section = new CrossSection("HEA200");
            Assert.True(section.Select());
            // The outer contour "-100 -95,100 -95,100 95,-100 95" has four points, and the third
            // point, (100,95), has Y 95. The single inner contour comes from the part after the
            // "|".
            Assert.Equal(4, section.OuterSurface.Count);
            Assert.Equal(95, section.OuterSurface[2].Y);
            Assert.Single(section.InnerSurfaces);
            // Selecting again gives the same contours, not the earlier ones and the new.
            Assert.True(section.Select());
            // The count stays 1 after a second Select, so the contours are replaced, not appended.
            Assert.Single(section.InnerSurfaces);
        }

        [Fact]
        public void MaterialsAreListedSelectedAndInserted()
        {
            Write("materials.txt", "S355J2;MATERIAL_STEEL;7850;7850;210000;0.3;1.2E-05");

            var inserted = new MaterialItem { MaterialName = "C30/37", Type = MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE, ProfileDensity = 2500 };
            Assert.True(inserted.Insert());
            // The second Insert of the same name fails.
            Assert.False(inserted.Insert());
            MaterialItemEnumerator materials = new CatalogHandler().GetMaterialItems();
            // The file's S355J2 plus the inserted C30/37 make 2.
            Assert.Equal(2, materials.GetSize());

            var steel = new MaterialItem();
            Assert.True(steel.Select("S355J2"));
            Assert.Equal(210000, steel.ModulusOfElasticity);
            var concrete = new MaterialItem();
            Assert.True(concrete.Select("C30/37"));
            Assert.Equal(2500, concrete.ProfileDensity);
            Assert.False(new MaterialItem().Select("C99"));
            Assert.Equal(79, MaterialItem.MaterialNameMaxLength());
        }

        [Fact]
        public void BoltStandardsListTheirSizesAndLengths()
        {
            Write("bolts.txt", "8.8XOX;16;BOLT;40", "8.8XOX;20;BOLT;50 60");

            BoltItemEnumerator bolts = new CatalogHandler().GetBoltItems();
            // Two MoveNext calls reach the second line, the size-20 record. Its lengths field "50
            // 60" is split on the space.
            Assert.True(bolts.MoveNext() && bolts.MoveNext());
            Assert.Equal("8.8XOX", bolts.Current.Standard);
            Assert.Equal(20, bolts.Current.Size);
            Assert.Equal(new[] { 50.0, 60.0 }, bolts.Current.Lengths);
            // Size 24 has no line for this standard, so the list of lengths is empty.
            Assert.Empty(new BoltItem { Standard = "8.8XOX", Size = 24 }.Lengths);
        }

        [Fact]
        public void ComponentsShapesPrintersUserPropertiesAndFinishesAreListed()
        {
            Write("components.txt", "Base plate;1047;CONNECTION;Base plate (1047);Column base;j1047");
            Write("shapes.txt", "Window_900;ID-WINDOW-900;1");
            Write("printers.txt", "PDF A3;pdf;pdf;420;297");
            Write("userproperties.txt", "USER_FIELD_1;Comment;2;FIELDTYPE_TEXT;PART", "WELD_NOTE;Note;2;FIELDTYPE_TEXT;WELD");
            Write("finishes.txt", "HDG;Hot-dip galvanized");

            ComponentItemEnumerator components = new CatalogHandler().GetComponentItems();
            Assert.True(components.MoveNext());
            Assert.Equal(1047, components.Current.Number);
            ShapeItemEnumerator shapes = new CatalogHandler().GetShapeItems();
            Assert.True(shapes.MoveNext());
            Assert.True(shapes.Current.IsSolid);
            var shape = new ShapeItem();
            Assert.True(shape.Select("Window_900"));
            Assert.Equal("ID-WINDOW-900", shape.Guid);
            Assert.False(new ShapeItem().Select("Door"));
            PrinterItemEnumerator printers = new CatalogHandler().GetPrinterItems();
            Assert.True(printers.MoveNext());
            Assert.Equal(297, printers.Current.PrintAreaHeigth);
            UserPropertyItemEnumerator properties = new CatalogHandler().GetUserPropertyItems(CatalogObjectTypeEnum.PART);
            // Only the PART line counts; the WELD line belongs to another object type.
            Assert.Equal(1, properties.GetSize());
            Assert.True(properties.MoveNext());
            Assert.Equal("Comment", properties.Current.Label);
            Assert.Equal(UserPropertyFieldTypeEnum.FIELDTYPE_TEXT, properties.Current.FieldType);
            Assert.False(new UserPropertyItem { Name = "NOPE" }.Select());
            Assert.Equal("Hot-dip galvanized", CatalogHandler.GetSteelFinishItems().Single().Description);
        }

        [Fact]
        public void ExportedCatalogItemsAreImportedFromAFolder()
        {
            Write("bolts.txt", "8.8XOX;20;BOLT;50 60", "HS10;16;STUD;100");
            Write("profiles.txt", "HEA200;library;PROFILE_I;Steel|;HEIGHT h 190;");
            string folder = Directory.CreateDirectory(Path.Combine(host.ModelFolder, "exchange")).FullName;

            // ExportBoltStandard takes the file path by ref.
            string file = Path.Combine(folder, "8.8XOX");
            Assert.True(new BoltItem { Standard = "8.8XOX", Size = 20 }.ExportBoltStandard(ref file));
            Assert.True(new CatalogHandler().ExportProfileItems(new[] { "HEA200" }, folder, "HEA200.lis"));
            // Overwriting the catalog files removes the exported items, so the later lookups can
            // only succeed through the import. With no lines, the profiles file is left empty.
            Write("bolts.txt", "HS10;16;STUD;100");
            Write("profiles.txt");
            Assert.True(new CatalogHandler().ImportBoltItems(folder));
            Assert.True(new CatalogHandler().ImportLibraryProfileItems(folder));

            Assert.Equal(new[] { 50.0, 60.0 }, new BoltItem { Standard = "8.8XOX", Size = 20 }.Lengths);
            // 2 = the HS10 line still in the file plus the imported 8.8XOX size 20.
            Assert.Equal(2, new CatalogHandler().GetBoltItems().GetSize());
            Assert.True(new LibraryProfileItem().Select("HEA200"));
        }

        /// <summary>
        /// Each call replaces the whole file. Since the model folder is shared, every test writes
        /// the catalog content it depends on.
        /// </summary>
        private void Write(string file, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(host.ModelFolder, file), lines);
        }
    }
}
