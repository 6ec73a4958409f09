using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarlaDor.Catalogs;
using GarlaDor.Geometry3d;
using GarlaDor.Model;
using GarlaDor.Model.Operations;

namespace GarlaDor.CatalogInternal
{
    /// <summary>
    /// A class which provides access to individual shapes and related information in Catalogs
    /// </summary>
    public class ShapeHandler
    {
        /// <summary>
        /// Triggers when something in the shape catalog has changed
        /// </summary>
        public static event Action CatalogChanged;

        /// <summary>
        /// Import a shape from disk.
        /// </summary>
        /// <param name="entry">Shape/Entry data for import.</param>
        /// <returns>The imported shape item. The ShapeItem.UserAttributes will be updated even if the metadata file can not be found.</returns>
        public static ShapeItem Import(ImportEntry entry)
        {
            // Import is a throwing wrapper over TryImport, so each ImportResult value maps to one
            // exception type. Unlike ImportOrGet, ShapeAlreadyExists is treated as an error here.
            ImportResult res = TryImport(entry, out ShapeItem shape);
            switch (res)
            {
                case ImportResult.Ok:
                    return shape;
                // NoResult and Fail are grouped because neither says what went wrong with the
                // input, so both become InvalidOperationException rather than ArgumentException.
                case ImportResult.NoResult:
                case ImportResult.Fail:
                    throw new InvalidOperationException("Import failed due to internal reason");
                case ImportResult.GeometryError:
                    throw new ArgumentException("Fatal geometry error");
                case ImportResult.GeometryFileMissing:
                    throw new FileNotFoundException("Geometry file not found");
                case ImportResult.NameAlreadyExists:
                    throw new ArgumentException("Shape name already exists");
                case ImportResult.MetadataError:
                    // The entry file name is passed as the second argument, which
                    // ArgumentException takes as the parameter name, so the failing file shows up
                    // in the exception.
                    throw new ArgumentException("Metadata error", entry.EntryFileName);
                case ImportResult.MetadataFileMissing:
                    throw new FileNotFoundException("Metadata file not found", entry.EntryFileName);
                case ImportResult.ShapeAlreadyExists:
                    throw new ArgumentException("A shape with a highly similar geometry already exists in the catalog, this shape was not stored");
                // This is reached when the native call returns an integer with no ImportResult
                // member.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Try to import a shape from disk.
        /// </summary>
        /// <param name="entry">Shape/Entry data for import.</param>
        /// <param name="shapeItem"> Newly imported shape or null if import failed.</param>
        /// <returns>Result of Import. </returns>
        public static ImportResult TryImport(ImportEntry entry, out ShapeItem shapeItem)
        {
            // The entry is marshalled to the native struct. The output struct is filled by the
            // delegate through ref.
            dotcatShapeImport_t import = entry.ToStruct();
            dotcatShape_t outputShape = new dotcatShape_t();
            int res = DelegateProxy.Delegate.ImportShape(ref import, ref outputShape);
            // A ShapeItem is always built, even on failure, so the out value is never null here.
            // It holds whatever the native side wrote into outputShape.
            shapeItem = new ShapeItem();
            shapeItem.FromStruct(outputShape);

            // If no name came back, the name falls back to the entry file name without its
            // extension, so "beam.xml" gives "beam". This fallback runs whatever the result code
            // is.
            if (string.IsNullOrEmpty(shapeItem.Name) && !string.IsNullOrEmpty(entry.EntryFileName))
            {
                shapeItem.Name = Path.GetFileNameWithoutExtension(entry.EntryFileName);
            }

            // The raw native integer is cast with no range check. Unknown values pass through as
            // unnamed enum values.
            return (ImportResult)res;
        }

        /// <summary>
        /// Import a shape from disk and return the stored shape item.
        /// </summary>
        /// <param name="entry">Shape/Entry data for import.</param>
        /// <returns>The imported shape item.</returns>
        public static ShapeItem ImportOrGet(ImportEntry entry)
        {
            ShapeItem shape = new ShapeItem();
            // A null entry gives an empty ShapeItem rather than an exception, so callers cannot
            // tell it apart from a shape with no data.
            if (entry == null)
            {
                return shape;
            }

            dotcatShapeImport_t import = entry.ToStruct();
            dotcatShape_t outputShape = new dotcatShape_t();
            var res = (ImportResult)DelegateProxy.Delegate.ImportShape(ref import, ref outputShape);

            switch (res)
            {
                // ShapeAlreadyExists counts as success here: outputShape is read and returned as
                // the existing shape. This is the "get" half of ImportOrGet.
                case ImportResult.Ok:
                case ImportResult.ShapeAlreadyExists:
                    shape.FromStruct(outputShape);
                    break;
                case ImportResult.NoResult:
                case ImportResult.Fail:
                    throw new InvalidOperationException("Import failed due to internal reason");
                case ImportResult.GeometryError:
                    throw new ArgumentException("Fatal geometry error");
                case ImportResult.GeometryFileMissing:
                    throw new FileNotFoundException("Geometry file not found");
                case ImportResult.NameAlreadyExists:
                    throw new ArgumentException("Shape name already exists");
                case ImportResult.MetadataError:
                    throw new ArgumentException("Metadata error", entry.EntryFileName);
                case ImportResult.MetadataFileMissing:
                    throw new FileNotFoundException("Metadata file not found", entry.EntryFileName);
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return shape;
        }

        /// <summary>
        /// Check if an identical shape exists. The identical shape can be one of the exsisting defaults.
        /// </summary>
        /// <param name="brep">the FacetedBrep reperesenting the shape to be matched to existing ones.</param>
        /// <returns>True if such a shape is found.</returns>
        public static bool ExistsByBrep(FacetedBrep brep)
        {
            // Existence is decided only by fingerprint, so a shape matching any existing geometry
            // counts whatever its name.
            return ExistsByFingerprint(Polymesh.Fingerprint(brep));
        }

        /// <summary>
        /// Check if an identical shape exists. The identical shape can be one of the exsisting defaults.
        /// </summary>
        /// <param name="fingerprint">FacetedBrep fingerprint reperesenting the shape to be matched to existing ones.</param>
        /// <returns>True if such a shape is found.</returns>
        public static bool ExistsByFingerprint(string fingerprint)
        {
            // The native call reports a match as 1. Any other value, including error codes, is
            // read as "not found".
            return DelegateProxy.Delegate.ShapeExists(fingerprint) == 1;
        }

        /// <summary>
        /// Check if a shape with the given name exists.
        /// </summary>
        /// <param name="Name">Name to find.</param>
        /// <returns>True if exists.</returns>
        public static bool ExistsByName(string Name)
        {
            // Only 1 counts as found, in the same way as ExistsByFingerprint.
            return DelegateProxy.Delegate.ShapeExistsByName(Name) == 1;
        }

        /// <summary>
        /// Clean the shape with the given name with the given cleaning settings.<para /> 
        /// Merges close vertices, removes duplicated and tiny edges and faces.<para /> 
        /// Often fails for empty shapes.<para /> 
        /// </summary>
        /// <param name="name">Name of the shape.</param>
        /// <param name="cleaningParams">The settings for the cleaning of the shape.</param>
        /// <param name="isSolid">If true, the shape is cleaned as a solid shape, meaning that foating faces/volumes will also be removed.<para /> 
        /// Set the return value of this to ShapeItem.IsSolid for the properties to be correctly set for the shape.
        /// If you are cleaning a shape which has a name in your catalog, the default cleaning settings of your catalog are "IsSolid = True".<para /> 
        /// Setting isSolid to false with some more specific cleaning settings can speed up the cleaning process for a known friendly shape, but takes away the positive effects that cleaning as a solid has for model shapes in the catalog.</param>
        /// <returns>True, if cleaning seems successful, otherwise false.</returns>
        /// <remarks>If cleaning fails, the geometry of the shape is left as it was originally.</remarks>
        public static bool CleanAndModifyByName(string name, ref dotcatShapeCleanParams_t cleaningParams, ref bool isSolid)
        {
            // cleaningParams and isSolid are passed by ref, so the native side may change them.
            // Callers should copy the returned isSolid into ShapeItem.IsSolid, as the summary
            // above notes.
            var res = (ShapeInsertResult)DelegateProxy.Delegate.CleanAndModifyShapeByName(name, ref cleaningParams,
                ref isSolid);

            // Only Ok returns true. Every other result throws, so this method never returns false
            // despite its bool type.
            switch (res)
            {
                case ShapeInsertResult.Ok:
                    return true;
                case ShapeInsertResult.NoResult:
                case ShapeInsertResult.SystemFail:
                case ShapeInsertResult.StoringFailed:
                    throw new InvalidOperationException("Modify or cleaning failed due to internal reason");
                case ShapeInsertResult.GeometryMissing:
                    throw new ArgumentException("Polymesh geometry missing from input");
                case ShapeInsertResult.NameError:
                    // NameError is read here as a missing shape, while in
                    // InsertShapeAllowGeometricDuplicates the same code means the name already
                    // exists.
                    throw new ArgumentException("Shape name or guid does not exist");
                case ShapeInsertResult.SolidCleanFailed:
                    throw new ArgumentException("Cleaning the solid failed, check input validity");
                case ShapeInsertResult.HashMissing:
                    throw new ArgumentException("The geometry hash was not calculated");
                // UpAxisMissing is handled only in this method. The insert switch sends it to the
                // default case.
                case ShapeInsertResult.UpAxisMissing:
                    throw new ArgumentException("The up-axis definition is missing from input");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Insert a user shape into the catalog. This cleans a shape's geometry, and inserts it into the catalog(the custom sub-catalog).
        /// The inserted shape will become editable in the shape editor GUI, by default the shape is inserted of cleaned with <see cref="ShapeCleanParams"/>: IsSolid true.
        /// <para>Insert a default shape into the catalog. This would usually be done with Polymesh geometry, and without name, thus becoming a default shape in the catalog.&#010;
        /// Cleans a shape's geometry and inserts it into the catalog. The shape provided must have a name and/or a non-empty hash.&#010;
        /// Shapes that are geometrically similar to an existing shape are inserted as well.</para>
        /// </summary>
        /// <param name="inputShape">The shape to be stored.</param>
        /// <returns> True if the shape was succesfully stored, throws exception otherwise.</returns>
        /// <remarks>
        /// In some cases the GUID of the given shape changes after successfull storing, if duplicate geometry was found. The GUID information of the input shape is filled after successfull operation.<para />
        /// Visually equal shapes might differ in form, which is due to different cleaning methods not merging all vertices and removing all unnecessary edges.
        /// Using ShapeCleanParams.IsSolid true should ensure consistency between shapes with visually equal geometry.<para />
        /// A shape with geometry witch hash is different by a tiny amount in each Tekla 3D Point double-precision floating point value <see cref="Point.COMPARISON_TOLERANCE"/> is found to be a duplicate.
        /// </remarks>
        public static bool InsertShapeAllowGeometricDuplicates(ref ShapeItem inputShape)
        {
            // The output struct is created before the null check. It stays unused when the method
            // returns false early.
            var outputShape = new dotcatShape_t();
            if (inputShape == null)
            {
                // Null input returns false, while every native failure throws, so false always
                // means null input.
                return false;
            }

            var dotshape = inputShape.ToStruct();
            // The final true is the flag that allows geometric duplicates. It is why
            // ShapeAlreadyExists is not one of the cases handled below.
            var res = (ShapeInsertResult)DelegateProxy.Delegate.InsertShape(ref dotshape, ref outputShape, true);

            switch (res)
            {
                case ShapeInsertResult.Ok:
                    // On success the input shape is overwritten from the stored result, which may
                    // include a changed GUID when duplicate geometry was found. This is why the
                    // parameter is ref.
                    inputShape.FromStruct(outputShape);
                    return true;
                case ShapeInsertResult.NoResult:
                case ShapeInsertResult.SystemFail:
                case ShapeInsertResult.StoringFailed:
                    throw new InvalidOperationException("Insert failed due to internal reason");
                case ShapeInsertResult.GeometryMissing:
                    throw new ArgumentException("Polymesh geometry missing from input");
                case ShapeInsertResult.NameError:
                    throw new ArgumentException("Shape name already exists");
                case ShapeInsertResult.SolidCleanFailed:
                    throw new ArgumentException("Cleaning the solid failed, check input validity");
                case ShapeInsertResult.HashMissing:
                    throw new ArgumentException("The geometry hash was not calculated");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Get all the metadata a shape has.
        /// </summary>
        /// <param name="guid">The GUID of the shape where metadata is extracted.</param>
        /// <returns>The list of key:metadata value pairs.</returns>
        public static List<Tuple<string, ShapeMetadata>> GetAllShapeMetadata(string guid)
        {
            // Entries whose value list is not exactly four strings come back with a null
            // ShapeMetadata, so callers must check Item2 for null.
            return ShapeMetadata.ConvertStringMatadataToShapeMetadata(
                ModelInternal.Operation.GetShapeStructuredMetadata(guid));
        }

        /// <summary>
        /// Get the handle points for a shape defined by GUID string.
        /// </summary>
        /// <param name="guid">The shape GUID string.</param>
        /// <returns>List of points representing the location of the handles, or an empty list.</returns>
        public static IList<Point> GetHandlePoints(string guid)
        {
            return Operation.GetHandlePoints(guid);
        }

        /// <summary>
        /// Checks the storage location of the shape inside the Catalog.
        /// </summary>
        /// <param name="shapeName">The name of the shape.</param>
        /// <returns>Location of the shape (default shape, custom or embedded in current model), "UnknownError" if shape is not found.</returns>
        public static ShapeLocation GetShapeLocation(string shapeName)
        {
            // The native integer is cast straight to ShapeLocation. A shape that is not found is
            // reported by the native side as UnknownError, not by an exception.
            return (ShapeLocation)DelegateProxy.Delegate.ShapeLocation(shapeName);
        }

        /// <summary>
        /// Delete a specific metadata.
        /// </summary>
        /// <param name="guid">The GUID of the shape where metadata will be deleted from.</param>
        /// <param name="metadataKey">The key of the metadata to delete.</param>
        /// <returns>True if deleting succeeds. It returns false if any problems related to setting up metadata database for file exchange occur.</returns>
        public static bool DeleteMetadata(string guid, string metadataKey)
        {
            return ModelInternal.Operation.DeleteShapeMetadata(guid, metadataKey);
        }

        /// <summary>
        /// Append user metadata to a shape
        /// </summary>
        /// <param name="guid">The GUID of the shape where metadata is added.</param>
        /// <param name="keyValPairs">Metadata.</param>
        /// <returns>
        /// True if succeeds. Returns false if any problems related to setting up metadata database for file exchange occur.
        /// </returns>
        public static bool AppendMetadata(string guid, IList<Tuple<string, ShapeMetadata>> keyValPairs)
        {
            // A null or empty list returns false without touching the database. Callers cannot
            // tell this apart from a storage failure.
            if (keyValPairs == null || !keyValPairs.Any())
            {
                return false;
            }

            // The list is flattened as key, value, level, label, description for each pair, so
            // every pair adds five strings. Two pairs give ten. A null Item2 would throw here.
            var metAsStrList = new List<string>();
            foreach (var keyval in keyValPairs)
            {
                metAsStrList.Add(keyval.Item1);
                metAsStrList.AddRange(keyval.Item2.ConvertToStringList());
            }

            return ModelInternal.Operation.AppendShapeMetadata(guid, metAsStrList);
        }

        /// <summary>
        /// Get all metadata keys.
        /// </summary>
        /// <param name="guid">The GUID of the shape from which all metadata keys will be retrieved.</param>
        /// <returns>All metadata keys.</returns>
        public static List<string> GetAllMetadataKeys(string guid)
        {
            return ModelInternal.Operation.GetShapeAllMetadataKeys(guid);
        }

        /// <summary>
        /// Add key and value pair.
        /// </summary>
        /// <param name="guid">The GUID of the shape where key and value pair will be added.</param>
        /// <param name="key">The key.</param>
        /// <param name="value">The value can be null. Adding null extends the metadata.csv file with the key. Only first four keys in the metadata.csv file have definitions about the type.</param>
        /// <returns>True if succeeds.</returns>
        /// <exception cref="InvalidOperationException">Throws if updating the database fails due to an internal reason.</exception>
        /// <exception cref="ArgumentException">Throws if a shape matching the GUID can not be found in the catalog or if a key with the same name already exists.</exception>
        public static bool AddMetadataKeyVal(string guid, string key, ShapeMetadata value)
        {
            if (string.IsNullOrEmpty(key))
            {
                // An empty key returns false, while every other failure throws.
                return false;
            }

            // A null value goes as an empty value list, so the key alone reaches the database.
            var result = ModelInternal.Operation.AddShapeMetadataKeyVal(guid, key, value?.ConvertToStringList() ?? new List<string>());
            switch (result)
            {
                case Operation.ShapeMetadataResult.OK:
                    return true;
                case Operation.ShapeMetadataResult.NoResult:
                    throw new InvalidOperationException("Adding the key to metadata failed due to an internal reason");
                case Operation.ShapeMetadataResult.NoMatchingShape:
                    throw new ArgumentException("A shape matching the GUID can not be found int the catalog");
                case Operation.ShapeMetadataResult.DuplicateKeyExist:
                    throw new ArgumentException("A key already exists with the given name in the shape defined by GUID");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Update an existing metadata key.
        /// </summary>
        /// <param name="guid">The GUID of the shape where the key exists.</param>
        /// <param name="key">The key.</param>
        /// <param name="newValue">New value can be null. Updating with null extends the metadata.csv file with the key. Only first four keys in the metadata.csv file have definitions about the type.</param>
        /// <returns>True if updating succeeds.</returns>
        /// <exception cref="InvalidOperationException">Throws if updating the database fails due to an internal reason.</exception>
        /// <exception cref="ArgumentException">Throws if a shape matching the GUID can not be found in the catalog or if a key matching the given value can not be found from the shape.</exception>
        public static bool UpdateMetadataKeyVal(string guid, string key, ShapeMetadata newValue)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            // As in AddMetadataKeyVal, a null newValue goes as an empty value list.
            var result = ModelInternal.Operation.UpdateShapeMetadata(guid, key, newValue?.ConvertToStringList() ?? new List<string>());

            switch (result)
            {
                case Operation.ShapeMetadataResult.OK:
                    return true;
                case Operation.ShapeMetadataResult.NoResult:
                    throw new InvalidOperationException(
                        "Updating the key to metadata failed due to an internal reason");
                case Operation.ShapeMetadataResult.NoMatchingShape:
                    throw new ArgumentException("A shape matching the GUID can not be found in the catalog");
                case Operation.ShapeMetadataResult.NoMatchingKey:
                    throw new ArgumentException("A key matching the given value can not be found from the shape");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Get value for the key.
        /// </summary>
        /// <param name="guid">The GUID of the shape where metadata will be fetched.</param>
        /// <param name="key">The property whore value is wanted.</param>
        /// <returns>Key value pair if key is found.</returns>
        /// <exception cref="ArgumentException">Throws if such a key does not exist for the given shape or no shape matching the GUID can be found in the catalog..</exception>
        public static ShapeMetadata GetMetadata(string guid, string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                // An empty key returns null without a lookup. A missing key or shape throws
                // instead, so null here means only an empty key.
                return null;
            }

            // The lookup result must have exactly four items. Any other count gives null, which
            // becomes the exception below.
            ShapeMetadata result = null;
            result = ShapeMetadata.ConvertStringListToShapeMetadata(ModelInternal.Operation.GetShapeMetadataVal(guid, key));
            if (result == null)
            {
                throw new ArgumentException("Either a shape matching the GUID cannot be found in the catalog or such a key does not exist for the given shape");
            }

            return result;
        }

        /// <summary>
        /// Get list of shapes which geometries have the given fingerprint value.
        /// Usually these means that they have the same geometry and are most likely identical.
        /// Shapes which geometry is rotated about the up axis will have different local coordinates
        /// and will therefore not match the given fingerprint.
        /// </summary>
        /// <param name="fingerprintToFind">Shape geometry fingerprint to find. Must not be null or emppty.</param>
        /// <returns>List of shape GUIDs</returns>
        public static List<string> GetShapesWithMatchingGeometryFingerprint(string fingerprintToFind)
        {
            // Whitespace is rejected as well as null and empty, which is stricter than the summary
            // says.
            if (string.IsNullOrWhiteSpace(fingerprintToFind))
            {
                throw new ArgumentException("Value of parameter fingerprintToFind must not be null or whitespace.");
            }

            var matches = new List<string>();
            CatalogHandler catHandler = new CatalogHandler();
            var catalogEnumerator = catHandler.GetShapeItems();
            // Reset is called so the scan always starts from the first catalog item.
            catalogEnumerator.Reset();
            while (catalogEnumerator.MoveNext())
            {
                var shape = catalogEnumerator.Current;
                var shapeFingerprint = shape.Fingerprint;
                // Shapes with no fingerprint are skipped, not compared, so they never match.
                if (!string.IsNullOrWhiteSpace(shapeFingerprint))
                {
                    // Matching uses Polymesh.CompareFingerprints rather than string equality, so a
                    // match may not be exact text equality.
                    if (Polymesh.CompareFingerprints(fingerprintToFind, shapeFingerprint))
                    {
                        matches.Add(shape.Guid);
                    }
                }
            }

            return matches;
        }

        /// <summary>
        /// Returns the item for the shape with the given guid.
        /// </summary>
        /// <param name="shapeGuid"></param>
        /// <returns></returns>
        public static ShapeItem GetShapeByGuid(string shapeGuid)
        {
            var catShape = new dotcatShape_t();
            // The native call returns 0 when no shape has this GUID. Any other value is read as
            // found.
            if (DelegateProxy.Delegate.GetShapeByGuid(ref catShape, shapeGuid) == 0)
            {
                return null; // DotType shape not found
            }
            var catRes = new ShapeItem();
            catRes.FromStruct(catShape);
            return catRes;
        }

        internal static void TriggerShapeCatalogChanged()
        {
            // The null-conditional invoke avoids a NullReferenceException when no handler is
            // subscribed. The event is static, so handlers stay attached for the life of the
            // process.
            CatalogChanged?.Invoke();
        }
        
    }
}
