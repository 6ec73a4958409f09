using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace GarlaDor.Model.History
{
    /// <summary>
    /// Class for handling model modifications
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D86C1674-8627-468B-9D41-274213DBC2E9")]
    [Serializable]
    public static class ModelHistory
    {
        #region Public Methods

        /// <summary>
        /// Gets all the objects that have been modified after the indicated stamp.
        /// Stamp can be received from previous run of this utility, or by using
        /// function GetCurrentModificationStamp.
        /// </summary>
        /// <param name="ModStamp">Stamp from which modified objects are needed</param>
        /// <returns>Enumerator of modified objects</returns>
        [Obsolete("Use TakeModifications() instead.")]
        public static ModelObjectEnumerator GetModifiedObjects(ModificationStamp ModStamp)
        {
            // The integer stamp pair is passed as is. The string overloads below take the Guid
            // form of a stamp instead.
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_AFTER_STAMP,
                ModStamp.LocalStamp, ModStamp.ServerStamp);
        }

        /// <summary>
        /// Gets all the objects that are of the given type and have been modified after the indicated stamp.
        /// Stamp can be received from previous run of this utility, or by using
        /// function GetCurrentModificationStamp.
        /// </summary>
        /// <param name="ModStamp">Stamp from which modified objects are needed</param>
        /// <param name="Enum">Type of modifed objects to get</param>
        /// <returns>Enumerator of modified objects</returns>
        [Obsolete("Use TakeModifications() instead.")]
        public static ModelObjectEnumerator GetModifiedObjectsWithType(ModificationStamp ModStamp,
                                                                       ModelObject.ModelObjectEnum Enum)
        {
            // The single requested type is wrapped in a one-element array.
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_AFTER_STAMP,
                new ModelObject.ModelObjectEnum[] { Enum },
                ModStamp.LocalStamp, ModStamp.ServerStamp);
        }

        /// <summary>
        /// Gets all the objects that have been deleted after the indicated stamp.
        /// Stamp can be received from previous run of this utility, or by using
        /// function GetCurrentModificationStamp.
        /// </summary>
        /// <param name="ModStamp">Stamp from which deleted objects are needed</param>
        /// <returns>Enumerator of deleted objects</returns>
        [Obsolete("Use TakeModifications() instead.")]
        public static ModelObjectEnumerator GetDeletedObjects(ModificationStamp ModStamp)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.DELETED_OBJECTS_AFTER_STAMP,
                ModStamp.LocalStamp, ModStamp.ServerStamp);
        }

        /// <summary>
        /// Gets all the objects that are of the given type and have been deleted after the indicated stamp.
        /// Stamp can be received from previous run of this utility, or by using
        /// function GetCurrentModificationStamp.
        /// </summary>
        /// <param name="ModStamp">Stamp from which deleted objects are needed</param>
        /// <param name="Enum">Type of deleted objects to get</param>
        /// <returns>Enumerator of deleted objects</returns>
        [Obsolete("Use TakeModifications() instead.")]
        public static ModelObjectEnumerator GetDeletedObjectsWithType(ModificationStamp ModStamp,
                                                                       ModelObject.ModelObjectEnum Enum)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.DELETED_OBJECTS_AFTER_STAMP,
                new ModelObject.ModelObjectEnum[] { Enum },
                ModStamp.LocalStamp, ModStamp.ServerStamp);
        }

        /// <summary>
        /// Get the modification stamp of the current model from GarlaDor.
        /// </summary>
        /// <returns>The modification stamp of the current model</returns>
        [Obsolete("Use TakeModifications() instead.")]
        public static ModificationStamp GetCurrentModificationStamp()
        {
            ModificationStamp ModStampClass = new ModificationStamp();
            ModelInternal.dotModificationStamp_t ModStampStruct = new ModelInternal.dotModificationStamp_t();
            // The struct is seeded from the new stamp, so both fields start at zero.
            ModStampClass.ToStruct(ref ModStampStruct);

            // Native values are copied back only on a positive result. Otherwise the caller
            // receives a stamp of 0 and 0.
            if (ModelInternal.DelegateProxy.Delegate.ExportGetModificationStamp(ref ModStampStruct) > 0)
            {
                ModStampClass.FromStruct(ref ModStampStruct);
            }

            return ModStampClass;
        }

        internal static string GetCurrentModificationStampGuid()
        {
            string Guid = "";
            // The native call fills the string by reference. If it leaves the string untouched,
            // the empty string is returned.
            ModelInternal.DelegateProxy.Delegate.ExportGetModificationStampGuid(ref Guid);
            return Guid;
        }

        internal static ModelObjectEnumerator GetModifiedObjects(string ModStamp, IEnumerable<ModelObject.ModelObjectEnum> ObjectTypes)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_AFTER_STAMP,
                ObjectTypes, ModStamp);
        }

        internal static ModelObjectEnumerator GetAttributeModifiedObjects(string ModStamp, IEnumerable<ModelObject.ModelObjectEnum> ObjectTypes)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.ATTRIBUTE_MODIFIED_OBJECTS_AFTER_STAMP,
                ObjectTypes, ModStamp);
        }

        internal static ModelObjectEnumerator GetNumberingModifiedObjects(string ModStamp, IEnumerable<ModelObject.ModelObjectEnum> ObjectTypes)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.NUMBERING_MODIFIED_OBJECTS_AFTER_STAMP,
                ObjectTypes, ModStamp);
        }

        internal static ModelObjectEnumerator GetPhaseModifiedObjects(string ModStamp, IEnumerable<ModelObject.ModelObjectEnum> ObjectTypes)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.PHASE_MODIFIED_OBJECTS_AFTER_STAMP,
                ObjectTypes, ModStamp);
        }

        internal static ModelObjectEnumerator GetObjectsWithAnyModifications(string ModStamp, IEnumerable<ModelObject.ModelObjectEnum> ObjectTypes)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.OBJECTS_WITH_ANY_MODIFICATION_AFTER_STAMP,
                ObjectTypes, ModStamp);
        }

        internal static ModelObjectEnumerator GetModifiedObjectsWithType(string ModStamp, ModelObject.ModelObjectEnum Enum)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_AFTER_STAMP,
                new ModelObject.ModelObjectEnum[] { Enum },
                ModStamp);
        }

        /// <summary>
        /// The flag defaults to false. Only GetModificationInfo forwards a caller's value.
        /// </summary>
        internal static ModelObjectEnumerator GetDeletedObjects(string ModStamp, IEnumerable<ModelObject.ModelObjectEnum> ObjectTypes, bool returnAlsoIfObjectIsCreatedAndDeletedAfterEvent = false)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.DELETED_OBJECTS_AFTER_STAMP,
                ObjectTypes,
                ModStamp, false, returnAlsoIfObjectIsCreatedAndDeletedAfterEvent);
        }

        internal static ModelObjectEnumerator GetModifiedAndNumberedObjectsByFilterName(
           string Name, string FilterName, ModificationStamp PrevStamp = null)
        {
            string ModStamp = "";

            // A stamp stored under Name takes priority. PrevStamp is used only when nothing is
            // stored, and when both are missing the empty stamp is passed on.
            if ((ModStamp = GetModStamp(Name)) == string.Empty && PrevStamp != null)
            {
                ModStamp = PrevStamp.Guid;
            }

            return GetModificationsByFilter(ModStamp, FilterName);
        }

        internal static ModelObjectEnumerator GetModificationsByFilter(string ModStamp, string FilterName)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_BY_FILTER_NAME,
                FilterName, ModStamp);
        }

        /// <summary>
        /// Gets objects that have been modified in the local model and not yet written to disk.
        /// </summary>
        /// <returns>Enumerator of objects that have been modified in the local model</returns>
        public static ModelObjectEnumerator GetNotSharedObjects()
        {
            string Guid = "";
            // The reference point is the write-out stamp, not a named stamp, so no stored stamp is
            // read or advanced.
            ModelInternal.DelegateProxy.Delegate.ExportGetWriteOutStampGuid(ref Guid);
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_AFTER_STAMP, (string)null, Guid);
        }

        /// <summary>
        /// Gets objects that have been modified in the local model and not yet written to disk.
        /// </summary>
        /// <returns>Enumerator of objects that have been modified in the local model</returns>
        public static ModificationInfo GetLocalChanges()
        {
            var lastWrittenStampGuid = string.Empty;
            // This uses the same reference point as GetNotSharedObjects. ModifiedWithInfo is left
            // unset here, unlike in GetModificationInfo.
            ModelInternal.DelegateProxy.Delegate.ExportGetWriteOutStampGuid(ref lastWrittenStampGuid);
            var result = new ModificationInfo
            {
                Modified = GetModifiedObjects(lastWrittenStampGuid, null),
                Deleted = GetDeletedObjects(lastWrittenStampGuid, null)
            };
            return result;
        }

        /// <summary>
        /// Takes all changes of model by name (via modification stamp)
        /// </summary>
        /// <param name="Name">Name of change set</param>
        /// <param name="PrevStamp">Previous modification stamp object</param>
        /// <returns>Changed object info</returns>
        public static ModificationInfo TakeModifications(string Name, ModificationStamp PrevStamp = null)
        {
            return TakeModifications(Name, null, PrevStamp);
        }

        /// <summary>
        /// Takes all changes of model by name (via modification stamp)
        /// </summary>
        /// <param name="Name">Name of change set</param>
        /// <param name="ObjectTypes">Object types to take modification data of</param>
        /// <param name="PrevStamp">Previous modification stamp object</param>
        /// <returns>Changed object info</returns>
        public static ModificationInfo TakeModifications(string Name, IEnumerable<ModelObject.ModelObjectEnum> ObjectTypes,
            ModificationStamp PrevStamp = null)
        {
            // The current stamp is read before the changes are collected. Edits made while the
            // lists are being built fall after this stamp, so the next call reports them again
            // instead of losing them.
            string stamp = GetCurrentModificationStampGuid();

            ModificationInfo output = GetModifications(Name, ObjectTypes, PrevStamp);

            // The named stamp advances only after GetModifications returns. If that call throws,
            // the stored stamp stays where it was and the same changes can be taken again.
            SetModStamp(Name, stamp);

            return output;
        }

        /// <summary>
        /// Updates modification stamp (STAMP property) to the latest.
        /// </summary>
        /// <param name="modificationStampKey">Name of modification stamp</param>
        public static void UpdateModificationStampToLatest(string modificationStampKey)
        {
            // Advances the named stamp without collecting anything, so changes made before this
            // call are skipped by the next GetModifications with this name.
            string stamp = GetCurrentModificationStampGuid();

            SetModStamp(modificationStampKey, stamp);
        }

        /// <summary>
        /// Gets list of changes by name
        /// </summary>
        /// <param name="Name">Name of change set</param>
        /// <param name="PrevStamp">Previous modification stamp object</param>
        /// <returns>Changed object info</returns>
        public static ModificationInfo GetModifications(string Name, ModificationStamp PrevStamp = null)
        {
            return GetModifications(Name, null, PrevStamp);
        }

        /// <summary>
        /// Gets list of changes by name
        /// </summary>
        /// <param name="Name">Name of change set</param>
        /// <param name="ObjectTypes">Object types to take modification data of</param>
        /// <param name="PrevStamp">Previous modification stamp object</param>
        /// <returns>Changed object info</returns>
        public static ModificationInfo GetModifications(string Name, IEnumerable<ModelObject.ModelObjectEnum> ObjectTypes,
            ModificationStamp PrevStamp = null)
        {
            string ModStamp = "";

            // Same fallback as the filter lookup. Reading never changes the stored stamp; only
            // TakeModifications and UpdateModificationStampToLatest write it.
            if ((ModStamp = GetModStamp(Name)) == string.Empty && PrevStamp != null)
            {
                ModStamp = PrevStamp.Guid;
            }

            return GetModificationInfo(ModStamp, ObjectTypes);
        }

        /// <summary>
        /// Builds one ModifiedObjectInfo per object ID by merging three passes. Each pass sets only
        /// its own flag and keeps the flags set by earlier passes, so an object that was both
        /// re-attributed and renumbered gets both flags in one entry.
        /// </summary>
        internal static ModificationInfo GetModificationInfo(string modStamp, IEnumerable<ModelObject.ModelObjectEnum> ObjectTypes, bool returnAlsoIfObjectIsCreatedAndDeletedAfterEvent = false)
        {
            // This enumerator is scanned for flags and is also returned as Modified.
            var modifiedEnumerator = GetModifiedObjects(modStamp, ObjectTypes);

            var modifiedObjectInfos = new Dictionary<int, ModifiedObjectInfo>();

            UpdateModificatonInfo(ModelObjectEnumerator.EnumeratorTypeEnum.ATTRIBUTE_MODIFIED_OBJECTS_AFTER_STAMP, GetAttributeModifiedObjects(modStamp, ObjectTypes), modifiedObjectInfos, null);

            // Created IDs must be known before the modified pass, which uses them to mark an
            // object IsCreated instead of IsModified.
            var createdObjectIds = GetCreatedObjectIds(modStamp, ObjectTypes);

            UpdateModificatonInfo(ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_AFTER_STAMP,
                modifiedEnumerator, modifiedObjectInfos, createdObjectIds);

            UpdateModificatonInfo(ModelObjectEnumerator.EnumeratorTypeEnum.NUMBERING_MODIFIED_OBJECTS_AFTER_STAMP, GetNumberingModifiedObjects(modStamp, ObjectTypes), modifiedObjectInfos, null);

            return new ModificationInfo()
            {
                Modified = modifiedEnumerator,
                Deleted =
                    GetDeletedObjects(modStamp, ObjectTypes, returnAlsoIfObjectIsCreatedAndDeletedAfterEvent),
                ModifiedWithInfo = modifiedObjectInfos.Select(p => p.Value)
            };

        }

        /// <summary>
        /// Each Check method returns true when the native compare reports a non-zero result for the
        /// given stamp.
        /// </summary>
        internal static bool CheckModelOptionsModified(string ModStamp)
        {
            return CompareModelOptionsMod(ModStamp);
        }

        internal static bool CheckDrawingOptionsModified(string ModStamp)
        {
            return CompareDrawingOptionsMod(ModStamp);
        }

        internal static bool CheckMaterialDefinitionsModified(string ModStamp)
        {
            return CompareMaterialCatalogMod(ModStamp);
        }

        internal static bool CheckProfileDefinitionsModified(string ModStamp)
        {
            return CompareProfileCatalogMod(ModStamp);
        }

        internal static bool CheckCustomPropertiesModifiedAfterStamp(string ModStamp)
        {
            return CompareCustomPropertiesMod(ModStamp);
        }

        internal static bool CheckBoltDefinitionsModified(string ModStamp)
        {
            return CompareBoltCatalogMod(ModStamp);
        }

        internal static bool CheckBoltAssemblyDefinitionsModified(string ModStamp)
        {
            return CompareBoltAssemblyCatalogMod(ModStamp);
        }

        internal static bool CheckDrawingsModified(string ModStamp)
        {
            return CompareDrawingsMod(ModStamp);
        }

        internal static bool CheckObjectModifiedAfterStamp(Guid ObjectGuid, string ModStamp)
        {
            return CompareObjectMod(ObjectGuid, ModStamp);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Only identifiers are collected. Membership is later tested with the whole Identifier,
        /// not just its ID.
        /// </summary>
        private static HashSet<Identifier> GetCreatedObjectIds(string modStamp, IEnumerable<ModelObject.ModelObjectEnum> ObjectTypes)
        {
            var createdObjectIds = new HashSet<Identifier>();

            // A null type list becomes an empty array for this enumerator only. The other
            // enumerators in GetModificationInfo receive ObjectTypes unchanged.
            var stampCreatedObjectsEnumerator = new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.CREATED_OBJECTS_AFTER_STAMP, ObjectTypes ?? new ModelObject.ModelObjectEnum[0], modStamp);
            // Only the Identifier of each object is read here, so instances are not selected.
            stampCreatedObjectsEnumerator.SelectInstances = false;

            while (stampCreatedObjectsEnumerator.MoveNext())
            {
                // Null entries are skipped here and in UpdateModificatonInfo alike.
                if (stampCreatedObjectsEnumerator.Current != null)
                {
                    createdObjectIds.Add(stampCreatedObjectsEnumerator.Current.Identifier);
                }
            }

            return createdObjectIds;
        }

        private static void UpdateModificatonInfo(
            ModelObjectEnumerator.EnumeratorTypeEnum modificationType,
            ModelObjectEnumerator modelObjectEnumerator,
            Dictionary<int, ModifiedObjectInfo> modifiedObjectInfos,
            HashSet<Identifier> createdObjects)
        {
            // The caller's SelectInstances setting is saved here and restored at the end, so a
            // returned enumerator keeps its original setting.
            var currentSettingForSelectInstances = modelObjectEnumerator.SelectInstances;

            modelObjectEnumerator.SelectInstances = false;
            while (modelObjectEnumerator.MoveNext())
            {
                if (modelObjectEnumerator.Current != null)
                {
                    ModelObject modelObject = modelObjectEnumerator.Current;
                    bool isAttributesChanged = false;
                    bool isModified = false;
                    bool isNumberingChanged = false;
                    bool isCreated = false;

                    // Entries are keyed by Identifier.ID, and the flags from earlier passes are
                    // carried into the new entry.
                    if (modifiedObjectInfos.ContainsKey(modelObjectEnumerator.Current.Identifier.ID))
                    {
                        isAttributesChanged = modifiedObjectInfos[modelObjectEnumerator.Current.Identifier.ID].IsAttributeChanged;
                        isModified = modifiedObjectInfos[modelObjectEnumerator.Current.Identifier.ID].IsModified;
                        isCreated = modifiedObjectInfos[modelObjectEnumerator.Current.Identifier.ID].IsCreated;
                        isNumberingChanged = modifiedObjectInfos[modelObjectEnumerator.Current.Identifier.ID].IsNumberingChanged;
                    }

                    switch (modificationType)
                    {
                        case ModelObjectEnumerator.EnumeratorTypeEnum.ATTRIBUTE_MODIFIED_OBJECTS_AFTER_STAMP:
                            isAttributesChanged = true;
                            break;
                        case ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_AFTER_STAMP:
                            // Within this pass an object gets exactly one of IsCreated and
                            // IsModified. With a null created set, every object counts as
                            // modified.
                            if (createdObjects != null && createdObjects.Contains(modelObject.Identifier))
                            {
                                isCreated = true;
                            }
                            else
                            {
                                isModified = true;
                            }
                            break;
                        case ModelObjectEnumerator.EnumeratorTypeEnum.NUMBERING_MODIFIED_OBJECTS_AFTER_STAMP:
                            isNumberingChanged = true;
                            break;
                        // Any other enumerator type throws, but only once a non-null object is
                        // read. An empty enumerator returns without error.
                        default:
                            throw new ArgumentException("modificationType");
                    }

                    // The entry is replaced rather than updated because ModifiedObjectInfo fields
                    // are readonly. Its ModelObject comes from the last pass that listed the
                    // object.
                    modifiedObjectInfos[modelObjectEnumerator.Current.Identifier.ID] = new ModifiedObjectInfo(modelObject, isAttributesChanged, isModified, isCreated, isNumberingChanged);
                }
            }

            modelObjectEnumerator.SelectInstances = currentSettingForSelectInstances;
            // Reset lets the same enumerator be walked again. GetModificationInfo relies on this
            // because it returns the enumerator it has already scanned as Modified.
            modelObjectEnumerator.Reset();
        }

        private static void SetModStamp(string Name, string Value)
        {
            // WRITE stores Value under Name. The same native call with READ reads it back in
            // GetModStamp.
            ModelInternal.dotModStamp_t ModStampStruct = new ModelInternal.dotModStamp_t()
            {
                aName = Name,
                aValue = Value,
                Direction = ModelInternal.dotModStamp_t.ActionEnum.WRITE
            };

            ModelInternal.DelegateProxy.Delegate.ExportGetSetModstamp(ref ModStampStruct);
        }

        private static string GetModStamp(string Name)
        {
            ModelInternal.dotModStamp_t ModStampStruct = new ModelInternal.dotModStamp_t()
            {
                aName = Name,
                aValue = string.Empty,
                Direction = ModelInternal.dotModStamp_t.ActionEnum.READ
            };

            ModelInternal.DelegateProxy.Delegate.ExportGetSetModstamp(ref ModStampStruct);

            // The value comes back through the ref struct, so this is whatever the native call
            // left in aValue.
            return ModStampStruct.aValue;
        }

        private static bool CompareModelOptionsMod(string ModStamp)
        {
            // Category compares leave ObjectGuid empty. Only CompareObjectMod fills it.
            ModelInternal.dotModStampCompare_t ModStampStruct = new ModelInternal.dotModStampCompare_t()
            {
                Type = ModelInternal.dotModStampCompare_t.TypeEnum.MODEL_OPTIONS_MOD,
                ObjectGuid = string.Empty,
                ModStamp = ModStamp
            };

            return ModelInternal.DelegateProxy.Delegate.ExportModStampCompare(ref ModStampStruct) != 0;
        }

        private static bool CompareDrawingOptionsMod(string ModStamp)
        {
            ModelInternal.dotModStampCompare_t ModStampStruct = new ModelInternal.dotModStampCompare_t()
            {
                Type = ModelInternal.dotModStampCompare_t.TypeEnum.DRAWING_OPTIONS_MOD,
                ObjectGuid = string.Empty,
                ModStamp = ModStamp
            };

            return ModelInternal.DelegateProxy.Delegate.ExportModStampCompare(ref ModStampStruct) != 0;
        }

        private static bool CompareMaterialCatalogMod(string ModStamp)
        {
            ModelInternal.dotModStampCompare_t ModStampStruct = new ModelInternal.dotModStampCompare_t()
            {
                Type = ModelInternal.dotModStampCompare_t.TypeEnum.MATERIAL_CATALOG_MOD,
                ObjectGuid = string.Empty,
                ModStamp = ModStamp
            };

            return ModelInternal.DelegateProxy.Delegate.ExportModStampCompare(ref ModStampStruct) != 0;
        }

        private static bool CompareProfileCatalogMod(string ModStamp)
        {
            ModelInternal.dotModStampCompare_t ModStampStruct = new ModelInternal.dotModStampCompare_t()
            {
                Type = ModelInternal.dotModStampCompare_t.TypeEnum.PROFILE_CATALOG_MOD,
                ObjectGuid = string.Empty,
                ModStamp = ModStamp
            };

            return ModelInternal.DelegateProxy.Delegate.ExportModStampCompare(ref ModStampStruct) != 0;
        }

        private static bool CompareCustomPropertiesMod(string ModStamp)
        {
            ModelInternal.dotModStampCompare_t ModStampStruct = new ModelInternal.dotModStampCompare_t()
            {
                Type = ModelInternal.dotModStampCompare_t.TypeEnum.CUSTOM_PROPERTIES_MOD,
                ObjectGuid = string.Empty,
                ModStamp = ModStamp
            };

            return ModelInternal.DelegateProxy.Delegate.ExportModStampCompare(ref ModStampStruct) != 0;
        }

        private static bool CompareBoltCatalogMod(string ModStamp)
        {
            ModelInternal.dotModStampCompare_t ModStampStruct = new ModelInternal.dotModStampCompare_t()
            {
                Type = ModelInternal.dotModStampCompare_t.TypeEnum.BOLT_CATALOG_MOD,
                ObjectGuid = string.Empty,
                ModStamp = ModStamp
            };

            return ModelInternal.DelegateProxy.Delegate.ExportModStampCompare(ref ModStampStruct) != 0;
        }

        private static bool CompareBoltAssemblyCatalogMod(string ModStamp)
        {
            ModelInternal.dotModStampCompare_t ModStampStruct = new ModelInternal.dotModStampCompare_t()
            {
                Type = ModelInternal.dotModStampCompare_t.TypeEnum.BOLT_ASSEMBLY_CATALOG_MOD,
                ObjectGuid = string.Empty,
                ModStamp = ModStamp
            };

            return ModelInternal.DelegateProxy.Delegate.ExportModStampCompare(ref ModStampStruct) != 0;
        }

        private static bool CompareDrawingsMod(string ModStamp)
        {
            ModelInternal.dotModStampCompare_t ModStampStruct = new ModelInternal.dotModStampCompare_t()
            {
                Type = ModelInternal.dotModStampCompare_t.TypeEnum.DRAWINGS_MOD,
                ObjectGuid = string.Empty,
                ModStamp = ModStamp
            };

            return ModelInternal.DelegateProxy.Delegate.ExportModStampCompare(ref ModStampStruct) != 0;
        }

        private static bool CompareObjectMod(Guid ObjectGuid, string ModStamp)
        {
            // The object GUID is sent in the hyphenated 36-character form, upper-cased.
            string stringGuid = ObjectGuid.ToString().ToUpper();

            ModelInternal.dotModStampCompare_t ModStampStruct = new ModelInternal.dotModStampCompare_t()
            {
                Type = ModelInternal.dotModStampCompare_t.TypeEnum.OBJECT_MOD,
                ObjectGuid = stringGuid,
                ModStamp = ModStamp
            };

            return ModelInternal.DelegateProxy.Delegate.ExportModStampCompare(ref ModStampStruct) != 0;
        }

        #endregion Private Methods
    }

    /// <summary>
    /// ModificationStamp
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1968EB1D-11DD-4348-A1CF-D10EA58D4BF7")]
    [Serializable]
    public sealed class ModificationStamp
    {
        #region Private Variables

        /// <summary>
        /// LocalStamp maps to CurrentModStamp and ServerStamp maps to CurrentSaveStamp in the
        /// native struct.
        /// </summary>
        private int _CurrentModStamp;

        private int _CurrentSaveStamp;

        #endregion Private Variables

        #region Public Properties

        /// <summary>
        /// Last model modification stamp
        /// </summary>
        public int LocalStamp
        {
            get { return _CurrentModStamp; }
            set { _CurrentModStamp = value; }
        }

        /// <summary>
        /// Last write/read from server stamp
        /// </summary>
        public int ServerStamp
        {
            get { return _CurrentSaveStamp; }
            set { _CurrentSaveStamp = value; }
        }

        /// <summary>
        /// Gets the stamp guid.
        /// </summary>
        /// <value>
        /// The guid.
        /// </value>
        public string Guid
        {
            get
            {
                // The Guid is eight zero bytes, then ServerStamp and then LocalStamp, each as four
                // big-endian bytes. With ServerStamp 1 and LocalStamp 2 the result is
                // "00000000-0000-0000-0000-000100000002". Negative values keep their
                // two's-complement bytes.
                var highBytes = BitConverter.GetBytes(_CurrentSaveStamp).Reverse().AsEnumerable();
                var lowBytes = BitConverter.GetBytes(_CurrentModStamp).Reverse().AsEnumerable();

                // Reverse gives big-endian order only on a little-endian machine, so any other
                // byte order is refused before the bytes are used.
                if (!BitConverter.IsLittleEndian)
                {
                    throw new NotImplementedException("Unsupported endianness");
                }

                // Guid(byte[]) reorders only the first eight bytes, which are all zero here, so
                // the stamp bytes appear in the string in the order they were added.
                var bytes = new List<byte>(new byte[8]);
                bytes.AddRange(highBytes);
                bytes.AddRange(lowBytes);

                var guid = new Guid(bytes.ToArray());
                return guid.ToString();
            }
        }
        #endregion Public Properties

        #region Constructor

        /// <summary>
        /// Creates a modification stamp
        /// </summary>
        public ModificationStamp()
        {
            // A stamp of 0 and 0 is also what GetCurrentModificationStamp returns when the native
            // call does not succeed.
            LocalStamp = 0;
            ServerStamp = 0;
        }

        /// <summary>
        /// Constructor with fixed stamps
        /// </summary>
        /// <param name="LocalStamp"></param>
        /// <param name="ServerStamp"></param>
        public ModificationStamp(int LocalStamp, int ServerStamp)
        {
            this.LocalStamp = LocalStamp;
            this.ServerStamp = ServerStamp;
        }

        #endregion Constructor

        #region Methods

        internal void FromStruct(ref ModelInternal.dotModificationStamp_t ModStmp)
        {
            LocalStamp = ModStmp.CurrentModStamp;
            ServerStamp = ModStmp.CurrentSaveStamp;
        }

        internal void ToStruct(ref ModelInternal.dotModificationStamp_t ModStmp)
        {
            ModStmp.CurrentModStamp = LocalStamp;
            ModStmp.CurrentSaveStamp = ServerStamp;
        }

        #endregion Methods
    }

    /// <summary>
    /// ModifiedObjectInfo
    /// </summary>
    [Guid("2BAE2F74-CE6F-4253-B190-F42B8228D145")]
    [Serializable]
    public struct ModifiedObjectInfo
    {
        /// <summary>
        /// ModelObject
        /// </summary>
        public readonly ModelObject ModelObject;
        /// <summary>
        /// This instance contains a value indicating whether the attributes of the modelobject were changed since last model save.
        /// </summary>
        public readonly bool IsAttributeChanged;
        /// <summary>
        /// This instance contains a value indicating whether the object was modified since last model save.
        /// </summary>
        public readonly bool IsModified;
        /// <summary>
        /// This instance contains a value indicating whether the object is created since last model save.
        /// </summary>
        public readonly bool IsCreated;
        /// <summary>
        /// This instance contains a value indicating whether the object was numbering changed since last model save.
        /// </summary>
        public readonly bool IsNumberingChanged;

        /// <summary>
        /// Initializes ModifiedObjectInfo and sets property values.
        /// </summary>
        internal ModifiedObjectInfo(ModelObject modelObject, bool isAttributeChanged, bool isModified, bool isCreated, bool isNumberingChanged)
        {
            // In GetModificationInfo, IsCreated and IsModified are never both true, since only the
            // modified pass sets either and it sets exactly one.
            ModelObject = modelObject;
            IsAttributeChanged = isAttributeChanged;
            IsModified = isModified;
            IsCreated = isCreated;
            IsNumberingChanged = isNumberingChanged;
        }
    }
}
