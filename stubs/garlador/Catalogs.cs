// Stand-in for the CAD application's catalogs (profiles, materials, bolts, components, shapes, printers, user properties, finishes), kept in plain files in the model folder, and the model path the catalogs API asks for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;
using GarlaDor.Catalogs;
using GarlaDor.Internal;

namespace GarlaDorHost
{
    /// <summary>A catalog entry point as the native library hands it on: its first three arguments.</summary>
    public delegate int CatalogEntry(IntPtr first, IntPtr second, IntPtr third);

    public sealed partial class Application
    {
        private const string ProfilesFile = "profiles.txt", MaterialsFile = "materials.txt", BoltsFile = "bolts.txt", ComponentsFile = "components.txt";
        private const string ShapesFile = "shapes.txt", PrintersFile = "printers.txt", UserPropertiesFile = "userproperties.txt", FinishesFile = "finishes.txt";

        /// <summary>The model path goes into the caller's buffer of this many characters.</summary>
        private const int ModelPathLength = 1024;

        /// <summary>A material name fills its struct's buffer but for the ending zero.</summary>
        private const int MaterialNameLength = 79;

        private const string ParametricProfile = "parametric";

        /// <summary>Keeps the three-argument handlers alive while the native library holds them.</summary>
        private readonly List<CatalogEntry> catalogHandlers = new List<CatalogEntry>();

        [DllImport("garlador_application.dll", EntryPoint = "garlador_register")]
        private static extern int RegisterEntry(string entry, CatalogEntry handler);

        /// <summary>
        /// The model path, and the catalogs: one file a catalog in the model folder, one line an
        /// item, its fields split at ';' (the README gives each file's fields). Enumerations page
        /// them out from the caller's start index, as many as the struct has slots; inserts and
        /// imports write the file; exports write the items' lines to the file named.
        /// </summary>
        partial void RegisterCatalogs()
        {
            Register("dotdiaGetModelPath", (buffer, unused) => WriteString(buffer, ModelPathLength, ModelFolder));
            RegisterProfileCatalog();
            RegisterMaterialCatalog();
            RegisterBoltCatalog();
            RegisterComponentCatalog();
            RegisterShapeCatalog();
            Register("dotcatExportEnumeratePrinters", Struct((ref dotcatPrinterItemEnumerator_t enumerator) =>
            {
                List<string[]> page = CatalogPage(ReadCatalog(PrintersFile), enumerator.IndexToStart, enumerator.aPrinterItemNames.Length, out enumerator.MorePrinterItemsLeft);
                for (int i = 0; i < page.Count; i++)
                {
                    enumerator.aPrinterItemNames[i].aName = ItemField(page[i], 0);
                    enumerator.aPrinterItemDevices[i].aDevice = ItemField(page[i], 1);
                    enumerator.aPrinterItemExtensions[i].aExtension = ItemField(page[i], 2);
                    enumerator.aPrinterItemWidths[i] = ItemNumber(page[i], 3);
                    enumerator.aPrinterItemHeights[i] = ItemNumber(page[i], 4);
                }
                enumerator.nPrinterItems = page.Count;
                return 1;
            }));
            RegisterUserPropertyCatalog();
            Register("tsReadFinishes", (finishes, descriptions, length) =>
            {
                List<string[]> items = ReadCatalog(FinishesFile);
                Marshal.WriteIntPtr(finishes, Give(items.Select(item => Marshal.StringToCoTaskMemAnsi(ItemField(item, 0))).ToArray()));
                Marshal.WriteIntPtr(descriptions, Give(items.Select(item => Marshal.StringToCoTaskMemAnsi(ItemField(item, 1))).ToArray()));
                Marshal.WriteInt32(length, items.Count);
                return 1;
            });
        }

