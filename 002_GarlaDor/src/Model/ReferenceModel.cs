using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model.Geometry;
using GarlaDor.Model.UI;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Make as object to refer to an external GarlaDor model.
    /// This is a irreversible interface.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("1A3BF342-ABEB-4C65-9C7E-87C78E5760FE")]
    public sealed class ReferenceModel : ModelObject
    {
        /// <summary>
        /// Writes this object into the interop struct. Only what is set here is sent, so a new
        /// property has to be added both here and in FromStruct.
        /// </summary>
        internal void ToStruct(ref dotReferenceModel_t P)
        {
            // The primary type marks the struct as a reference model before the shared fields are
            // written by the base class.
            P.ModelObject.Type.PrimaryType = ModelObjectEnum.REFERENCE_MODEL;
            base.ToStruct(ref P.ModelObject);
            P.Position.ToStruct(this.Position);
            P.aFilename = this.Filename;
            P.Scale = this.Scale;
            P.Visibility = (int)this.Visibility;
            // An unset base point is sent as an empty string. FromStruct reads an empty string
            // back as Guid.Empty, so the two mappings must change together.
            P.aBasePointGuid = this.BasePointGuid != Guid.Empty ? this.BasePointGuid.ToString() : String.Empty;
            P.UseWorkplane = UseWorkplane ? 1 : 0;

            // The rotation goes out twice: as the obsolete Z angle derived from AxisX, and as the
            // X and Y axis vectors. FromStruct rebuilds Rotation3D from these two vectors only.
            P.Rotation = this.Rotation;
            P.AxisX_X = this.Rotation3D.AxisX.X;
            P.AxisX_Y = this.Rotation3D.AxisX.Y;
            P.AxisX_Z = this.Rotation3D.AxisX.Z;
            P.AxisY_X = this.Rotation3D.AxisY.X;
            P.AxisY_Y = this.Rotation3D.AxisY.Y;
            P.AxisY_Z = this.Rotation3D.AxisY.Z;
        }

        /// <summary>
        /// Reads ActiveFilePath and Title, which ToStruct never sends. The obsolete Rotation angle
        /// is not read back, since the getter derives it from Rotation3D.
        /// </summary>
        internal void FromStruct(ref dotReferenceModel_t P)
        {
            base.FromStruct(ref P.ModelObject);
            P.Position.FromStruct(this.Position);
            this.Filename = P.aFilename;
            this.ActiveFilePath = P.aActiveFilePath;
            this.Title = P.aTitle;
            this.Scale = P.Scale;
            this.Visibility = (VisibilityEnum)P.Visibility;
            // A non-empty string that is not in a GUID format makes new Guid throw FormatException
            // here.
            this.BasePointGuid = P.aBasePointGuid != String.Empty ? new Guid(P.aBasePointGuid) : Guid.Empty;
            // Any value other than 1 reads as false.
            this.UseWorkplane = P.UseWorkplane == 1;

            // Replaces the Rotation3D instance. A caller still holding the previous instance does
            // not see the new axes.
            this.Rotation3D = new Rotation3D(
                new Vector(P.AxisX_X, P.AxisX_Y, P.AxisX_Z),
                new Vector(P.AxisY_X, P.AxisY_Y, P.AxisY_Z));
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public ReferenceModel()
        {
            // Defaults: empty paths, scale 1.0, visible and no base point. Rotation3D comes from
            // the field initializer and UseWorkplane from its property initializer (true).
            this.Filename = string.Empty;
            this.ActiveFilePath = string.Empty;
            this.ProjectGUID = Guid.Empty;
            this.ModelGUID = Guid.Empty;
            this.VersionGUID = Guid.Empty;
            this.Position = new Point();
            this.Scale = 1.0;
            this.Visibility = VisibilityEnum.VISIBLE;
            this.BasePointGuid = Guid.Empty;
        }

        /// <summary>
        /// Construct re-using the given parameters
        /// </summary>
        /// <param name="filename">Filename to reference</param>
        /// <param name="position">Position of the referenced model</param>
        /// <param name="scale">Scale of the referenced model</param>
        public ReferenceModel(string filename, Point position, double scale)
        {
            // A null filename throws NullReferenceException on Length. ActiveFilePath is left
            // unset here and is filled only by a successful Insert, Select, Modify or RefreshFile.
            this.Filename = (filename.Length > 0) ? filename : string.Empty;
            // Stores the caller's Point reference, so later changes to that point change this
            // model's Position.
            this.Position = position;
            this.Scale = scale;
            this.Visibility = VisibilityEnum.VISIBLE;
            this.BasePointGuid = Guid.Empty;
        }

        /// <summary>
        /// Returns <see cref="ModelObjectEnumerator"/> with referenced model objects converted to current
        /// project. Converted objects are read only objects. <see cref="ModelObjectEnumerator"/> is empty or null
        /// if operation fails.
        /// </summary>
        /// <returns>A ModelObjectEnumerator with converted reference model objects</returns>
        public ModelObjectEnumerator GetConvertedObjects()
        {
            // An instance without a valid identifier gets null here, not an empty enumerator.
            if (this.Identifier.IsValid() == true)
            {
                ModelObjectEnumerator aObjects = new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.CONVERTED_FROM_REFERENCE_MODEL,ModelObjectEnumerator.EnumeratorSubTypeEnum.ALL_CHILDREN, this);
                return aObjects;
            }
            return null;
        }
		
        /// <summary>
        /// Removes old model objects of the reference model from IM and adds fresh objects from the file.
        /// </summary>
        /// <returns>true if operation was successful; if not, false</returns>
		public bool RefreshFile()
		{
            // The file name must pass the code page check before anything is sent. On failure,
            // nothing is sent and the object is unchanged.
            if (ValidateFilePath() == true)
            {
                dotReferenceModel_t dotReferenceModel = new dotReferenceModel_t();
                this.ToStruct(ref dotReferenceModel);
                if (DelegateProxy.Delegate.ExportRefreshReferenceFile(ref dotReferenceModel) > 0)
                {
                    // On success the path reported back replaces ActiveFilePath. Filename is kept
                    // as set.
                    this.ActiveFilePath = dotReferenceModel.aActiveFilePath;
                    return true;
                }
			}
			
			return false;
		}
       
        /// <summary>
        /// Represents a reference model revision.
        /// </summary>
        /// <remarks>
        /// Since: 2023.0
        /// </remarks>
        public struct Revision
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="ReferenceModel.Revision"/> class.
            /// </summary>
            /// <param name="referenceModelId">Reference model's id where this revision belong to.</param>
            /// <param name="id">Revision id.</param>
            /// <param name="time">Save time.</param>
            /// <param name="hash">File hash.</param>
            /// <param name="fileName">File name.</param>
            /// <param name="isCurrentRevision">Indicates if this revision is the current revision.</param>
            public Revision(int referenceModelId, int id, DateTime time, string hash, string fileName, bool isCurrentRevision)
                : this()
            {
                ReferenceModelId = referenceModelId;
                Id = id;
                Time = time;
                Hash = hash;
                FileName = fileName;
                IsCurrentRevision = isCurrentRevision;
            }

            /// <summary>
            /// Reference model's id.
            /// </summary>
            public int ReferenceModelId { get; private set; }

            /// <summary>
            /// Revision id.
            /// </summary>
            public int Id { get; private set; }

            /// <summary>
            /// Save time.
            /// </summary>
            public DateTime Time { get; private set; }

            /// <summary>
            /// File hash.
            /// </summary>
            public string Hash { get; private set; }

            /// <summary>
            /// File name.
            /// </summary>
            public string FileName { get; private set; }

            /// <summary>
            /// Indicates if this revision is the current revision.
            /// </summary>
            public bool IsCurrentRevision { get; private set; }
        }

        /// <summary>
        /// Gets the list of revisions existing in the database for the reference model object.
        /// </summary>
        /// <returns>List of <see cref="Revision"/> for the reference model.</returns>
        public List<Revision> GetRevisions()
        {
            // Never returns null. If the id lookup fails, the list is empty.
            var result = new List<Revision>();

            dotReferenceModel_t referenceModel = new dotReferenceModel_t();
            this.ToStruct(ref referenceModel);

            dotClientId_t clientId = dotClientId_t.GetClientId();
            ICDelegate imCommand = DelegateProxy.Delegate;

            if (imCommand.ExportGetReferenceModelRevisionIds(ref referenceModel, ref clientId) > 0)
            {
                IntList list = new IntList();
                // The ids are imported only after the export call above has returned a positive
                // result.
                ListExporter.ImportIntList(list);

                foreach (int revisionIndex in list)
                {
                    dotReferenceModelRevision_t revision = new dotReferenceModelRevision_t();
                    // The result of this call is not checked. A revision left unfilled falls into
                    // the catch below because its date fields are invalid.
                    imCommand.ExportSelectReferenceModelRevision(this.Identifier.ID, revisionIndex, ref revision);

                    try
                    {
                        // DateTime throws ArgumentOutOfRangeException for impossible fields, such
                        // as Month 0 or Day 31 in April. That revision is skipped instead of
                        // failing the whole list. Kind is Unspecified.
                        DateTime saveTime = new DateTime(revision.Year, revision.Month, revision.Day, revision.Hour, revision.Minute, revision.Second);
                        result.Add(new Revision(this.Identifier.ID, revision.DbId, saveTime, revision.aIdentifier, revision.aFileName, revision.IsCurrentRevision));
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the ReferenceModelObject in the reference model object with the defined GUID or null if the object specified by the GUID doesn't exist in the reference model object.
        /// </summary>
        /// <param name="externalGuid">The input GUID to use for finding the ReferenceModelObject.</param>
        /// <returns>ReferenceModelObject if the ReferenceModelObject with the GUID exists in the reference model; otherwise, null.</returns>
        /// <remarks>Since: 2023.0</remarks>
        /// <remarks>Model must be open to use this method.</remarks>
        public ReferenceModelObject GetReferenceModelObjectByExternalGuid(string externalGuid)
        {
            if (this.Identifier.IsValid())
            {
                // dotId carries the external GUID in, and the internal ID of the match is written
                // back into it.
                dotIdentifier_t dotId = new dotIdentifier_t() { aGUID = externalGuid };
                DelegateProxy.Delegate.ExportGetReferenceModelObjectByExternalGuid(this.Identifier.ID, ref dotId);

                // Whether the object exists is decided by Select on the returned ID. An ID that
                // does not resolve gives null.
                ReferenceModelObject refModelObject = new ReferenceModelObject() { Identifier = { ID = dotId.ID } };
                if (!refModelObject.Select())
                {
                    return null;
                }
                
                return refModelObject;
            }

            return null;
        }
        
        /// <summary>
        /// Finds the GUIDs of the reference model objects in the current model that contain data from the reference model object with the defined external GUIDs or null if the objects specified by the external GUIDs don't exist in the reference model object.
        /// </summary>
        /// <param name="externalGuids">The input GUIDs to use for finding the the GUIDs of the reference model objects that contain data from the reference model object with these GUIDs.</param>
        /// <returns>Returns list of reference model object GUIDs if all the reference model objects with the external GUIDs exist in the reference model; otherwise null.</returns>
        /// <remarks>Since: 2023.0</remarks>
        /// <remarks>Model must be open to use this method.</remarks>
        public List<String> GetReferenceModelObjectGuidsByExternalGuids(List<String> externalGuids)
        {
            // A null externalGuids list throws on the foreach. Only an invalid identifier makes
            // this method return null.
            if (this.Identifier.IsValid())
            {
                List<String> referenceModelObjectGuids = new List<String>();
                
                // Created once for the whole loop rather than once per GUID.
                Model model = new Model();
                ICDelegate imCommand = DelegateProxy.Delegate;
                
                foreach (String externalGuid in externalGuids)
                {
                    dotIdentifier_t dotId = new dotIdentifier_t() { aGUID = externalGuid };
                    imCommand.ExportGetReferenceModelObjectByExternalGuid(this.Identifier.ID, ref dotId);
                    
                    // No existence check is made per GUID. The result has one entry per input, in
                    // input order, with duplicates repeated.
                    referenceModelObjectGuids.Add(model.GetGUIDByIdentifier(new Identifier(dotId.ID)));
                }
                
                return referenceModelObjectGuids;
            }
            return null;
        }

        /// <summary>
        /// Sets the revision of the reference model as the current one.
        /// </summary>
        /// <param name="revision">The revision to set as the current one.</param>
        /// <returns>True if the revision is set as the current one; otherwise, false.</returns>
        /// <remarks>Since: 2023.0</remarks>
        /// <remarks>Model must be closed to use this method.</remarks>
        public bool SetAsCurrentRevision(Revision revision)
        {
            return this.SetAsCurrentRevision(revision.ReferenceModelId, revision.Id);
        }

        /// <summary>
        /// Sets the revision of the reference model as the current one.
        /// </summary>
        /// <param name="modelId">Reference model's id.</param>
        /// <param name="revisionId">Revision's id.</param>
        /// <returns>True if the revision is set as the current one; otherwise, false.</returns>
        /// <remarks>Since: 2023.0</remarks>
        /// <remarks>Model must be closed to use this method.</remarks>
        public bool SetAsCurrentRevision(int modelId, int revisionId)
        {
            // Filename switches to the revision's file before the request is sent and stays
            // switched even if the request fails. If no revision has revisionId, Find yields the
            // default Revision and Filename becomes null. Revisions are looked up through this
            // object's identifier, not modelId.
            this.Filename = this.GetRevisions().Find(r => r.Id == revisionId).FileName;
            if (DelegateProxy.Delegate.ExportSetAsCurrentRevision(modelId, revisionId) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the current revision of the reference model.
        /// </summary>
        /// <returns>Current revision of the reference model.</returns>
        /// <remarks>Since: 2023.0</remarks>
        /// <remarks>Model must be open to use this method.</remarks>
        public Revision GetCurrentRevision()
        {
            // Revision is a struct, so when no revision is current Find returns the default value:
            // Id 0, null strings and IsCurrentRevision false.
            return this.GetRevisions().Find(r => r.IsCurrentRevision);
        }

        /// <summary>
        /// Removes the revision of the reference model.
        /// </summary>
        /// <param name="revision">The revision to remove.</param>
        /// <returns>True if the revision has been removed; otherwise, false.</returns>
        /// <remarks>Since: 2023.0</remarks>
        /// <remarks>Model must be closed to use this method.</remarks>
        /// <remarks>It is not possible to remove the current revision - in that case, the operation will fail.</remarks>
        public bool RemoveRevision(Revision revision)
        {
            // The current revision is refused here, and the short-circuit keeps the delegate from
            // being called. If no revision is current, currentRevision.Id is 0, so a revision with
            // Id 0 is also refused.
            Revision currentRevision = this.GetCurrentRevision();
            if (!currentRevision.Id.Equals(revision.Id) && DelegateProxy.Delegate.ExportRemoveReferenceModelRevision(this.Identifier.ID, revision.Id) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Insert the object to the GarlaDor model.
        /// This must be called when the model is NOT open in GarlaDor.
        /// </summary>
        /// <returns>
        /// true if operation was successful; if not, false
        /// </returns>
        /// <remarks>Model must be closed to use this method.This method is irreversible</remarks>
        public override bool Insert()
        {
            if (this.CreateInstance() == true)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fetch the object from the GarlaDor model.
        /// </summary>
        /// <returns>true if operation was successful; if not, false</returns>
        /// <remarks>Model can be opened to use this method.</remarks>
        public override bool Select()
        {
            bool returnValue = false;
            // An invalid identifier gives false rather than an exception, unlike Beam.
            if (this.Identifier.IsValid() == true)
            {
                returnValue = SelectInstance();
            }
            return returnValue;
        }

        /// <summary>
        /// Modify the object in the GarlaDor model. 
        /// If reference model is not found, can not be set to worksheet!
        /// </summary>
        /// <returns>true if operation was successful; if not, false</returns>
        /// <remarks>Model must be closed to use this method.</remarks>
        public override bool Modify()
        {
            bool returnValue = false;
            if (this.Identifier.IsValid() == true)
            {
                returnValue = ModifyInstance();
            }
            return returnValue;
        }

        /// <summary>
        /// Delete the object from the GarlaDor model.
        /// </summary>
        /// <returns>true if operation was successful; if not, false</returns>
        /// <remarks>Model must be closed to use this method, This method is irreversible</remarks>
        public override bool Delete()
        {
            bool returnValue = false;
            if (this.Identifier.IsValid() == true)
            {
                returnValue = DeleteInstance();
            }
            return returnValue;
        }

        /// <summary>
        /// Returns an enumerator of top level referenced model objects. 
        /// </summary>
        /// <returns>ModelObjectEnumerator</returns>
        /// <remarks>
        /// May return empty <c>ModelObjectEnumerator</c> if operation fails.
        /// Referenced model objects are not in main database. 
        /// Model objects come from referenced model and are read only objects. 
        /// Model can be opened to use this method.
        /// </remarks>
        public override ModelObjectEnumerator GetChildren()
        {
            if (this.Identifier.IsValid() == true)
            {
                // Valid identifier but no source file found: an empty enumerator is returned.
                // Invalid identifier: null is returned.
                if (FileExists() == true)
                {
                    ModelObjectEnumerator aObjects = new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.ALL_CHILDREN, this);
                    return aObjects;
                }
                return new ModelObjectEnumerator();
            }

            return null;
        }
        #region Private
        /// <summary>
        /// Checks ActiveFilePath first, then Filename as given, then Filename with ".dat" appended.
        /// Each is tried as given and then relative to the open model's folder.
        /// </summary>
        private bool FileExists()
        {
            return System.IO.File.Exists(this.ActiveFilePath) ||
                FileExistsUnderModelFolder(this.ActiveFilePath) ||
                System.IO.File.Exists(this.Filename) ||
                FileExistsUnderModelFolder(this.Filename) ||
                System.IO.File.Exists(this.Filename + ".dat") ||
                FileExistsUnderModelFolder(this.Filename + ".dat");
        }

        private bool FileExistsUnderModelFolder(string relativeFilePath)
        {
            // Only paths starting with ".\" are resolved under the model folder. For example,
            // ".\refs\a.ifc" becomes "refs\a.ifc" combined with ModelPath.
            if (relativeFilePath.StartsWith(".\\") || relativeFilePath.StartsWith(".\\\\"))
            {
                string TeklaRelativeFilePath = relativeFilePath.StartsWith(".\\") ? relativeFilePath.Remove(0, ".\\".Length) : relativeFilePath.Remove(0, ".\\\\".Length);
                // The model folder is read on every call, so it follows whichever model is open at
                // that moment.
                Model model = new Model();
                var aInfo = model.GetInfo();
                return System.IO.File.Exists(System.IO.Path.Combine(aInfo.ModelPath, TeklaRelativeFilePath));
            }
            return false;
        }

        /// <summary>
        /// The identifier and ActiveFilePath are filled only when creation succeeds. A rejected
        /// file name sends nothing.
        /// </summary>
        private bool CreateInstance()
        {
            bool returnValue = false;
            if(ValidateFilePath())
            {
                dotReferenceModel_t dotReferenceModel = new dotReferenceModel_t();
                this.ToStruct(ref dotReferenceModel);
                if (DelegateProxy.Delegate.ExportCreateReferenceModel(ref dotReferenceModel) > 0)
                {
                    returnValue = true;
                    this.ActiveFilePath = dotReferenceModel.aActiveFilePath;
                    dotReferenceModel.ModelObject.Object.Identifier.FromStruct(this.Identifier);
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Sends the current state, mainly the identifier, and on success overwrites every field
        /// read by FromStruct. On failure the object is left as it was.
        /// </summary>
        private bool SelectInstance()
        {
            bool returnValue = false;
            dotReferenceModel_t dotReferenceModel = new dotReferenceModel_t();
            this.ToStruct(ref dotReferenceModel);
            if (DelegateProxy.Delegate.ExportSelectReferenceModel(ref dotReferenceModel) > 0)
            {
                returnValue = true;
                this.FromStruct(ref dotReferenceModel);
            }
            return returnValue;
        }

        /// <summary>
        /// Like CreateInstance, this is blocked by a file name that fails the code page check, and
        /// it updates ActiveFilePath on success.
        /// </summary>
        private bool ModifyInstance()
        {
            bool returnValue = false;
            if (ValidateFilePath())
            {
                dotReferenceModel_t dotReferenceModel = new dotReferenceModel_t();
                this.ToStruct(ref dotReferenceModel);
                if (DelegateProxy.Delegate.ExportModifyReferenceModel(ref dotReferenceModel) > 0)
                {
                    this.ActiveFilePath = dotReferenceModel.aActiveFilePath;
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Validates the format of file name that can be used as reference model source path on specific hardware
        /// </summary>
        /// <returns>Return false if the filename contains characters that can not be used on specific hardware, return true otherwise</returns>
        /// <remarks>Reference model relative path can only contain the english and Windows-1252 (CP-1252) character sets.</remarks>
        private bool ValidateFilePath()
        {
            // Encodes Filename with the system default code page and an exception fallback. Any
            // character that code page cannot represent throws, and the method returns false.
            Boolean returnValue = true;
            try
            {
                // Only EncoderFallbackException is caught. A null Filename throws
                // ArgumentNullException out of this method.
                Encoding.GetEncoding(Encoding.Default.CodePage, new EncoderExceptionFallback(), new DecoderExceptionFallback()).GetBytes(Filename);
            }
            catch (EncoderFallbackException)
            {
                returnValue = false;
            }
            return returnValue;
        }
        #endregion

        #region Members and properties

        /*!
         * File name might be relative or absolute and it can point out whole directory hierarchy.
         * Filename string is always converted to relative path when referenced model is saved,
         * if directory of the active model is shorter than the referenced model and both models are identical in
         * that directory. Example:
         * Reference model's Filename = c:\proj\in_proj\src.db1
         * Active model = c:\proj\my_proj
         * Referenced model Filename => ..\in_proj\src.db1
         */
        /// <summary>
        /// File name.
        /// </summary>
        public string Filename { get; set; }

        /// <summary>
        /// Indicates the temporary path to source file defined by Filename. These files are stored in very special location known only by pathfinder.
        /// ActiveFilePath is read-only and used only internally for debugging purposes (instead of Filename).
        /// </summary>
        public string ActiveFilePath { get; private set; }

        /// <summary>
        /// Reference model's title.
        /// This is obsolete property. Property does nothing and will be removed in near future.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Position of the referenced model.
        /// </summary>
        public Point Position { get; set; }

        /// <summary>
        /// Scale of the referenced model.
        /// </summary>
        public double Scale { get; set; }

        /// <summary>
        /// Reference model's visibility status, either hidden or shown.
        /// </summary>
        public enum VisibilityEnum
        {
            /// <summary>
            /// Hidden
            /// </summary>
            HIDDEN,

            /// <summary>
            /// Visible
            /// </summary>
            VISIBLE
        }

        /// <summary>
        /// Reference model's visibility status, either hidden or shown.
        /// </summary>
        public VisibilityEnum Visibility { get; set; }

        /// <summary>
        /// Unique guid of the defined base point.
        /// </summary>
        public Guid BasePointGuid { get; set; }

        /// <summary>
        /// Rotation angle of reference model around Z-axis.
        /// This property is obsolete. Use <c>Rotation3D</c> instead.
        /// </summary>
        [Obsolete("Use Rotation3D instead")]
        public double Rotation
        {
            get
            {
                // The angle of AxisX in the XY plane, in degrees. It is computed only when either
                // component exceeds 0.0017453292519943296 in magnitude. Otherwise 0 is returned.
                Vector x = this.Rotation3D.AxisX;
                if (Math.Abs(x.X) > 0.0017453292519943296 || Math.Abs(x.Y) > 0.0017453292519943296)
                {
                    // Range is -180 to 180. For example, AxisX (0.7071, 0.7071, 0) gives 45, and
                    // AxisX (0, 1, 0) gives 90.
                    return Math.Atan2(x.Y, x.X) * 180 / Math.PI;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Replaces Rotation3D with a pure rotation about Z, discarding any tilt set
                // through Rotation3D.
                this.rotation3D = Rotation3D.FromZRotation(GarlaDor.Datatype.Angle.FromDegrees(value));
            }
        }

        /// <summary>
        /// Starts non-null, so ToStruct can read the axes on a fresh instance.
        /// </summary>
        private Rotation3D rotation3D = new Rotation3D();

        /// <summary>
        /// Rotation of reference model.
        /// </summary>
        public Rotation3D Rotation3D
        {
            get { return this.rotation3D; }
            set { this.rotation3D = value; }
        }

        /// <summary>
        /// Project GUID.
        /// This property is obsolete. Property does nothing and will be removed in near future.
        /// </summary>
        [Obsolete("Does currently nothing. Will be removed in near future.")]
        public Guid ProjectGUID { get; set; }

        /// <summary>
        /// Model GUID.
        /// This property is obsolete. Property does nothing and will be removed in near future.
        /// </summary>
        [Obsolete("Does currently nothing. Will be removed in near future.")]
        public Guid ModelGUID { get; set; }

        /// <summary>
        /// Version GUID.
        /// This property is obsolete. Property does nothing and will be removed in near future.
        /// </summary>
        [Obsolete("Does currently nothing. Will be removed in near future.")]
        public Guid VersionGUID { get; set; }

        /// <summary>
        /// Indicates whether the reference model is placed to the active workplane or to the ground. Default value is true (placed to the active workplane). Property is currently ignored by reference modeling.
        /// </summary>
        public Boolean UseWorkplane { private get; set;} = true;

        #endregion

    }
}
