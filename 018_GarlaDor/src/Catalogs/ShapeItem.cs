using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;
using GarlaDor.Geometry3d;
using GarlaDor.Model;
using GarlaDor.Model.Operations;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// This class is used as a data carrier of shape data for the API users and serves as a wrapper for
    /// shape data units like shape name, shape ID, geometry ID, geometry hash, Facet-based BREP and flag of Solidity.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("01F14850-DB6D-4CC3-A75B-0465C9635A0B")]
    public partial class ShapeItem
    {
        internal const int MaxShapeNameLength = 1023;

        private string name;

        public ShapeItem()
        {
            Extrema = new AABB();
        }

        /// <summary>
        /// Gets or sets Name of the shape uniquely identifying a shape. Once it has been inserted to the database,
        /// a new name with different geometry can be set. In this case, the geometry of the shape will be modified and the shape
        /// ID will remain the same.
        ///
        /// Local shapes cannot be modified or saved to the database. Instead of modifying, clone the shape item
        /// from an existing shape by creating a new <c>ShapeItem()</c> named instance and copying values from an existing ShapeItem:<br />
        /// Example:<br />
        /// <c>
        /// ShapeItem localShapeItem = new ShapeItem();<br />
        /// ShapeItem existingShapeItem = new ShapeItem();<br />
        /// if (existingShapeItem.Select("ExistingShapeName"))<br />
        /// {<br />
        ///     localShapeItem.ShapeFacetedBrep = existingShapeItem.ShapeFacetedBrep;<br />
        ///     localShapeItem.Name = existingShapeItem.Name;}<br />
        /// }<br />
        /// ...<br />
        /// localShapeItem.Name = "NewShapeName"; // Must give a new, non-existing name for the copy -> Guid will be new<br />
        /// localShapeItem.Insert();<br />
        /// </c>
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                // A null value throws NullReferenceException here, before the length check.
                if (value.Length > MaxShapeNameLength)
                {
                    throw new ArgumentException(string.Format("ShapeName can be only up to {0} characters long", MaxShapeNameLength));
                }

                name = value;
            }
        }

        /// <summary>
        /// Gets ID of the shape instance. Setting of this parameter is not allowed and it is populated by calling the <see cref="Insert()"/> method,
        /// or <see cref="Select(string)"/> methods.
        /// </summary>
        public string Guid { get; internal set; }

        /// <summary>
        /// Gets ID of the geometry of the instance. This ID provides a unique identification to the geometry of the shape.
        /// It is not allowed to set this parameter. <see cref="GeometryHash"/> gives more generic information about shape geometry.
        /// </summary>
        public string GeometryGuid { get; internal set; }

        /// <summary>
        /// <para>Gets hash of the geometry of the shape. This is populated when object is inserted or when selecting an object.
        /// Setting of this parameter is not allowed.
        /// </para>
        /// <para>
        /// Two different shape instances or <see cref="ShapeItem"/> objects may have the same geometry.
        /// In such cases the <see cref="GeometryHash"/> is identical, but the user may still insert the shape,
        /// if wanted. This means there is more than one shape in the catalog with identical geometry.
        /// If <see cref="Insert()"/> method encounters an existing shape having identical geometry with the inserted shape,
        /// the <see cref="Insert()"/> will throw an <see cref="ArgumentException"/>.</para>
        /// <para>
        /// Using this information, one may potentially remove duplicate shapes from the catalog database.</para>
        /// </summary>
        public string GeometryHash { get; internal set; }

        /// <summary>
        /// Gets the extrema of the shape geometry. This is populated when object is inserted or when selected. <br />
        /// Setting of this parameter is not allowed.
        /// </summary>
        public AABB Extrema { get; internal set; }

        /// <summary>
        /// Gets IsSolid flag. If the shape BREP (<see cref="ShapeFacetedBrep"/>) is closed, the resulting 3D object is considered as a solid (<c>true</c>),
        /// otherwise as open surface (<c>false</c>). If open surface, some of the modeling functionality may not be available for it.
        /// Note that for example slice cuttings may work with shapes, also in case the shape is not solid.
        /// Setting of this parameter is not allowed.
        /// </summary>
        public bool IsSolid { get; internal set; }

        /// <summary>
        /// Gets or sets the facet-based BRep solid/surface geometry of the instance.
        /// </summary>
        public FacetedBrep ShapeFacetedBrep { get; set; }

        /// <summary>
        /// Gets or sets the up-axis. When inserting a shape to the environment up-axis definition is required.
        /// </summary>
        public ShapeUpAxis UpAxis { get; set; }

        /// <summary>
        /// Gets the fingerprint of the shape geometry. For internal use.
        /// </summary>
        public string Fingerprint { get; internal set; }

        /// <summary>
        /// Gets or sets the BREP type of the shape.
        /// When inserting a shape to the environment also BREP-type is required.
        /// </summary>
        public BrepType BrepType { get; set; }

        /// <summary>
        /// Gets or sets the handle points for the shape. Up to maximum five already existing points are modifiable within the API.
        /// Use GarlaDor.Geometry3d.Point when setting the Points so that e.g. point IDs are not overridden accidentically.
        /// </summary>
        public List<Point> HandlePoints { get; set; }

        /// <summary>
        /// Select an existing shape from catalog.
        /// </summary>
        /// <remarks>
        /// Before using this function <see cref="Name"/> needs to be set.
        /// </remarks>
        /// <param name="name">The name of the shape.</param>
        /// <returns><c>true</c> if the shape exists. <c>false</c> otherwise.</returns>
        public bool Select(string name)
        {
            Name = name;
            return Select();
        }

        /// <summary>
        /// Select an existing shape from catalog.
        /// </summary>
        /// <remarks>
        /// Before using this function <see cref="Name"/> needs to be set.
        /// </remarks>
        /// <returns><c>true</c> if the shape exists. <c>false</c> otherwise.</returns>
        public bool Select()
        {
            // Only the Name (and any Guid already set) identify the shape for the native lookup.
            // On failure this object is left unchanged.
            var shapeItemForCpp = ToStruct();
            if (DelegateProxy.Delegate.SelectShape(ref shapeItemForCpp) > 0)
            {
                FromStruct(shapeItemForCpp);
                // Handle points are read after FromStruct so that the Guid just returned by the
                // catalog is used.
                HandlePoints = Operation.GetHandlePoints(Guid);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Delete the selected shape from the catalog.
        /// </summary>
        /// <remarks>
        /// Before using this function the shape should be selected using <see cref="Select(string)"/>.
        /// </remarks>
        /// <returns><c>true</c> on success. <c>false</c> otherwise.</returns>
        public bool Delete()
        {
            dotcatShape_t shapeItemForCpp = ToStruct();
            return DelegateProxy.Delegate.DeleteShape(ref shapeItemForCpp) > 0;
        }

        /// <summary>
        /// Insert the shape to the catalog. The name and the BRep object <see cref="ShapeFacetedBrep"/>
        /// need to be set using the Properties-get-method.
        /// </summary>
        /// <returns><c>true</c> on success.</returns>
        public bool Insert()
        {
            return this.Insert(false);
        }

        /// <summary>
        /// Insert the shape to the catalog. The normals defined by the FacetedBrep object are used to determine the shape geometry. Note that this will not work with shape having multiple outer loops on the same normal-plane.
        /// </summary>
        /// <returns><c>true</c> on success.</returns>
        public bool InsertUsingNormals()
        {
            return SetShapeFacetedBrepUsingVertexNormals() && this.Insert();
        }

        /// <summary>
        /// Insert the shape to the catalog. The normals defined by the FacetedBrep object are used to determine the shape geometry. Note that this will not work with shape having multiple outer loops on the same normal-plane. Inserting shapes with duplicate normals is supported (apart from the multiple outer loops on same normal-plane).
        /// </summary>
        /// <returns><c>true</c> on success.</returns>
        public bool InsertUsingNormalsAllowDuplicates()
        {
            return SetShapeFacetedBrepUsingVertexNormals() && this.Insert(true);
        }

        /// <summary>
        /// Inserts the shape to catalog or, if an existing shape with the same geometry is found, returns a list with matching shape guids.
        /// </summary>
        /// <param name="existingShapeGuids">A list where matching shape guids are returned</param>
        /// <returns>True, if shape inserted. If false, the <paramref name="existingShapeGuids"/> parameter holds a list of guids for shapes with matching geometry.</returns>
        public bool InsertOrGetGuidsOfShapesWithMatchingGeometry(out List<string> existingShapeGuids)
        {
            // The list is assigned before any call so that callers always get a non-null list,
            // even when an exception is thrown later.
            existingShapeGuids = new List<string>();
            dotcatShape_t insertedShape = new dotcatShape_t();
            dotcatShape_t newShape = ToStruct();
            var result = (ShapeInsertResult)DelegateProxy.Delegate.InsertShape(ref newShape, ref insertedShape, false);
            switch (result)
            {
                case ShapeInsertResult.Ok:
                    FromStruct(insertedShape);
                    // Handle points are read after FromStruct so that the Guid just assigned by
                    // the catalog is used.
                    HandlePoints = Operation.GetHandlePoints(Guid);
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
                case ShapeInsertResult.BrepExists:
                    // When the geometry already exists, the matching shapes are found by
                    // fingerprint instead of throwing as the plain Insert does.
                    var fingerPrint = Model.Polymesh.Fingerprint(this.ShapeFacetedBrep);
                    existingShapeGuids = ShapeHandler.GetShapesWithMatchingGeometryFingerprint(fingerPrint);
                    return false;
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Exports the shape to tsc file.
        /// </summary>
        /// <param name="filename">Name of the file that will be generated. If the file has a path it is taken into account when generating.
        /// If empty, shape name is used.
        /// </param>
        /// <returns><c>true</c> if the function was successful, <c>false</c> otherwise.</returns>
        public virtual bool Export(ref string filename)
        {
            bool status = false;

            dotcatShape_t shapeItemForCpp = ToStruct();
            // If the name is empty the shape name is used, and the ".tsc" extension is added when
            // it is missing. The adjusted name is returned to the caller through the ref
            // parameter. The check is case-sensitive, so "a.TSC" becomes "a.TSC.tsc".
            if (string.IsNullOrEmpty(filename))
            {
                filename = Name;
            }

            if (!filename.EndsWith(".tsc"))
            {
                filename += ".tsc";
            }

            if (DelegateProxy.Delegate.ExportShapeItemToFile(ref shapeItemForCpp, filename) > 0)
            {
                status = true;
            }

            return status;
        }

        /// <summary>
        /// Modify an existing shape. Any of the shape parameters set to the shape can be modified.
        /// </summary>
        /// <returns><c>true</c> on success.</returns>
        public bool Modify()
        {
            dotcatShape_t modifiedShape = new dotcatShape_t();
            dotcatShape_t tmpShape = ToStruct();
            // Current handle points and metadata are captured before the native modify so they
            // can be written back afterwards.
            HandlePoints = Operation.GetHandlePoints(Guid);
            var metadata = ShapeHandler.GetAllShapeMetadata(this.Guid);
            var result = (ShapeInsertResult)DelegateProxy.Delegate.ModifyShape(ref tmpShape, ref modifiedShape);
            switch (result)
            {
                case ShapeInsertResult.Ok:
                    FromStruct(modifiedShape);
                    // The captured metadata is re-appended under the Guid after the modify, then
                    // the captured handle points are restored. Together these steps carry metadata
                    // and handle points across the change.
                    ShapeHandler.AppendMetadata(this.Guid, metadata);
                    SetHandlePoints(HandlePoints);
                    return true;
                case ShapeInsertResult.NoResult:
                case ShapeInsertResult.SystemFail:
                case ShapeInsertResult.StoringFailed:
                    throw new InvalidOperationException("Modify failed due to internal reason");
                case ShapeInsertResult.GeometryMissing:
                    throw new ArgumentException("Polymesh geometry missing from input");
                case ShapeInsertResult.NameError:
                    throw new ArgumentException("Shape name or guid does not exist");
                case ShapeInsertResult.SolidCleanFailed:
                    throw new ArgumentException("Cleaning the solid failed, check input validity");
                case ShapeInsertResult.HashMissing:
                    throw new ArgumentException("The geometry hash was not calculated");
                case ShapeInsertResult.BrepExists:
                    throw new ArgumentException("The BRep geometry already exists");
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Clean and modify an existing non-solid shape.
        /// </summary>
        /// <param name="isSolid">
        /// Indicates if the given shape could be changed to solid.
        /// </param>
        /// <returns>
        /// Returns true if the operation succeeded, false otherwise.
        /// </returns>
        public bool CleanAndModify(ref bool isSolid)
        {
            // The catalog receives default clean parameters. isSolid is passed through by ref so
            // the native side can report whether the cleaned shape became solid. On success this
            // object is not refreshed from the catalog.
            dotcatShape_t shapeItemForCpp = this.ToStruct();
            dotcatShapeCleanParams_t cleanParams = new dotcatShapeCleanParams_t();
            var result =
                (ShapeInsertResult)
                DelegateProxy.Delegate.CleanAndModifyShape(ref shapeItemForCpp, ref cleanParams, ref isSolid);
            switch (result)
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
                    throw new ArgumentException("Shape name or guid does not exist");
                case ShapeInsertResult.SolidCleanFailed:
                    throw new ArgumentException("Cleaning the solid failed, check input validity");
                case ShapeInsertResult.HashMissing:
                    throw new ArgumentException("The geometry hash was not calculated");
                case ShapeInsertResult.UpAxisMissing:
                    throw new ArgumentException("The up-axis definition is missing from input");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Rename a shape.
        /// </summary>
        /// <param name="newName">The new name of the shape.</param>
        /// <returns><c>true</c> on success.</returns>
        public bool Rename(string newName)
        {
            // An empty name, or one equal to the current name, returns false without calling the
            // catalog. The comparison is case-sensitive and throws if Name is null.
            if (string.IsNullOrEmpty(newName) || this.Name.Equals(newName))
            {
                return false;
            }

            dotcatShape_t modifiedShape = this.ToStruct();
            // Handle points and metadata are captured before renaming and rewritten under the Guid
            // afterwards, the same way Modify does it.
            HandlePoints = Operation.GetHandlePoints(Guid);
            var metadata = ShapeHandler.GetAllShapeMetadata(this.Guid);
            var result = (ShapeInsertResult)DelegateProxy.Delegate.RenameShape(ref modifiedShape, newName);
            switch (result)
            {
                case ShapeInsertResult.Ok:
                    FromStruct(modifiedShape);
                    ShapeHandler.AppendMetadata(this.Guid, metadata);
                    SetHandlePoints(HandlePoints);
                    return true;
                case ShapeInsertResult.NoResult:
                case ShapeInsertResult.SystemFail:
                case ShapeInsertResult.StoringFailed:
                    throw new InvalidOperationException("Modify or cleaning failed due to internal reason");
                case ShapeInsertResult.GeometryMissing:
                    throw new ArgumentException("Polymesh geometry missing from input");
                case ShapeInsertResult.NameError:
                    throw new ArgumentException("Shape name or guid does not exist");
                case ShapeInsertResult.BrepExists:
                    throw new ArgumentException("New shape name used by other shapes");
                case ShapeInsertResult.SolidCleanFailed:
                    throw new ArgumentException("Cleaning the solid failed, check input validity");
                case ShapeInsertResult.HashMissing:
                    throw new ArgumentException("The geometry hash was not calculated");
                case ShapeInsertResult.UpAxisMissing:
                    throw new ArgumentException("The up-axis definition is missing from input");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Gets the instance count of a selected shape. indicates how many instances in the model this shape has.
        /// If shape is not found in the catalog, it will return zero.
        /// </summary>
        /// <returns>Instance count of the shape.</returns>
        public int GetInstanceCount()
        {
            // Counts model BRep objects and building spaces that reference this shape by name, not
            // by Guid.
            return GetBrepInstanceCount(this.Name) + GetSpaceInstanceCount(this.Name);
        }

        /// <summary>
        /// Sets the handle points for the shape
        /// </summary>
        /// <param name="HandlePoints">Handle points for the shape, up to five points allowed</param>
        public bool SetHandlePoints(List<Point> HandlePoints)
        {
            return Operation.SetHandlePoints(Guid, HandlePoints);
        }
       
        /// <summary>
        /// Sets the metadata to given shape.
        /// 
        /// If the key is already defined, the value will be updated instead.
        /// </summary>
        /// <param name="key">Metadata key, e.g. "Material", "Owner", "SketchUpComponentId", "OriginalFilePath"</param>
        /// <param name="type">Type of the metadata value, e.g. <see cref="ShapeMetadataTypeEnum.String"/></param>
        /// <param name="value">New value. If you don't know the type of the value you can use the GetType() method. After that you can cast the value to that type.</param>
        /// <param name="label">Label of the metadata, "Unit name" for example</param>
        /// <param name="description">Desctription of the metadata</param>
        /// <returns>Returns true/false depending on if metadata was added successfully</returns>
        public bool SetMetadata(string key, ShapeMetadataTypeEnum type, object value, string label, string description)
        {
            // Both the existence check and the write are keyed on Guid, so the shape must have
            // been selected or inserted first. An existing key is updated, and a new key is added.
            if (ShapeHandler.GetAllMetadataKeys(this.Guid).Contains(key))
            {
                return ShapeHandler.UpdateMetadataKeyVal(Guid, key, new ShapeMetadata(value, type, label, description));
            }

            return ShapeHandler.AddMetadataKeyVal(Guid, key, new ShapeMetadata(value, type, label, description));
        }

        /// <summary>
        /// Gets all metadata keys of given shape.
        /// </summary>
        /// <returns>List of metadata keys</returns>
        public List<string> GetAllMetadataKeys()
        {
            var list = ShapeHandler.GetAllMetadataKeys(Guid);
            return list;
        }

        /// <summary>
        /// Gets metadata of a given shape with give key.
        /// </summary>
        /// <param name="key">Metadata key</param>
        /// <param name="type">Out, Type of the metadata value</param>
        /// <param name="value">Out, Value of the metadata</param>
        /// <param name="label">Out, Label of the metadata</param>
        /// <param name="description">Out, Description of the metadata</param>
        /// <returns>True if metadata was successfully read, false if there was no match for the key</returns>
        public bool GetMetadata(string key, ref ShapeMetadataTypeEnum type, ref object value, ref string label, ref string description)
        {
            // The key is checked first, so a missing key leaves all ref arguments untouched and
            // returns false.
            if (ShapeHandler.GetAllMetadataKeys(Guid).Contains(key))
            {
                var metadata = ShapeHandler.GetMetadata(Guid, key);
                type = metadata.Type;
                value = metadata.Value;
                label = metadata.Label;
                description = metadata.Description;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Deletes given metadata key
        /// </summary>
        /// <param name="key">Metadata key</param>
        /// <returns>True if metadata was deleted, false if there was no metadata with given key</returns>
        public bool DeleteMetadata(string key)
        {
            return ShapeHandler.DeleteMetadata(Guid, key);
        }

        /// <summary>
        /// Overwrites every catalog-populated property from the native struct. The Name setter runs
        /// here, so a native name longer than MaxShapeNameLength throws. Only the first BRep of the
        /// converted polymesh is kept.
        /// </summary>
        internal void FromStruct(dotcatShape_t shapeStruct)
        {
            this.Guid = shapeStruct.TypeGuid.aGuid;
            this.Name = shapeStruct.Name.aName;
            this.GeometryGuid = shapeStruct.GeometryGuid.aGuid;
            this.IsSolid = shapeStruct.IsSolid != 0;
            // The call is made on the struct and fills the existing Extrema instance in place, so
            // Extrema must be non-null. The constructor guarantees this.
            shapeStruct.Extrema.FromStruct(this.Extrema);
            this.UpAxis = (ShapeUpAxis)shapeStruct.UpAxis;
            this.BrepType = (BrepType)shapeStruct.BrepType;
            this.ShapeFacetedBrep = Model.Polymesh.Convert(ref shapeStruct.Polymesh).FirstOrDefault();
            this.Fingerprint = shapeStruct.FingerPrint.aFingerprint;
        }

        /// <summary>
        /// Converts the managed state into the interop struct. Fingerprint, IsSolid and
        /// HandlePoints are not written here; handle points travel through Operation separately.
        /// </summary>
        internal dotcatShape_t ToStruct()
        {
            ModelInternal.dotPolymesh_t polymesh = new ModelInternal.dotPolymesh_t();
            Model.Polymesh.ConvertToStruct(this.ShapeFacetedBrep, ref polymesh);

            dotcatShape_t shapeStruct = new dotcatShape_t();
            shapeStruct.TypeGuid.aGuid = Guid;
            shapeStruct.Name.aName = Name;
            shapeStruct.GeometryGuid.aGuid = GeometryGuid;
            shapeStruct.Extrema.ToStruct(Extrema);
            shapeStruct.Polymesh = polymesh;
            shapeStruct.UpAxis = (int)this.UpAxis;
            shapeStruct.BrepType = (int)this.BrepType;
            return shapeStruct;
        }

        private static int GetBrepInstanceCount(string shapeName)
        {
            // A BRep object names its shape in its profile string; the match is exact, as for spaces.
            ModelObjectEnumerator brepEnum = new Model.Model().GetModelObjectSelector()
                .GetAllObjectsWithType(ModelObject.ModelObjectEnum.BREP);

            int count = 0;
            foreach (Brep o in brepEnum)
            {
                if (o.Profile != null && o.Profile.ProfileString == shapeName)
                {
                    count++;
                }
            }

            return count;
        }

        private static int GetSpaceInstanceCount(string shapeName)
        {
            // Enumerates every SPACE in the open model, so the cost grows with model size. Only an
            // exact, case-sensitive name match is counted.
            ModelObjectEnumerator shapeEnum = new Model.Model().GetModelObjectSelector()
                .GetAllObjectsWithType(ModelObject.ModelObjectEnum.SPACE);
           
            int count = 0;
            foreach (GarlaDor.Model.Space o in shapeEnum)
            {
                if (o.ShapeName == shapeName)
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Records the compact index for this vector in vectorIndexList on every call. It returns
        /// true only when the vector is new, and in that case it receives the next index, equal to
        /// the dictionary count. For example, vertices A,B,A,C give indices 0,1,0,2 and return
        /// true,true,false,true.
        /// </summary>
        private static bool TryAddVectorToList(
            Vector vector,
            Dictionary<Point, int> vectorDict,
            List<int> vectorIndexList)
        {
            bool retVal = false;
            int newIndex = 0;
            if (vectorDict.TryGetValue(vector, out newIndex))
            {
                vectorIndexList.Add(newIndex);
            }
            else
            {
                newIndex = vectorDict.Count;
                vectorDict.Add(vector, newIndex);
                vectorIndexList.Add(newIndex);
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// allowGeoDuplicates lets the native insert accept geometry that already exists in the
        /// catalog. Without it, BrepExists becomes an ArgumentException.
        /// </summary>
        internal bool Insert(bool allowGeoDuplicates)
        {
            dotcatShape_t tmpShape = this.ToStruct();
            dotcatShape_t outShape = new dotcatShape_t();
            var result = (ShapeInsertResult) DelegateProxy.Delegate.InsertShape(ref tmpShape, ref outShape, allowGeoDuplicates);
            switch(result)
            {
                case ShapeInsertResult.Ok:
                    this.FromStruct(outShape);
                    // Handle points are read after FromStruct applies the inserted result, so the
                    // Guid the catalog assigned is used.
                    HandlePoints = Operation.GetHandlePoints(Guid);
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
                case ShapeInsertResult.BrepExists:
                    throw new ArgumentException("The BRep geometry already exists");
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Applies only when ShapeFacetedBrep is a FacetedBrepWithNormals. Otherwise it returns
        /// false without changing anything, and the calling Insert variants then return false
        /// without reaching the catalog.
        /// </summary>
        private bool SetShapeFacetedBrepUsingVertexNormals()
        {
            var brepWithNormals = this.ShapeFacetedBrep as FacetedBrepWithNormals;
            if (brepWithNormals == null)
            {
                return false;
            }

            // Compress the faceted BREP (remove duplicates before Insert()). Otherwise the duplicates will remain and an empty
            // outer polymesh edge will eventually be attached to the shape due to the vertex search implementation.
            var distinctVerticesAsVectors = new Dictionary<Point, int>();
            var indexVertexList = new List<int>();
            List<Vector> comprVertices = new List<Vector>();

            // Each distinct vertex position is appended to comprVertices once, in first-seen
            // order, so its position in comprVertices equals the index stored in the dictionary.
            foreach (Vector vector in brepWithNormals.Vertices)
            {
                if (TryAddVectorToList(vector, distinctVerticesAsVectors, indexVertexList))
                {
                    comprVertices.Add(vector);
                }
            }

            // The converted BRep replaces the user's object, so after a normals-based insert the
            // ShapeFacetedBrep property holds the compressed geometry. It may be null if the input
            // had no wires or normals.
            this.ShapeFacetedBrep = CreateFinalBrepFromBrepWithNormals(brepWithNormals, comprVertices, indexVertexList);
            return true;
        }

        /// <summary>
        /// Rebuilds a plain faceted BRep from one carrying vertex normals. Each wire index is
        /// remapped through indexVertexList so it points into the deduplicated vertex array. When
        /// an edge is met a second time in the opposite direction and the normals at both ends
        /// match crosswise, the edge is shared by two facets with continuous normals and is marked
        /// invisible. Returns null if the input has no outer wires or no normals.
        /// </summary>
        private FacetedBrep CreateFinalBrepFromBrepWithNormals(
            FacetedBrepWithNormals brepIn,
            List<Vector> comprVertices,
            List<int> indexVertexList)
        {
            if (brepIn == null || brepIn.OuterWires == null || !brepIn.OuterWires.Any() || brepIn.Normals == null)
            {
                return null;
            }

            List<IndirectPolymeshEdge> polymeshEdges = new List<IndirectPolymeshEdge>();
            Dictionary<string, List<Vector>> dictEdge = new Dictionary<string, List<Vector>>();
            List<List<int>> outer_wires = new List<List<int>>();
            Dictionary<int, int[][]> inner_wires = new Dictionary<int, int[][]>();

            // Process outer wires
            for (int i = 0; i < brepIn.OuterWires.Count(); i++)
            {
                List<int> wire = new List<int>();
                for (int j = 0; j < brepIn.OuterWires[i].Count(); j++)
                {
                    int v1 = brepIn.OuterWires[i][j];
                    // The last vertex wraps round to the first, so every wire is treated as
                    // closed. A wire of n vertices yields n edges.
                    int v2 = j == brepIn.OuterWires[i].Count() - 1 ? brepIn.OuterWires[i][0] : brepIn.OuterWires[i][j + 1];
                    // v1 and v2 index the original vertex list. indexVertexList maps them to
                    // positions in comprVertices, and it must cover every original vertex for this
                    // lookup to stay in range.
                    int indV1 = indexVertexList[v1];
                    int indV2 = indexVertexList[v2];
                    wire.Add(indV1);
                    // The key is built reversed (end-start) so that it finds the same edge already
                    // stored by a neighbouring facet that walked it start-end. For example, edge
                    // 3->7 is looked up as "7-3", which matches if an earlier facet stored 7->3.
                    string key = string.Format("{0}-{1}", indV2, indV1);
                    if (dictEdge.ContainsKey(key))
                    {
                        List<Vector> normals = dictEdge[key];
                        // Vector equality here compares the normal at each end with the opposite
                        // end of the stored edge, because the neighbour traversed the edge in the
                        // other direction: stored [n(7), n(3)] is compared as n(3)==normals[1] and
                        // n(7)==normals[0].
                        if (brepIn.Normals[v1] == normals[1] && brepIn.Normals[v2] == normals[0])
                        {
                            polymeshEdges.Add(new IndirectPolymeshEdge()
                            {
                                StartPoint = indV1,
                                EndPoint = indV2,
                                EdgeType = PolymeshEdgeTypeEnum.INVISIBLE_EDGE
                            });
                        }
                    }
                    else
                    {
                        // The first occurrence of a directed edge records the normals at its start
                        // and end, in traversal order. A repeat in the same direction is ignored,
                        // so only the first normals are kept.
                        string keyForMap = string.Format("{0}-{1}", indV1, indV2);
                        if (!dictEdge.ContainsKey(keyForMap))
                        {
                            dictEdge.Add(keyForMap, new List<Vector>() { brepIn.Normals[v1], brepIn.Normals[v2] });
                        }
                    }
                }

                outer_wires.Add(wire);
                // Inner wires are keyed by the index of their outer wire, so they are remapped
                // under the same index i. This keeps holes attached to the right facet.
                if (brepIn.InnerWires.ContainsKey(i))
                {
                    int[][] loop = brepIn.InnerWires[i]
                        .Select(v => v.Select(pos => indexVertexList[pos]).ToArray()).ToArray();
                    inner_wires.Add(i, loop);
                }
            }

            FacetedBrep shape = new FacetedBrep(
                comprVertices.ToArray(),
                outer_wires.Select(x => x.ToArray()).ToArray(),
                inner_wires,
                polymeshEdges);
            
            return shape;
        }
    }
}