        private void RegisterProfileCatalog()
        {
            Register("dotcatExportEnumerateProfiles", Struct((ref dotcatProfileItemEnumerator_t enumerator) =>
            {
                // The enumerator asks for all profiles (0), the parametric ones (1) or the library ones (2).
                int kind = enumerator.ProfileEnumeratorType;
                List<string[]> found = ReadCatalog(ProfilesFile).Where(profile => kind == 0 || kind == (IsParametricProfile(profile) ? 1 : 2)).ToList();
                List<string[]> page = CatalogPage(found, enumerator.IndexToStart, enumerator.aProfileItemNames.Length, out enumerator.MoreProfilesItemsLeft);
                for (int i = 0; i < page.Count; i++)
                {
                    enumerator.aProfileItemNames[i].aName = ItemField(page[i], 0);
                    // The API's profile kinds: 0 parametric, 1 library.
                    enumerator.aProfileItemTypes[i] = IsParametricProfile(page[i]) ? 0 : 1;
                    enumerator.aProfileItemProfileTypes[i] = ItemEnumeration<ProfileItem.ProfileItemTypeEnum>(page[i], 2);
                    enumerator.aProfileTreePaths[i].aTreePath = ItemField(page[i], 3);
                }
                enumerator.nProfileItems = page.Count;
                return 1;
            }));
            Register("dotcatExportSelectProfileItem", Struct((ref dotcatProfileItem_t profile) => SelectCatalogProfile(ref profile, false)));
            Register("dotcatExportSelectParametricProfileItemByPrefix", Struct((ref dotcatProfileItem_t profile) => SelectCatalogProfile(ref profile, true)));
            Register("dotcatExportGetProfileCrossSection", Struct<dotcatCrossSection_t>(GetCatalogCrossSection));
            Register("dotcatExportProfileItemsToFile", (names, folder, file) =>
            {
                var batch = Marshal.PtrToStructure<dotcatProfileNames_t>(names);
                var wanted = batch.aProfileItemNames.Take(batch.TotalItemsInCurrentBatch).Select(name => name.aName).ToList();
                List<string[]> profiles = ReadCatalog(ProfilesFile).Where(profile => wanted.Contains(ItemField(profile, 0))).ToList();
                // The first batch starts the file, the later ones add to it.
                WriteCatalogLines(Path.Combine(Marshal.PtrToStringAnsi(folder), Marshal.PtrToStringAnsi(file)), profiles, batch.CurrentIndex > 0);
                return profiles.Count == wanted.Count ? 1 : 0;
            });
            Register("dotcatExportImportLibraryProfilesFromFolder", ImportCatalogItems(ProfilesFile, "*.lis"));
            // Every change is written to the catalog files at once: there is nothing left to save.
            Register("dotcatExportSaveProfileDatabase", (unused, unusedToo) => 1);
        }

