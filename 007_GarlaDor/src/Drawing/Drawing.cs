using System;
using System.Collections.Generic;
using System.IO;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// Base class for all drawings containing only data common to all drawings
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("268EE91A-19EF-4854-89BD-F9E9BABBA451")]
    [System.Serializable]
    public abstract class Drawing : DatabaseObject
    {
        #region Fields

        /// <summary>
        /// Cached sheet view; GetSheet refreshes its identifiers on every call and returns this
        /// same instance.
        /// </summary>
        private ContainerView _Sheet = new ContainerView();
        private string _Name = "";
        private string _Title1 = "";
        private string _Title2 = "";
        private string _Title3 = "";
        private string _AttributeFilename = "";
        /// <summary>
        /// No initializer, so this holds the enum's zero value until a constructor assigns it.
        /// </summary>
        private DrawingType _DrawingType;
        private string _Mark = "";
        private DateTime _ModificationDate = new DateTime();
        private DateTime _CreationDate = new DateTime();
        private DateTime _IssuingDate = new DateTime();
        private Identifier _ModelObjectIdentifier = new Identifier();
        private bool _IsMasterDrawing = false;
        private bool _IsIssued = false;
        private bool _IsLocked = false;
        private bool _IsFrozen = false;
        /// <summary>
        /// A new object reports up to date until a select overwrites the status from the database.
        /// </summary>
        private DrawingUpToDateStatus _UpToDateStatus = DrawingUpToDateStatus.DrawingIsUpToDate;
        private LayoutAttributes _Layout;
        /// <summary>
        /// Zero is the default sheet number for drawings created without an explicit sheet.
        /// </summary>
        private int _SheetNumber = 0;
        private string _SectionViewStartLabel = string.Empty;
        private string _IsReadyForIssueBy = string.Empty;
        private string _IsLockedBy = string.Empty;
        private string _CommitMessage = string.Empty;
        private string _SourceCollection = string.Empty;
        private string _SourceLibrary = string.Empty;
        private string _SourceDrawing = string.Empty;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Drawing class.
        /// </summary>
        /// <param name="LoadAttributes">If true the Attributes(AttributeFile) are loaded from the standard AttributeFile
        /// </param>
        /// <param name="drawingType">The type of the drawing.
        /// </param>
        internal Drawing(bool LoadAttributes, DrawingType drawingType)
        {
            // The type must be set before the layout is built, because LayoutAttributes sends it
            // with the load request to pick the right template type.
            DrawingType = drawingType;
            Layout = new LayoutAttributes(LoadAttributes, DrawingType);
        }

        #endregion

        #region Internal properties

        /// <summary>
        /// Gets or sets the drawing type.
        /// </summary>
        internal DrawingType DrawingType
        {
            get { return _DrawingType; }
            set { _DrawingType = value; }
        }
        /// <summary>
        /// Gets or sets the file from where drawing attributes are read. Specifying an unexisting file will lead to an error. 
        /// </summary>
        /// <remarks>Default value is empty string. Attribute file running TrimConAdmin => Templates => Drawing Attributes => Edit => Manage Files.
        /// </remarks>
        internal string AttributeFilename
        {
            get { return _AttributeFilename; }
            set { _AttributeFilename = value; }
        }
        /// <summary>
        /// Gets or sets the model object identifier, which is assigned to the drawing.
        /// Drawing is created based on this identifier. 
        /// </summary>
        internal Identifier ModelObjectIdentifier
        {
            get { return _ModelObjectIdentifier; }
            set { _ModelObjectIdentifier = value; }
        }
        /// <summary>
        /// This is used by GetSheet to make an instance of the ContainerView class that represents the actual sheet.
        /// </summary>
        internal ContainerView Sheet
        {
            get { return _Sheet; }
            set { _Sheet = value; }
        }
        /// <summary>
        /// This is sheet number that refers to the actual used sheet (multi-drawings and cast unit drawings only)
        /// </summary>
        internal int InternalSheetNumber
        {
            get { return _SheetNumber; }
            set { _SheetNumber = value; }
        }
        /// <summary>
        /// External store collection from which objects are copied when a new drawing is created
        /// </summary>
        internal string SourceCollection
        {
            get { return _SourceCollection; }
            set { _SourceCollection = value; }
        }
        /// <summary>
        /// External store library from which objects are copied when a new drawing is created
        /// </summary>
        internal string SourceLibrary
        {
            get { return _SourceLibrary; }
            set { _SourceLibrary = value; }
        }
        /// <summary>
        /// External store name of object from which objects are copied when a new drawing is created
        /// </summary>
        internal string SourceDrawing
        {
            get { return _SourceDrawing; }
            set { _SourceDrawing = value; }
        }       
        #endregion

        #region Properties

        /// <summary>
        /// Gets the drawing type as string. Internal use only.
        /// </summary>
        public string DrawingTypeStr
        {
            get { 
                // Annotation and unknown types map to an empty string, as does any value not
                // listed, so an empty result does not identify the type.
                switch (_DrawingType)
                {
                    case DrawingType.DOT_GR_UNKNOWN_DRAWING:
                        return "";
                    case DrawingType.DOT_GR_GA_DRAWING:
                        return "G";
                    case DrawingType.DOT_GR_SINGLE_PART_DRAWING:
                        return "W";
                    case DrawingType.DOT_GR_ASSEMBLY_DRAWING:
                        return "A";
                    case DrawingType.DOT_GR_MULTI_DRAWING:
                        return "M";
                    case DrawingType.DOT_GR_CAST_UNIT_DRAWING_BY_ID:
                    case DrawingType.DOT_GR_CAST_UNIT_DRAWING_BY_POSITION:
                        return "C";
                    case DrawingType.DOT_GR_ANNOTATION_DRAWING:
                        return "";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the drawing.
        /// </summary>
        /// <remarks>The name is truncated (a "~" appears before truncated text) on drawing when the space is running low. </remarks>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Gets the status of the drawing.
        /// </summary>
        /// <remarks>This is property is read-only</remarks>
        public DrawingUpToDateStatus UpToDateStatus
        {
            get { return _UpToDateStatus; }
            internal set { _UpToDateStatus = value; }
        }
        /// <summary>
        /// Gets or sets whether or not the drawing is a master drawing.
        /// </summary>
        /// <remarks>If the drawing is a master drawing it won't be changed automatically when the model is modified. Default value is false. While this is a master drawing the ModelObjectIdentifier property is not updated if the positions of object change.</remarks>
        public bool IsMasterDrawing
        {
            get { return _IsMasterDrawing; }
            set { _IsMasterDrawing = value; }
        }
        /// <summary>
        /// Gets or sets whether or not the drawing is locked.
        /// </summary>
        /// <remarks>A locked drawing will not be modified automatically or by users. Default value is false.</remarks>
        public bool IsLocked
        {
            get { return _IsLocked; }
            set { _IsLocked = value; }
        }
        /// <summary>
        /// Gets whether or not the drawing is issued.
        /// </summary>
        /// <remarks>This property is read-only.</remarks>
        public bool IsIssued
        {
            get { return _IsIssued; }
            internal set { _IsIssued = value; }
        }

        /// <summary>
        /// Gets information about whether the drawing has been issued, but modified since that.
        /// </summary>
        /// <remarks>This property is read-only.</remarks>
        public bool IsIssuedButModified { get; internal set; }
        /// <summary>
        /// Gets or sets whether or not the drawing is frozen.
        /// </summary>
        /// <remarks>This drawing will not be opened for modification. Default value is false.</remarks>
        public bool IsFrozen
        {
            get { return _IsFrozen; }
            set { _IsFrozen = value; }
        }

        /// <summary>
        /// Gets or sets whether or not the drawing is ready for issue.
        /// </summary>
        /// <remarks>Depends on <see cref="IsReadyForIssueBy"/>. Default value is false.</remarks>
        public bool IsReadyForIssue { get; set; }
        /// <summary>
        /// Gets or sets the first title of the drawing.
        /// </summary>
        /// <remarks>Text of the first title displayed on drawing.</remarks>
        public string Title1
        {
            get { return _Title1; }
            set { _Title1 = value; }
        }
        /// <summary>
        /// Gets or sets the second title of the drawing.
        /// </summary>
        /// <remarks>Text of the second title displayed on drawing.</remarks>
        public string Title2
        {
            get { return _Title2; }
            set { _Title2 = value; }
        }
        /// <summary>
        /// Gets or sets the third title of the drawing.
        /// </summary>
        /// <remarks>Text of the third title displayed on drawing.</remarks>
        public string Title3
        {
            get { return _Title3; }
            set { _Title3 = value; }
        }

        /// <summary>
        /// Gets the drawing mark.
        /// </summary>
        /// <remarks>This property is read-only.</remarks>
        public string Mark
        {
            get { return _Mark; }
            internal set { _Mark = value; }
        }

        /// <summary>
        /// Gets creation date and time for drawing.
        /// </summary>
        /// <remarks>This property is read-only. DateTime object contains date and time information down to milliseconds</remarks>
        public DateTime CreationDate
        {
            get { return _CreationDate; }
            internal set { _CreationDate = value; }
        }
        /// <summary>
        /// Gets modification date and time of the drawing.
        /// </summary>
        /// <remarks>This property is read-only. DateTime object contains date and time information down to milliseconds</remarks>
        public DateTime ModificationDate
        {
            get { return _ModificationDate; }
            internal set { _ModificationDate = value; }
        }
        /// <summary>
        /// Gets date and time the drawing was issued.
        /// </summary>
        /// <remarks>This property is read-only. DateTime object contains date and time information down to milliseconds</remarks>
        public DateTime IssuingDate
        {
            get { return _IssuingDate; }
            internal set { _IssuingDate = value; }
        }

        /// <summary>
        /// Gets the date and time when drawing was opened last.
        /// </summary>
        /// <remarks>This property is read-only. DateTime object contains date and time information down to milliseconds</remarks>
        public DateTime OutputDate { get; internal set; }
        /// <summary>
        /// Gets drawing layout settings.
        /// </summary>
        /// <remarks>This property is read-only.</remarks>
        public LayoutAttributes Layout
        {
            get { return _Layout; }
            internal set { _Layout = value; }
        }

        /// <summary>
        /// If defined this overrides Label1 property
        /// </summary>
        public string SectionViewStartLabel
        {
            get { return _SectionViewStartLabel; }
            internal set { _SectionViewStartLabel = value; }
        }

        /// <summary>
        /// Indicates if the drawing is ready for issuing
        /// </summary>
        /// <remarks>This property is read-only. Drawing must be first modified and committed before this information is updated.</remarks>
        public string IsReadyForIssueBy
        {
            get { return _IsReadyForIssueBy; }
            internal set { _IsReadyForIssueBy = value; }
        }

        /// <summary>
        /// Indicates if the drawing is locked
        /// </summary>
        /// <remarks>This property is read-only. Drawing must be first modified and committed before this information is updated.</remarks>
        public string IsLockedBy
        {
            get { return _IsLockedBy; }
            internal set { _IsLockedBy = value; }
        }

        /// <summary>
        /// The last commit messages that is associated with connection to Project Management Service
        /// </summary>
        public string CommitMessage
        {
            get { return _CommitMessage; }
            internal set { _CommitMessage = value; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// This method returns an instance of the ContainerView class that represents the actual sheet.
        /// </summary>
        public ContainerView GetSheet()
        {
            // Copies the ID rather than sharing the drawing's Identifier object.
            Sheet.DrawingIdentifier = new Identifier(Identifier.ID);

            // The sheet's identifier comes from View.SheetId, not from this drawing's data.
            Sheet.Identifier = new Identifier(View.SheetId);
            Sheet.IsSheet = true;

            return (Sheet);
        }
        /// <summary>
        /// This method asks for ids of multi and cast unit drawings that should be assigned with a number
        /// </summary>
        /// <param name="drawingsToBeChecked">List of drawings that need to be verified</param>
        /// <returns> IList of ids of drawings that are in need of a number to obtain correct numbering </returns>
        public static System.Collections.Generic.IList<Identifier> GetIdsOfUnnumberedDrawings(System.Collections.Generic.IList<Drawing> drawingsToBeChecked)
        {
            // Null or empty input returns an empty list without contacting the drawing handler.
            if (drawingsToBeChecked == null || drawingsToBeChecked.Count < 1)
            {
                return new List<Identifier>();
            }

            IntList listOfGivenDrawingIds = new IntList();
            for (int i = 0; i < drawingsToBeChecked.Count; i++)
            {
                listOfGivenDrawingIds.Add(drawingsToBeChecked[i].Identifier.ID);
            }

            // The IDs are passed through a shared list exchange rather than as arguments; the
            // following handler call reads that exported list.
            bool isExportSuccesful = ListExporter.ExportIntList(listOfGivenDrawingIds);

            if (!isExportSuccesful)
            {
                return new List<Identifier>();
            }

            // A result below 1 is treated as failure or "nothing to number", and an empty list is
            // returned in both cases.
            int returnValue = DelegateProxy.Delegate.ExportGetIdsForDrawingsNeedingNumbering(dotClientId_t.GetClientId());

            if (returnValue < 1)
            {
                return new List<Identifier>();
            }

            IntList resultIds = new IntList();
            // Reads the result IDs back through the same list exchange used for the export.
            ListExporter.ImportIntList(resultIds);
            List<Identifier> resultIdentifierList = new List<Identifier>();
            foreach (int id in resultIds)
            {
                resultIdentifierList.Add(new Identifier(id));
            }
            return resultIdentifierList;
        }
        /// <summary>
        /// Compares if object to compare is same as this object.
        /// </summary>
        /// <param name="Object">Database object to compare
        /// </param>
        /// <remarks>Compares identifier to object to compare.
        /// </remarks>
        public override bool IsSameDatabaseObject(DatabaseObject Object)
        {
            bool IsSame = false;
            // Identifiers that are null or have ID 0 never match, so two drawings that are not yet
            // in the database are never the same object, even when compared with themselves.
            if (this.Identifier != null && this.Identifier.ID != 0 && Object.Identifier != null && Object.Identifier.ID != 0)
            {
                IsSame = (this.Identifier.ID == Object.Identifier.ID);
            }
            return (IsSame);
        }

        #endregion
        #region Internal methods
        /// <summary>
        ///  Performs the given operation on the drawing.
        /// </summary>
        /// <param name="OperationType">Operation type to perform on drawing
        /// </param>
        /// <returns>Returns true only if the operation was performed successfully.
        /// </returns>
        internal bool DbOperation(QueryTypeEnum OperationType)
        {
            bool Succeeded = false;
            dotGrDrawingAttributes_t DrawingAttributes = new dotGrDrawingAttributes_t();
            // Creation parameters are exported before the call so that the handler can read them
            // during this operation.
            DrawingInternal.Tools.DrawingCreationEventUtility.ExportDrawingCreationParametersAsIntList(OperationType);
            // The whole drawing state is copied into the struct, so every property set on this
            // object is sent with each operation, not only the ones the operation uses.
            DrawingAttributes.ToStruct(this);
            DrawingAttributes.QueryType = (int)OperationType;
            DrawingAttributes.ClientId = dotClientId_t.GetClientId();

            DelegateProxy.Delegate.ExportDrawingHandler(ref DrawingAttributes);

            // Codes 200, 201 and 202 are active-drawing conflicts and are thrown as exceptions;
            // any other nonzero code just gives false.
            int ReturnValue = DrawingAttributes.ReturnValue;
            if (ReturnValue == 200)
            {
                throw new CannotModifyNonActiveDrawingException("Cannot modify drawing that is not active.");
            }
            else if (ReturnValue == 201)
            {
                throw new CannotDeleteActiveDrawingException("Active drawing cannot be deleted.");
            }
            else if (ReturnValue == 202)
            {
                throw new CannotInsertDrawingException("Drawing cannot be inserted when another drawing is active.");
            }
            // The result is copied back into this object only on success; on failure the object
            // keeps the values it had before the call.
            if (ReturnValue == 0)
            {
                DrawingAttributes.FromStruct(this);
                Succeeded = true;
            }
            return (Succeeded);
        }
        /// <summary>
        ///  Handles query information between Drawing Managment and User Interface.
        /// </summary>
        /// <param name="operationType">Operation type to perform on drawing.
        /// </param>
        /// <param name="parameter">Parameter for drawing insertion. Otherwise not in use.
        /// </param>
        /// <param name="parameter2">Parameter for drawing insertion. Otherwise not in use.
        /// </param>
        /// <param name="returnValue">Return value of the call
        /// </param>
        /// <returns>Returns true only if the handler call succeeded.
        /// </returns>
        internal bool DbOperation(QueryTypeEnum operationType, int parameter, ref int parameter2, out int returnValue)
        {
            bool Succeeded = false;

            dotGrDrawingHandler_t DrawingAttributes = new dotGrDrawingHandler_t();
            DrawingAttributes.Parameter1 = parameter;
            DrawingAttributes.Parameter2 = parameter2;
            DrawingAttributes.QueryType = (int)operationType;
            DrawingAttributes.ClientId = dotClientId_t.GetClientId();
            int Ret = DelegateProxy.Delegate.ExportDrawingHandlerHandler(ref DrawingAttributes);
            // This handler reports success with a nonzero result, the reverse of
            // ExportDrawingHandler, where zero means success.
            if (Ret != 0)
            {
                Succeeded = true;
                // parameter2 is written back only on success; on failure the caller's value stays
                // unchanged, but returnValue is always set.
                returnValue = DrawingAttributes.ReturnValue;
                parameter2 = DrawingAttributes.Parameter2;
            }
            else
            {
                returnValue = DrawingAttributes.ReturnValue;
            }
            return (Succeeded);
        }
        /// <summary>
        /// Updates user property to model.
        /// </summary>
        /// <param name="Property">Property to update to model.
        /// </param>
        /// <returns>Returns true only if update was performed successfully.
        /// </returns>
        protected internal override bool QueryUserPropertySet(ref dotGrUserProperty_t Property)
        {
            bool Succeeded = false;
            // Get and set use the same handler; the direction depends on what the caller put into
            // Property.
            if (DelegateProxy.Delegate.ExportModelDatabaseUserPropertyHandler(ref Property) == 0)
            {

                Succeeded = true;
            }

            return (Succeeded);
        }
        /// <summary>
        /// Reads given user property from model.
        /// </summary>
        /// <param name="Property">Property to retrieve.
        /// </param>
        /// <returns>Returns true only if retrieval was performed successfully.
        /// </returns>
        protected internal override bool QueryUserPropertyGet(ref dotGrUserProperty_t Property)
        {
            bool Succeeded = false;
            if (DelegateProxy.Delegate.ExportModelDatabaseUserPropertyHandler(ref Property) == 0)
            {

                Succeeded = true;
            }

            return (Succeeded);
        }

        #endregion
        #region Public methods



        /// <summary>
        /// Commits changes to drawing to PM System.
        /// </summary>
        /// <returns>
        /// True if commit was succesfull.
        /// </returns>
        public bool CommitChanges()
        {
            // Clears any earlier message so that a commit without a message does not resend the
            // previous one.
            CommitMessage = string.Empty;
            return DbOperation(QueryTypeEnum.DRAWING_COMMIT_CHANGES);
        }


        /// <summary>
        /// Commits changes to drawing to PM System.
        /// </summary>
        /// <returns>
        /// True if commit was succesfull.
        /// </returns>
        public bool CommitChanges(string Message)
        {
            CommitMessage = Message;
            return DbOperation(QueryTypeEnum.DRAWING_COMMIT_CHANGES);
        }

        /// <summary>
        /// Loads attribute(layout) file to the database.
        /// </summary>
        /// <param name="FileName">Path to the attribute file to load
        /// </param>
        /// <returns>Returns true only if load was performed successfully.
        /// </returns>
        internal bool LoadAttributeFile(string FileName)
        {
            // The handler reads the file name from the drawing state, so it must be assigned
            // before the operation.
            AttributeFilename = FileName;
            return (DbOperation(QueryTypeEnum.ATTRIBUTES_LOAD));
        }
        /// <summary>
        ///  Generates drawing views automatically. This must be done prior to modifications to the view arrangement or inserting the drawing.
        /// </summary>
        /// <remarks>This must be done prior to modifications to the view arrangement or inserting the drawing.
        /// </remarks>
        /// <returns>Returns true only if views were placed successfully.
        /// </returns>
        public bool PlaceViews()
        {
            return (DbOperation(QueryTypeEnum.DRAWING_PLACE_VIEWS));
        }
        /// <summary>
        /// Deletes the drawing. Deletes drawing object (in Microsoft(R) Access database) and drawing attributes(AttributeFile)
        /// based on the drawing identifier. 
        /// </summary>
        /// <returns>Returns true only if delete operation was successful.
        /// </returns>
        public override bool Delete()
        {
            return (DbOperation(QueryTypeEnum.QUERY_DELETE));
        }
        /// <summary>
        /// Get drawing plot file name from drawing properties
        /// </summary>
        /// <param name="includeRevisionInfo">include revision information in the plot file name</param>
        /// <returns>plot file name</returns>
        public string GetPlotFileName(bool includeRevisionInfo)
        {
            return GarlaDor.DrawingInternal.DrawingExtensions.GetPlotFileName(this, includeRevisionInfo);
        }

        /// <summary>
        /// Get drawing plot file name from drawing properties
        /// </summary>
        /// <param name="includeRevisionInfo">include revision mark in the plot file name</param>
        /// <returns>plot file name</returns>
        public string GetPlotFileNameExt(IncludeRevisionMarkEnum includeRevisionInfo)
        {
            return GarlaDor.DrawingInternal.DrawingExtensions.GetPlotFileNameExt(this, includeRevisionInfo);
        }
        #endregion
        #region Internal list function

        /// <summary>
        /// Updates the drawing information. 
        /// </summary>
        /// <returns>Returns true only if the update was performed successfully.
        /// </returns>
        internal bool CachedSelect()
        {
            // Uses the cached select query; DrawingEnumerator uses it when SelectInstances is
            // false instead of a full Select.
            return (DbOperation(QueryTypeEnum.QUERY_CACHED_SELECT));
        }
        /// <summary>
        /// Cached counterpart of Modify, using the cached update query.
        /// </summary>
        internal bool CachedModify()
        {
            return (DbOperation(QueryTypeEnum.QUERY_CACHED_UPDATE));
        }

        /// <summary>
        /// Get correct type of drawing based on model identifier and drawing type
        /// </summary>
        /// <param name="Identifier">Model identifier</param>
        /// <param name="DrawingType">Drawing type</param>
        /// <param name="LoadLayoutAttributes">Whether the standard layout attributes are loaded</param>
        /// <returns>Correct instance of drawing</returns>
        internal static Drawing GetCorrectInstance(Identifier Identifier, DrawingType DrawingType, bool LoadLayoutAttributes = true)
        {
            Drawing Drawing = null;
            switch (DrawingType)
            {
                case DrawingType.DOT_GR_GA_DRAWING:
                    // Instances are built without loading the attribute file, because the
                    // following select fills them from the database.
                    Drawing = new GADrawing(false);
                    Drawing.Identifier = Identifier;
                    break;
                case DrawingType.DOT_GR_ASSEMBLY_DRAWING:
                    Drawing = new AssemblyDrawing(false);
                    Drawing.Identifier = Identifier;
                    break;
                case DrawingType.DOT_GR_CAST_UNIT_DRAWING_BY_ID:
                case DrawingType.DOT_GR_CAST_UNIT_DRAWING_BY_POSITION:
                    Drawing = new CastUnitDrawing(false);
                    Drawing.Identifier = Identifier;
                    break;
                case DrawingType.DOT_GR_MULTI_DRAWING:
                    // MultiDrawing has only a constructor that loads no attributes, unlike the
                    // other types.
                    Drawing = new MultiDrawing();
                    Drawing.Identifier = Identifier;
                    break;
                case DrawingType.DOT_GR_SINGLE_PART_DRAWING:
                    Drawing = new SinglePartDrawing(false);
                    Drawing.Identifier = Identifier;
                    break;
                case DrawingType.DOT_GR_ANNOTATION_DRAWING:
                    Drawing = new AnnotationDrawing(false);
                    Drawing.Identifier = Identifier;
                    break;
            }

            // A type that matches no case leaves Drawing null, and null is returned. The
            // non-short-circuit & is safe here because both operands are plain bools.
            if (Drawing != null & LoadLayoutAttributes)
            {
                // Loads the standard layout even though the drawing itself was built without
                // attributes; the standard layout is always used, not the drawing's own attribute
                // file.
                Drawing.Layout.LoadAttributes("standard");
            }

            return Drawing;
        }

        internal string SelectFilter()
        {
            int returnValue = 0;
            int parameter2 = 0;
            // The success flag and return value are ignored; the filter text is always read from
            // the list exchange, whatever the call reported.
            DbOperation(QueryTypeEnum.DRAWING_FILTER_SELECT, this.Identifier.ID, ref parameter2,
                out returnValue);
            List<string> returnValueFilterList = ListExporter.ImportStringList();
            string returnValueFilterString = String.Empty;
            foreach (var returnValueFilterLine in returnValueFilterList)
            {
                // Joins the chunks with no separator, undoing the 100-character split done by
                // ModifyFilter.
                returnValueFilterString += returnValueFilterLine;
            }

            return returnValueFilterString;
        }

        internal void ModifyFilter(string drawingFilter)
        {
            int returnValue = 0;
            int parameter2 = 0;
            List<string> drawingFilterLines = new List<string>();

            // Splits the filter into chunks of at most 100 characters; for example, 250 characters
            // gives chunks of 100, 100 and 50. An empty string exports an empty list.
            while (drawingFilter.Length > 0)
            {
                if (drawingFilter.Length < 100)
                {
                    drawingFilterLines.Add(drawingFilter);
                    drawingFilter = string.Empty;
                }
                    
                else
                {
                    drawingFilterLines.Add(drawingFilter.Substring(0, 100));
                    drawingFilter = drawingFilter.Substring(100);
                }
            }

            // The chunks must be exported before the modify call, which reads them from the list
            // exchange.
            ListExporter.ExportStringList(drawingFilterLines);
            
            DbOperation(QueryTypeEnum.DRAWING_FILTER_MODIFY, this.Identifier.ID, ref parameter2,
                out returnValue);
        }

        #endregion

    }
}
