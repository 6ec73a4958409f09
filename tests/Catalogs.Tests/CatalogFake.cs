/*
 * Answers the delegate calls the catalog code makes, using fixed data. Profiles and materials are
 * paged one item per call, starting from IndexToStart. Bolts, components, shapes, printers and
 * user properties come in one batch with the more-left flag at 0. Each select fills its ref struct
 * for one known name only and returns 0 for any other. ModelPath, UserPropertyObjectTypes and
 * ShapeMetadata are public so that tests can set the model folder, read back the object types
 * asked for, and share shape metadata with the model fake.
 */
using System.Collections.Generic;
using GarlaDor.CatalogInternal;
using GarlaDor.RemotingHelper;
using Xunit;

namespace GarlaDor.Catalogs.Tests
{
    /// <summary>
    /// The host's catalog as a fake answering ICDelegate in this process: each enumeration gives
    /// its items one per batch, as the host pages them, and selects answer by name.
    /// </summary>
    internal class CatalogFake : GenericDelegateFake<ReturnDefaultStrategy>
    {
        /// <summary>
        /// Handed back by ExportGetModelPath; the rebar and mesh tests point it at a temporary
        /// folder holding their database files.
        /// </summary>
        public string ModelPath = string.Empty;
        /// <summary>
        /// One entry per user property enumeration call, in call order, holding the object type the
        /// caller passed.
        /// </summary>
        public List<int> UserPropertyObjectTypes = new List<int>();

        /// <summary>
        /// Entry i answers the call whose IndexToStart is i, so the array lengths set how many
        /// batches are paged out.
        /// </summary>
        private static readonly string[] Profiles = { "HEA200", "PL" };
        private static readonly string[] Materials = { "S355J2", "C30/37" };

        public override int ExportEnumerateProfiles(ref dotcatProfileItemEnumerator_t e)
        {
            // IndexToStart picks the single item of this batch: 0 gives HEA200 with the more-left
            // flag 1, and 1 gives PL with the flag 0. An index of 2 or more would run past
            // Profiles, so callers must stop once the flag is 0.
            int i = e.IndexToStart;
            // Arrays are made fresh on each call with room for 300 entries, though only index 0 is
            // filled, as nProfileItems says.
            e.aProfileItemNames = new dotcatProfileName_t[300];
            e.aProfileTreePaths = new dotcatProfileTreePath_t[300];
            e.aProfileItemTypes = new int[300];
            e.aProfileItemProfileTypes = new int[300];
            e.nProfileItems = 1;
            e.aProfileItemNames[0].aName = Profiles[i];
            // The first path ends in a segment that is not the profile's name, and the second ends
            // in an empty segment. CatalogRuleTests expects the profile name in that last place in
            // both cases.
            e.aProfileTreePaths[0].aTreePath = i == 0 ? "Steel|I profiles|old" : "Plates|";
            // In the enumeration test, type 1 for HEA200 comes back as a LibraryProfileItem and
            // type 0 for PL as a ParametricProfileItem.
            e.aProfileItemTypes[0] = i == 0 ? 1 : 0;
            e.aProfileItemProfileTypes[0] = i == 0 ? (int)ProfileItem.ProfileItemTypeEnum.PROFILE_I : (int)ProfileItem.ProfileItemTypeEnum.PROFILE_PL;
            e.MoreProfilesItemsLeft = i + 1 < Profiles.Length ? 1 : 0;
            return 1;
        }

        public override int ExportSelectProfileItem(ref dotcatProfileItem_t p)
        {
            // Only HEA200 can be selected; any other name returns 0 and leaves p as it came.
            if (p.ProfileName.aName != "HEA200")
            {
                return 0;
            }
            p.ProfileItemType = ProfileItem.ProfileItemTypeEnum.PROFILE_I;
            p.nProfileItemParameters = 1;
            // Writes into the parameter array the caller supplied instead of allocating one, so
            // that array needs at least one slot.
            p.aProfileItemParameters[0] = new dotcatProfileItemParameter_t { aProperty = "HEIGHT", aSymbol = "h", Value = 190 };
            return 1;
        }