        /// <summary>
        /// The profile named (only a parametric one for a prefix): its profile type, tree path and
        /// parameters. The catalog keeps no numbered cross sections.
        /// </summary>
        private int SelectCatalogProfile(ref dotcatProfileItem_t profile, bool parametric)
        {
            string name = profile.ProfileName.aName;
            string[] found = ReadCatalog(ProfilesFile).FirstOrDefault(item => ItemField(item, 0) == name && (!parametric || IsParametricProfile(item)));
            if (found == null)
            {
                return 0;
            }
            profile.ProfileItemType = (ProfileItem.ProfileItemTypeEnum)ItemEnumeration<ProfileItem.ProfileItemTypeEnum>(found, 2);
            profile.ProfileTreePath.aTreePath = ItemField(found, 3);
            string[] parameters = ItemField(found, 4).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Take(profile.aProfileItemParameters.Length).ToArray();
            for (int i = 0; i < parameters.Length; i++)
            {
                string[] parts = parameters[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                profile.aProfileItemParameters[i] = new dotcatProfileItemParameter_t { aProperty = ItemField(parts, 0), aSymbol = ItemField(parts, 1), Value = ItemNumber(parts, 2) };
            }
            profile.nProfileItemParameters = parameters.Length;
            profile.NumberOfCrossSections = 0;
            return 1;
        }

        /// <summary>
        /// The contour at the section's index (0 the outer one, then the holes) of the profile
        /// named, and how many contours it has.
        /// </summary>
        private int GetCatalogCrossSection(ref dotcatCrossSection_t section)
        {
            string name = section.Profile.aName;
            string[] profile = ReadCatalog(ProfilesFile).FirstOrDefault(item => ItemField(item, 0) == name);
            string[] contours = ItemField(profile ?? new string[0], 5).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (section.Index < 0 || section.Index >= contours.Length)
            {
                return 0;
            }
            string[] points = contours[section.Index].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Take(section.aCrossSectionPoints.Length).ToArray();
            for (int i = 0; i < points.Length; i++)
            {
                string[] coordinates = points[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                section.aCrossSectionPoints[i] = new dotCrossSectionPoint_t { Point = new dotPoint_t { X = ItemNumber(coordinates, 0), Y = ItemNumber(coordinates, 1) } };
            }
            section.NumberOfPoints = points.Length;
            section.MaxContours = contours.Length;
            return 1;
        }

        private static bool IsParametricProfile(string[] profile)
        {
            return ItemField(profile, 1).Equals(ParametricProfile, StringComparison.OrdinalIgnoreCase);
        }

        private void RegisterMaterialCatalog()
        {
            Register("dotcatExportEnumerateMaterials", Struct((ref dotcatMaterialItemEnumerator_t enumerator) =>
            {
                List<string[]> page = CatalogPage(ReadCatalog(MaterialsFile), enumerator.IndexToStart, enumerator.aMaterialItemNames.Length, out enumerator.MoreMaterialItemsLeft);
                for (int i = 0; i < page.Count; i++)
                {
                    enumerator.aMaterialItemNames[i].aName = ItemField(page[i], 0);
                    enumerator.aMaterialItemTypes[i] = ItemEnumeration<MaterialItem.MaterialItemTypeEnum>(page[i], 1);
                }
                enumerator.nMaterialItems = page.Count;
                return 1;
            }));
            Register("dotcatExportSelectMaterialItem", Struct((ref dotcatMaterialItem_t material) =>
            {
                string name = material.MaterialName.aName;
                string[] found = ReadCatalog(MaterialsFile).FirstOrDefault(item => ItemField(item, 0) == name);
                if (found == null)
                {
                    return 0;
                }
                material.MaterialType = (MaterialItem.MaterialItemTypeEnum)ItemEnumeration<MaterialItem.MaterialItemTypeEnum>(found, 1);
                material.ProfileDensity = ItemNumber(found, 2);
                material.PlateDensity = ItemNumber(found, 3);
                material.ModulusOfElasticity = ItemNumber(found, 4);
                material.PoissonsRatio = ItemNumber(found, 5);
                material.ThermalDilatation = ItemNumber(found, 6);
                material.DesignCode = (int)ItemNumber(found, 7);
                material.AliasName1.aName = ItemField(found, 8);
                material.AliasName2.aName = ItemField(found, 9);
                material.AliasName3.aName = ItemField(found, 10);
                return 1;
            }));
            Register("dotcatExportInsertMaterialItem", Struct((ref dotcatMaterialItem_t material) =>
            {
                string name = material.MaterialName.aName;
                List<string[]> items = ReadCatalog(MaterialsFile);
                if (string.IsNullOrEmpty(name) || items.Any(item => ItemField(item, 0) == name))
                {
                    return 0;
                }
                items.Add(new[] { name, material.MaterialType.ToString() }
                    .Concat(new[] { material.ProfileDensity, material.PlateDensity, material.ModulusOfElasticity, material.PoissonsRatio, material.ThermalDilatation, material.DesignCode }.Select(value => value.ToString(CultureInfo.InvariantCulture)))
                    .Concat(new[] { material.AliasName1.aName, material.AliasName2.aName, material.AliasName3.aName })
                    .ToArray());
                WriteCatalogLines(Path.Combine(ModelFolder, MaterialsFile), items, false);
                return 1;
            }));
            Register("dotcatExportMaterialNameMaxLength", (unused, unusedToo) => MaterialNameLength);
            Register("dotcatExportMaterialItemToFile", (material, file) =>
                ExportCatalogItems(MaterialsFile, file, Marshal.PtrToStructure<dotcatMaterialItem_t>(material).MaterialName.aName));
            Register("dotcatExportImportMaterialsFromFolder", ImportCatalogItems(MaterialsFile, "*.lis"));
        }

        private void RegisterBoltCatalog()
        {
            Register("dotcatExportEnumerateBolts", Struct((ref dotcatBoltItemEnumerator_t enumerator) =>
            {
                List<string[]> page = CatalogPage(ReadCatalog(BoltsFile), enumerator.IndexToStart, enumerator.aBoltItemNames.Length, out enumerator.MoreBoltItemsLeft);
                for (int i = 0; i < page.Count; i++)
                {
                    enumerator.aBoltItemNames[i].aName = ItemField(page[i], 0);
                    enumerator.aBoltItemSizes[i] = ItemNumber(page[i], 1);
                    enumerator.aBoltItemTypes[i] = ItemEnumeration<BoltItem.BoltItemTypeEnum>(page[i], 2);
                }
                enumerator.nBoltItems = page.Count;
                return 1;
            }));
            Register("dotcatExportEnumerateBoltLengths", Struct((ref dotcatBoltLengthEnumerator_t enumerator) =>
            {
                string standard = enumerator.BoltGrade.aName;
                double size = enumerator.BoltSize;
                string[] found = ReadCatalog(BoltsFile).FirstOrDefault(item => ItemField(item, 0) == standard && ItemNumber(item, 1) == size);
                string[] lengths = ItemField(found ?? new string[0], 3).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                enumerator.nBoltLengthItems = Math.Min(lengths.Length, enumerator.aBoltItemLengths.Length);
                for (int i = 0; i < enumerator.nBoltLengthItems; i++)
                {
                    enumerator.aBoltItemLengths[i] = ItemNumber(lengths, i);
                }
                // The API asks again for as long as it is answered success with no lengths.
                return enumerator.nBoltLengthItems > 0 ? 1 : 0;
            }));
            Register("dotcatExportBoltAssemblyToFile", (export, unused) =>
            {
                var bolt = Marshal.PtrToStructure<dotcatBoltItemExport_t>(export);
                return ExportCatalogItems(BoltsFile, bolt.aFileName, bolt.aStandard);
            });
            Register("dotcatExportImportBoltAssembliesFromFolder", ImportCatalogItems(BoltsFile, "*.bass"));
        }

        private void RegisterComponentCatalog()
        {
            Register("dotcatExportEnumerateComponents", Struct((ref dotcatComponentItemEnumerator_t enumerator) =>
            {
                List<string[]> page = CatalogPage(ReadCatalog(ComponentsFile), enumerator.IndexToStart, enumerator.aComponentItemNames.Length, out enumerator.MoreComponentItemsLeft);
                for (int i = 0; i < page.Count; i++)
                {
                    enumerator.aComponentItemNames[i].aName = ItemField(page[i], 0);
                    enumerator.aComponentItemNumbers[i] = (int)ItemNumber(page[i], 1);
                    enumerator.aComponentItemTypes[i] = ItemEnumeration<ComponentItem.ComponentTypeEnum>(page[i], 2);
                    enumerator.aComponentItemUINames[i].aName = ItemField(page[i], 3);
                    enumerator.aComponentItemDescriptions[i].aDescription = ItemField(page[i], 4);
                    enumerator.aAttributeFileExtensions[i].aName = ItemField(page[i], 5);
                    enumerator.aComponentItemVersionNumbers[i] = (int)ItemNumber(page[i], 6);
                }
                enumerator.nComponentItems = page.Count;
                return 1;
            }));
            Register("dotcatExportCustomComponentItemToFile", (component, file) =>
                ExportCatalogItems(ComponentsFile, file, Marshal.PtrToStructure<dotcatComponentName_t>(component).aName));
            Register("dotcatExportImportCustomComponentsFromPath", ImportCatalogItems(ComponentsFile, "*.uel"));
        }

        private void RegisterShapeCatalog()
        {
            Register("dotcatEnumerateShapes", Struct((ref dotcatInteropShapeEnumerator_t enumerator) =>
            {
                // The records go into the caller's buffer of MaxChunkSize records.
                List<string[]> page = CatalogPage(ReadCatalog(ShapesFile), enumerator.IndexToStart, enumerator.MaxChunkSize, out enumerator.MoreShapesLeft);
                int size = Marshal.SizeOf<dotcatShapeEnumData_t>();
                for (int i = 0; i < page.Count; i++)
                {
                    var shape = new dotcatShapeEnumData_t { Solidity = (int)ItemNumber(page[i], 2) };
                    shape.ShapeName.aName = ItemField(page[i], 0);
                    shape.ShapeGuid.aGuid = ItemField(page[i], 1);
                    Marshal.StructureToPtr(shape, enumerator.aData + i * size, false);
                }
                enumerator.nShapes = page.Count;
                return 1;
            }));
            Register("dotcatSelectShape", Struct((ref dotcatShape_t shape) =>
            {
                string name = shape.Name.aName;
                string[] found = ReadCatalog(ShapesFile).FirstOrDefault(item => ItemField(item, 0) == name);
                if (found == null)
                {
                    return 0;
                }
                shape.TypeGuid.aGuid = ItemField(found, 1);
                shape.IsSolid = (int)ItemNumber(found, 2);
                return 1;
            }));
        }

        private void RegisterUserPropertyCatalog()
        {
            Register("dotcatExportEnumerateUserProperties", Struct((ref dotcatUserPropertyItemEnumerator_t enumerator) =>
            {
                // Object type 0 asks for every user property; a property with no object types listed is of every type.
                int objectType = enumerator.ObjectType;
                List<string[]> found = ReadCatalog(UserPropertiesFile).Where(property => objectType == 0 || UserPropertyObjectTypes(property).Count == 0 || UserPropertyObjectTypes(property).Contains(objectType)).ToList();
                List<string[]> page = CatalogPage(found, enumerator.IndexToStart, enumerator.aUserPropertyItemNames.Length, out enumerator.MoreUserPropertyItemsLeft);
                for (int i = 0; i < page.Count; i++)
                {
                    enumerator.aUserPropertyItemNames[i].aName = ItemField(page[i], 0);
                    enumerator.aUserPropertyItemTypes[i] = (int)ItemNumber(page[i], 2);
                }
                enumerator.nUserPropertyItems = page.Count;
                return 1;
            }));
            Register("dotcatExportSelectUserPropertyItem", Struct((ref dotcatUserPropertyItem_t property) =>
            {
                string name = property.Name;
                string[] found = ReadCatalog(UserPropertiesFile).FirstOrDefault(item => ItemField(item, 0) == name);
                if (found == null)
                {
                    return 0;
                }
                property.Label = ItemField(found, 1);
                property.Type = (int)ItemNumber(found, 2);
                property.FieldType = ItemEnumeration<UserPropertyFieldTypeEnum>(found, 3);
                return 1;
            }));
        }

        /// <summary>The object types a user property is listed for (its fifth field, names split at spaces).</summary>
        private static List<int> UserPropertyObjectTypes(string[] property)
        {
            return ItemField(property, 4).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(type => ItemEnumeration<CatalogObjectTypeEnum>(new[] { type }, 0)).ToList();
        }

        private void Register(string entry, CatalogEntry handler)
        {
            catalogHandlers.Add(handler);
            if (RegisterEntry(entry, handler) == 0)
            {
                throw new EntryPointNotFoundException("The API imports no entry " + entry + ".");
            }
        }

        /// <summary>The catalog's items: the file's lines that are not empty, split at ';'; none when there is no file.</summary>
        private List<string[]> ReadCatalog(string file)
        {
            string path = Path.Combine(ModelFolder, file);
            return File.Exists(path) ? File.ReadAllLines(path).Where(line => line.Trim().Length > 0).Select(line => line.Split(';')).ToList() : new List<string[]>();
        }

        private static void WriteCatalogLines(string path, IEnumerable<string[]> items, bool append)
        {
            IEnumerable<string> lines = items.Select(fields => string.Join(";", fields));
            if (append)
            {
                File.AppendAllLines(path, lines);
            }
            else
            {
                File.WriteAllLines(path, lines);
            }
        }

        /// <summary>
        /// Writes the catalog's items named (bolts: of the standard) to the file named (in the
        /// model folder when the name is relative); fails when there is none.
        /// </summary>
        private int ExportCatalogItems(string catalog, IntPtr file, string name)
        {
            return ExportCatalogItems(catalog, Marshal.PtrToStringAnsi(file), name);
        }

        private int ExportCatalogItems(string catalog, string file, string name)
        {
            List<string[]> items = ReadCatalog(catalog).Where(item => ItemField(item, 0) == name).ToList();
            if (items.Count == 0)
            {
                return 0;
            }
            WriteCatalogLines(Path.Combine(ModelFolder, file), items, false);
            return 1;
        }

        /// <summary>
        /// Imports the lines of the file named, or of the folder's files that match the pattern,
        /// into the catalog: each replaces the catalog's item of the same name (bolts: standard and
        /// size). Fails when there is no such file.
        /// </summary>
        private Entry ImportCatalogItems(string catalog, string pattern)
        {
            return (pointer, unused) =>
            {
                string path = Marshal.PtrToStringAnsi(pointer);
                string[] files = File.Exists(path) ? new[] { path } : Directory.Exists(path) ? Directory.GetFiles(path, pattern) : new string[0];
                if (files.Length == 0)
                {
                    return 0;
                }
                int keyFields = catalog == BoltsFile ? 2 : 1;
                List<string[]> items = ReadCatalog(catalog);
                foreach (string[] imported in files.SelectMany(ReadCatalog))
                {
                    items.RemoveAll(item => item.Take(keyFields).SequenceEqual(imported.Take(keyFields)));
                    items.Add(imported);
                }
                WriteCatalogLines(Path.Combine(ModelFolder, catalog), items, false);
                return 1;
            };
        }

        /// <summary>The items from start that fit the slots; more tells how many are left after them.</summary>
        private static List<string[]> CatalogPage(List<string[]> items, int start, int slots, out int more)
        {
            List<string[]> page = items.Skip(start).Take(slots).ToList();
            more = Math.Max(0, items.Count - start - page.Count);
            return page;
        }

        private static string ItemField(string[] fields, int index)
        {
            return index < fields.Length ? fields[index].Trim() : string.Empty;
        }

        private static double ItemNumber(string[] fields, int index)
        {
            return double.TryParse(ItemField(fields, index), NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : 0;
        }

        /// <summary>The field as a value of the API's enumeration, given by its name or number; 0 when it is neither.</summary>
        private static int ItemEnumeration<T>(string[] fields, int index) where T : struct
        {
            return Enum.TryParse(ItemField(fields, index), true, out T value) ? Convert.ToInt32(value) : 0;
        }
    }
}
