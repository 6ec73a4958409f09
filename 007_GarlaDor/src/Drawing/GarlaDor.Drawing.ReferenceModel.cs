using System;

namespace GarlaDor.Drawing {
    /// <summary>
    /// This class contains the drawing object type called ReferenceModel.<br />
    /// Note that drawing objects, that have no model presentation, are not visible in the drawing
    /// area. These objects (for eaxmple SizingDimension, SingleTextGroup) can be used only for analysing
    /// a drawing because handling the objects doesn't change anything in drawing file itself.
    /// </summary>
    /// <seealso cref="DrawingObject" />
    /// <seealso cref="ModelObject" />
    [System.Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("915F8DFC-E76D-4BEA-AA0E-7FD78B1389C8")]
    public sealed class ReferenceModel : ModelObject {
        /// <summary>
        /// This inner class contains the attributes of the reference model.<br />
        /// </summary>
        /// <seealso cref="DrawingObject" />
        [System.Serializable]
        [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
        [System.Runtime.InteropServices.Guid("4B152C4A-97A6-4FB3-BDA4-E8F803F7211B")]
        public sealed class ReferenceModelAttributes : AttributesBase {

            private LineTypeAttributes _LineType = new LineTypeAttributes();

            /// <summary>Intended for internal use only</summary>
            internal ReferenceModelAttributes(bool SkipLoading) : base(SkipLoading) {
                // nothing to do
            }

            /// <summary>
            /// The constructor of the class.<br />
            /// This constructor initializes the class.
            /// </summary>
            public ReferenceModelAttributes() {
                // nothing to do
            }

            /// <summary>Line attribute</summary>
            public LineTypeAttributes Line {
                get {
                    return _LineType;
                }
                set {
                    // This replaces the reference rather than copying it, so later changes to the
                    // passed object also show up here; passing null makes LineType, Color and
                    // IsEqual fail on access.
                    _LineType = value;
                }
            }

            /// <summary>
            /// Type of line, for example LineTypes.FREE_HAND or LineTypes.SOLID.
            /// </summary>
            [Obsolete]
            public LineTypes LineType {
                get {
                    // This reads through to the shared Line object, so it reflects any change made
                    // through Line, and assigning a new Line changes what this property returns.
                    return _LineType.Type;
                }
                set {
                    _LineType.Type = value;
                }
            }

            /// <summary>
            /// Color of line, for example DrawingColors.Yellow or DrawingColors.Red
            /// </summary>
            [Obsolete]
            public DrawingColors Color {
                get {
                    return _LineType.Color;
                }
                set {
                    _LineType.Color = value;
                }
            }

            /// <summary>
            /// Loads the attributes of the reference model from a file.<br />
            /// This method can be used to load the attributes of the reference model from a file. The file must follow
            /// the format defined in the drawing environment file associated with the drawing in question. That format
            /// defines the contents of the file and its physical format.<br />
            /// </summary>
            /// <param name="AttributeFile">
            /// The name of the attribute file. The drawing environment
            /// file contains the usual environment directories that are searched for the file. The localization
            /// codes (provided by the frame product) are supported in the file name.
            /// </param>
            /// <returns>True if successful, False otherwise.</returns>
            public override bool LoadAttributes(string AttributeFile) {
                bool ret = false;
                GarlaDor.DrawingInternal.dotGrReferenceModelAttributes_t my_t;

                my_t = new GarlaDor.DrawingInternal.dotGrReferenceModelAttributes_t();
                // AttributeFilename must be set before ToStruct, because the struct takes the file
                // name from this object when it is built.
                this.AttributeFilename = AttributeFile;
                my_t.ToStruct(this);
                // The handler fills my_t from the attribute file named by AttributeFilename; only
                // on OK are the results copied back, so on failure this object keeps its old
                // values and the method returns false.
                if ((int)GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportReferenceModelAttributesHandler(ref my_t) == (int)GarlaDor.DrawingInternal.ReturnValuesEnum.OK) {
                    my_t.FromStruct(this);
                    ret = true;
                }

                return ret;
            }

            /// <summary>
            /// Checks equality of the given two instances. The method returns true if both instances are the same.<br />
            /// See <see cref="DrawingObject.IsEqual">the conceptual help</see> for more information on how the comparison is done.<br />
            /// </summary>
            /// <param name="ObjectToCompare">Other object to compare the current instance against.</param>
            /// <returns>True if the instances are the same, False otherwise.</returns>
            public override bool IsEqual(object ObjectToCompare) {
                // Equality looks only at the Line attributes, so two attribute sets that differ in
                // anything outside Line still compare as equal; a null or foreign type gives
                // false.
                return (ObjectToCompare is ReferenceModelAttributes) && ((ObjectToCompare as ReferenceModelAttributes).Line.IsEqual(this.Line));
            }
        }

        /// <summary>
        /// Attribute class corresponding to the reference model this class represents.<br />
        /// The property for accessing the attributes of this class is called Attributes.<br />
        /// This property can be used to set and query the attributes of the reference model, for example to query
        /// the color of the reference model in the drawing.<br />
        /// </summary>
        public ReferenceModelAttributes Attributes {
            get {
                // The cast assumes _Attributes holds a ReferenceModelAttributes; the setter
                // accepts null as well, and in that case the getter returns null.
                return (ReferenceModelAttributes)_Attributes;
            }
            set {
                _Attributes = value;
            }
        }

        private void Initialize(bool SkipAttributes) {
            // Type needs to be set before the attributes
            Type = ObjectTypes.REFERENCE_MODEL;
            // With SkipAttributes true, the attribute defaults are not loaded, and Line starts as
            // a new, empty LineTypeAttributes.
            Attributes = new ReferenceModelAttributes(SkipAttributes);
        }

        internal ReferenceModel(bool SkipAttributes) {
            Initialize(SkipAttributes);
        }

        internal ReferenceModel() {
            Initialize(false);
        }

        /// <summary>
        /// Checks equality of the given ojects. The method returns true if the objects are the same.<br />
        /// See <see cref="DrawingObject.IsEqual">the conceptual help</see> for more information on how the comparison is done.<br />
        /// </summary>
        /// <param name="ObjectToCompare">Object to compare against.</param>
        /// <returns>True if the objects are the same, False otherwise.</returns>
        public override bool IsEqual(object ObjectToCompare) {
            bool ret = false;
            ReferenceModel compared = ObjectToCompare as ReferenceModel;

            if (compared != null) {
                // A null or non-ReferenceModel argument gives false; otherwise the comparison is
                // left to the attributes, so it only looks at line appearance and not at identity.
                ret = Attributes.IsEqual(compared.Attributes);
            }
            return ret;
        }

        private bool QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum OperationType) {
            bool ret = false;
            GarlaDor.DrawingInternal.dotGrReferenceModel_t my_t;

            my_t = new GarlaDor.DrawingInternal.dotGrReferenceModel_t();
            my_t.ToStruct(this);
            // QueryType is set after ToStruct so that ToStruct cannot overwrite it; the same
            // struct serves both select and update, and only this field tells the handler which
            // one to run.
            my_t.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;
            // Only an OK result copies the handler's struct back into this object, so a failed
            // select or modify leaves the current attribute values untouched and returns false.
            if ((int)GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportReferenceModelHandler(ref my_t) == (int)GarlaDor.DrawingInternal.ReturnValuesEnum.OK) {
                my_t.FromStruct(this);
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// This method tries to insert the reference model into the drawing.
        /// Reference models cannot be inserted, so this method always throws an InvalidOperationException.
        /// </summary>
        /// <returns>Never returns.</returns>
        /// <exception cref="InvalidOperationException">Always thrown.</exception>
        public override bool Insert() {
            // This throws before any call is made, so no struct is built and the drawing is never
            // touched.
            throw new InvalidOperationException("Reference model object cannot be inserted.");
        }

        /// <summary>
        /// This method tries to select the reference model, based on its unique properties in the drawing.
        /// For example, the reference model has only one attribute, being the Line attribute. So, if the
        /// Select method is used, the class methods tries to locate only another reference model object
        /// in the drawing which has a line of the same color, type and thickness.
        /// To select other reference model objects, modify those attributes to match the ones you want
        /// to look up.<br />
        /// </summary>
        /// <returns>True if successful, False otherwise.</returns>
        public override bool Select() {
            // Select is a lookup by line colour, type and thickness; on success this object takes
            // the state returned for the matching reference model.
            return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_SELECT);
        }

        /// <summary>
        /// This method modifies an instance in the drawing environment if it already exists. If a reference model
        /// with the same attributes does not exist in the environment, the method fails and returns False.
        /// </summary>
        /// <returns>True if successful, False otherwise</returns>
        public override bool Modify() {
            // QUERY_UPDATE only works on an existing reference model; with no match, it returns
            // false and this object stays as it was.
            return QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_UPDATE);
        }

        /// <summary>
        /// This method tries to delete a reference model.
        /// Reference models cannot be deleted, so this method always throws an InvalidOperationException.
        /// </summary>
        /// <returns>Never returns.</returns>
        /// <exception cref="InvalidOperationException">Always thrown.</exception>
        public override bool Delete() {
            // This throws before any call is made, so the reference model always stays in the
            // drawing.
            throw new InvalidOperationException("Reference model object cannot be deleted.");
        }
    }
}