        public override int ExportEnumerateMaterials(ref dotcatMaterialItemEnumerator_t e)
        {
            // Paged like profiles: 0 gives S355J2 as steel with more left, and 1 gives C30/37 as
            // concrete and ends the paging.
            int i = e.IndexToStart;
            e.aMaterialItemNames = new dotcatMaterialName_t[500];
            e.aMaterialItemTypes = new int[500];
            e.nMaterialItems = 1;
            e.aMaterialItemNames[0].aName = Materials[i];
            e.aMaterialItemTypes[0] = i == 0 ? (int)MaterialItem.MaterialItemTypeEnum.MATERIAL_STEEL : (int)MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE;
            e.MoreMaterialItemsLeft = i + 1 < Materials.Length ? 1 : 0;
            return 1;
        }

        public override int ExportSelectMaterialItem(ref dotcatMaterialItem_t m)
        {
            // Only S355J2 selects, so C30/37 can be enumerated and still fail a select by name.
            if (m.MaterialName.aName != "S355J2")
            {
                return 0;
            }
            m.MaterialType = MaterialItem.MaterialItemTypeEnum.MATERIAL_STEEL;
            m.ProfileDensity = 7850;
            m.ModulusOfElasticity = 210000;
            return 1;
        }

        /// <summary>
        /// IndexToStart is not read, so every call gives the same two bolts; the flag of 0 stops
        /// the caller from asking again.
        /// </summary>
        public override int ExportEnumerateBolts(ref dotcatBoltItemEnumerator_t e)
        {
            e.aBoltItemNames = new dotcatBoltName_t[500];
            e.aBoltItemTypes = new int[500];
            e.aBoltItemSizes = new double[500];
            e.nBoltItems = 2;
            // Both bolts share one grade and differ only in size, 16 and 20, which is what the
            // length lookup keys on.
            e.aBoltItemNames[0].aName = "8.8XOX";
            e.aBoltItemNames[1].aName = "8.8XOX";
            e.aBoltItemSizes[0] = 16;
            e.aBoltItemSizes[1] = 20;
            e.MoreBoltItemsLeft = 0;
            return 1;
        }

        public override int ExportEnumerateBoltLengths(string Grade, double Size, ref List<double> BoltLengths)
        {
            // Appends to the caller's list, so that list must be non-null. Size 20 adds 50 and 60;
            // any other size adds 40.
            BoltLengths.AddRange(Size == 20 ? new[] { 50.0, 60.0 } : new[] { 40.0 });
            return 1;
        }

        public override int ExportEnumerateComponents(ref dotcatComponentItemEnumerator_t e)
        {
            e.aComponentItemNumbers = new int[100];
            e.aComponentItemTypes = new int[100];
            e.aComponentItemVersionNumbers = new int[100];
            e.aComponentItemNames = new dotcatComponentName_t[100];
            e.aComponentItemUINames = new dotcatComponentName_t[100];
            e.aComponentItemDescriptions = new dotcatComponentDescription_t[100];
            e.aAttributeFileExtensions = new dotcatComponentName_t[100];
            e.nComponentItems = 1;
            e.aComponentItemNumbers[0] = 144;
            e.aComponentItemNames[0].aName = "Base plate";
            e.aComponentItemUINames[0].aName = "Base plate (1047)";
            e.aComponentItemDescriptions[0].aDescription = "Column base";
            e.aAttributeFileExtensions[0].aName = "j144";
            e.MoreComponentItemsLeft = 0;
            return 1;
        }

        public override int EnumerateShapes(ref dotcatShapeEnumerator_t e)
        {
            dotcatShapeEnumData_t shape = new dotcatShapeEnumData_t();
            shape.ShapeName.aName = "Window_900";
            shape.ShapeGuid.aGuid = "ID-WINDOW-900";
            shape.Fingerprint.aFingerprint = "fp";
            shape.Solidity = 1;
            e.aData = new List<dotcatShapeEnumData_t> { shape };
            e.nShapes = 1;
            e.MoreShapesLeft = 0;
            return 1;
        }

        public override int SelectShape(ref dotcatShape_t s)
        {
            // Only Window_900 matches, so a select of Door fails.
            if (s.Name.aName != "Window_900")
            {
                return 0;
            }
            s.TypeGuid.aGuid = "ID-WINDOW-900";
            s.IsSolid = 1;
            return 1;
        }

        /// <summary>The model's shape metadata by shape Guid: key and four value strings for each entry.</summary>
        public Dictionary<string, List<string>> ShapeMetadata = new Dictionary<string, List<string>>();

        public override int InsertShape(ref dotcatShape_t input, ref dotcatShape_t result, bool allowGeoDuplicates)
        {
            // The result starts as a copy of the input and then takes a Guid built from the name.
            // For example, Door_800 becomes ID-Door_800, the key the job tests store handle points
            // under.
            result = input;
            result.TypeGuid.aGuid = "ID-" + input.Name.aName;
            return 1;
        }

        /// <summary>A modify or rename that drops the shape's metadata, as the native one may.</summary>
        public override int ModifyShape(ref dotcatShape_t input, ref dotcatShape_t result)
        {
            result = input;
            // Removal is keyed on the input's Guid, in the same dictionary the model fake reads
            // metadata from and appends to.
            ShapeMetadata.Remove(input.TypeGuid.aGuid);
            return 1;
        }

        public override int RenameShape(ref dotcatShape_t input, string name)
        {
            // Only the name is written and the Guid is kept, so the metadata key stays the same
            // after a rename.
            input.Name.aName = name;
            ShapeMetadata.Remove(input.TypeGuid.aGuid);
            return 1;
        }

        public override int ExportEnumeratePrinters(ref dotcatPrinterItemEnumerator_t e)
        {
            e.aPrinterItemNames = new dotcatPrinterName_t[100];
            e.aPrinterItemDevices = new dotcatPrinterDevice_t[100];
            e.aPrinterItemExtensions = new dotcatPrinterExtension_t[100];
            e.aPrinterItemWidths = new double[100];
            e.aPrinterItemHeights = new double[100];
            e.nPrinterItems = 1;
            e.aPrinterItemNames[0].aName = "PDF A3";
            e.aPrinterItemDevices[0].aDevice = "pdf";
            e.aPrinterItemExtensions[0].aExtension = "pdf";
            e.aPrinterItemWidths[0] = 420;
            e.aPrinterItemHeights[0] = 297;
            e.MorePrinterItemsLeft = 0;
            return 1;
        }

        public override int ExportEnumerateUserProperties(ref dotcatUserPropertyItemEnumerator_t e)
        {
            // Recorded before anything is filled, so a test can check the type passed whatever it
            // does with the results.
            UserPropertyObjectTypes.Add(e.ObjectType);
            e.aUserPropertyItemNames = new dotcatUserPropertyName_t[500];
            e.aUserPropertyItemTypes = new int[500];
            e.nUserPropertyItems = 1;
            e.aUserPropertyItemNames[0].aName = "USER_FIELD_1";
            e.aUserPropertyItemTypes[0] = 2;
            e.MoreUserPropertyItemsLeft = 0;
            return 1;
        }

        public override int ExportSelectUserPropertyItem(ref dotcatUserPropertyItem_t u)
        {
            // Only USER_FIELD_1 selects; the label, field type, level and unique flag filled here
            // are what the user property test reads back.
            if (u.Name != "USER_FIELD_1")
            {
                return 0;
            }
            u.Label = "Comment";
            u.Type = 2;
            u.FieldType = (int)UserPropertyFieldTypeEnum.FIELDTYPE_TEXT;
            u.Level = (int)UserPropertyLevelEnum.LEVEL_PROJECT;
            u.Unique = 1;
            return 1;
        }

        public override int ExportGetModelPath(ref string Path)
        {
            Path = ModelPath;
            return 1;
        }
    }
}
