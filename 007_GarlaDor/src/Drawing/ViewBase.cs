using System;

namespace GarlaDor.Drawing
{
    /// <summary>Base class for all the views.</summary>
    [Serializable]
    public abstract class ViewBase : DrawingObject, IHasChildren, IAxisAlignedBoundingBox
    {
        /// <summary>
        /// Each subclass supplies the storage call, and Delete, Modify, Insert and Select all reach
        /// the database only through it, each with its own query type. The bool result is passed
        /// straight back to the caller.
        /// </summary>
        internal abstract bool DbOperation(GarlaDor.DrawingInternal.QueryTypeEnum OperationType);

        /// <summary>Width if View</summary>
        public double Width
        {
            get
            {
                return _Width;
            }
            set
            {
                _Width = value;
            }
        }
        private double _Width;

        /// <summary>Height if View</summary>
        public double Height
        {
            get
            {
                return _Height;
            }
            set
            {
                _Height = value;
            }
        }
        private double _Height;
        /// <summary>
        /// Get and Set Frameorigin of the view
        /// </summary>
        public GarlaDor.Geometry3d.Vector FrameOrigin
        {
            get
            {
                return _FrameOrigin;
            }
            set
            {
                _FrameOrigin = value;
            }
        }
        /// <summary>
        /// Starts as a fresh vector so a new view never hands back null. It stays non-null unless a
        /// caller assigns null.
        /// </summary>
        private GarlaDor.Geometry3d.Vector _FrameOrigin = new GarlaDor.Geometry3d.Vector();

        /// <summary>User defined point of the view</summary>
        public GarlaDor.Geometry3d.Point Origin
        {
            get
            {
                return _Origin;
            }
            set
            {
                _Origin = value;
            }
        }
        /// <summary>
        /// Starts as a fresh point for the same reason as FrameOrigin, so IsEqual can compare it
        /// without a null check.
        /// </summary>
        private GarlaDor.Geometry3d.Point _Origin = new GarlaDor.Geometry3d.Point();

        #region IAxisAlignedBoundingBox Members
        /// <summary>
        /// Center point of the bounding box
        /// </summary>
        public GarlaDor.Geometry3d.Point ExtremaCenter
        {

            get
            {
                return _ExtremaCenter;
            }
            internal set
            {
                _ExtremaCenter = value;
            }
        }
        /// <summary>
        /// Only code in this assembly can set this. Callers read it but cannot move the box centre
        /// by hand.
        /// </summary>
        private GarlaDor.Geometry3d.Point _ExtremaCenter = new GarlaDor.Geometry3d.Point();

        /// <summary>
        /// Get Rectangle box
        /// </summary>
        public RectangleBoundingBox GetAxisAlignedBoundingBox()
        {
            // The box is worked out on each call from the view's current geometry. It is not
            // cached here.
            return Tool_ObjectGeometry.GetAxisAlignedBoundingBox(this);
        }
        #endregion

        /// <summary>
        /// Flag for property Issheet
        /// </summary>
        public bool IsSheet
        {
            get
            {
                return _IsSheet;
            }
            // Only code in this assembly sets the sheet flag. Callers can read it and compare it
            // in IsEqual, but cannot change it.
            internal set
            {
                _IsSheet = value;
            }
        }
        private bool _IsSheet;

        /// <summary>
        /// The identifier of the drawing this view is linked to
        /// </summary>
        internal Identifier LinkedDrawingId
        {
            get
            {
                return _LinkedDrawingId;
            }
            set
            {
                _LinkedDrawingId = value;
            }
        }
        /// <summary>
        /// An ID of 0 means the view has no linked drawing. GetOriginalDrawing returns null for it
        /// without querying anything.
        /// </summary>
        private Identifier _LinkedDrawingId = new Identifier(0);

        /// <summary>
        /// Deletes The View
        /// </summary>
        /// <returns>true if succeeded</returns>
        public override bool Delete()
        {
            return DbOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_DELETE);
        }

        /// <summary>
        /// Modifies The View
        /// </summary>
        /// <returns>true if succeeded</returns>
        public override bool Modify()
        {
            return DbOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_UPDATE);
        }

        /// <summary>
        /// Stores The View
        /// </summary>
        /// <returns>true if succeeded</returns>
        public override bool Insert()
        {
            return DbOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_INSERT);
        }
        /// <summary>
        /// Select The View
        /// </summary>
        /// <returns>true if succeeded</returns>
        public override bool Select()
        {
            return DbOperation(GarlaDor.DrawingInternal.QueryTypeEnum.QUERY_SELECT);
        }       

        /// <summary>
        /// Get  all objects attached to this MSView
        /// </summary>
        public DrawingObjectEnumerator GetObjects()
        {
            // ALL_CHILDREN lists only the view's direct children. GetAllObjects uses
            // ALL_GRAND_CHILDREN to go one level deeper.
            return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN, this);
        }
        /// <summary>
        /// Get  selected objects attached to this MSView
        /// </summary>
        /// <param name="TypeFilter">Filter the objects you want to see</param>
        public DrawingObjectEnumerator GetObjects(Type[] TypeFilter)
        {
            // The type filter is passed on as given. Only objects of the listed types come back,
            // from the view's direct children.
            return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_CHILDREN, this, TypeFilter);
        }

        /// <summary>
        /// To get all children and grandchildren of the view
        /// </summary>
        /// <returns>Enumerator</returns>
        public DrawingObjectEnumerator GetAllObjects()
        {
            // ALL_GRAND_CHILDREN also lists objects nested under the view's children, for example
            // marks that belong to a part.
            return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_GRAND_CHILDREN, this);
        }

        /// <summary>
        /// To get all children and grandchildren of the view.
        /// </summary>
        /// <param name="TypeFilter">Filter the objects you want to see</param>
        /// <returns>Enumerator</returns>
        public DrawingObjectEnumerator GetAllObjects(Type[] TypeFilter)
        {
            return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_GRAND_CHILDREN, this, TypeFilter);
        }

        /// <summary>
        /// Returns all objects of type (example GarlaDor.Drawing.Mark)
        /// </summary>
        /// <param name="Type">Type to search (GarlaDor.Drawing.Mark)</param>
        public DrawingObjectEnumerator GetAllObjects(System.Type Type)
        {
            // The single type is wrapped in a one-element array, so this behaves the same as
            // GetAllObjects(new[] { Type }).
            return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.ALL_OBJECTS, DrawingEnumeratorBase.EnumeratorSubTypeEnum.ALL_GRAND_CHILDREN, this, new System.Type[] { Type });
        }

        /// <summary>
        /// Get objects based on the model identifier.
        /// For example, if you want to get all Parts in the View which are created based on
        /// Part with identifier 1234.
        /// we will get all of them at one goal. 
        /// </summary>
        /// <param name="ModelIdentifier">Identier to search for.</param>
        public DrawingObjectEnumerator GetModelObjects(Identifier ModelIdentifier)
        {
            // This uses a different enumerator type that matches drawing objects by the model
            // object they come from, not by parent. One model part can show up as several drawing
            // objects.
            return new DrawingObjectEnumerator(DrawingEnumeratorBase.EnumeratorTypeEnum.OBJECTS_BASED_ON_MODELIDENTIFIER, this, ModelIdentifier);
        }

        /// <summary>
        /// Compare this object with the provided ObjectToCompare
        /// </summary>
        /// <param name="ObjectToCompare">Object to compare</param>
        /// <returns>return true if both are equal</returns>
        public override bool IsEqual(object ObjectToCompare)
        {

            // The result stays false when the argument is null or not a ViewBase.
            bool IsEqual = false;
            ViewBase vbase = ObjectToCompare as ViewBase;
            if (vbase != null)
            {
                IsEqual = true;
                // Width and Height go through the shared comparer rather than ==, so doubles are
                // compared the same way as elsewhere in the drawing code.
                IsEqual &= GarlaDor.DrawingInternal.Tools.Comparer.AreEqual(this.Width, vbase.Width);
                IsEqual &= GarlaDor.DrawingInternal.Tools.Comparer.AreEqual(this.Height, vbase.Height);
                IsEqual &= this.Origin == vbase.Origin;
                // Both vectors are cast to Point so the Point equality operator is used, the same
                // one applied to Origin above.
                IsEqual &= (Geometry3d.Point)this.FrameOrigin == (Geometry3d.Point)vbase.FrameOrigin;
                // ExtremaCenter and LinkedDrawingId are not compared. Two views with the same
                // size, origins and sheet flag count as equal even if they link to different
                // drawings.
                IsEqual &= this.IsSheet == vbase.IsSheet;
            }
            return IsEqual;
        }

        /// <summary>
        /// Gives the original drawing of this drawing. If drawing is deleted, it return null.
        /// Uses ids stored in the database to find out the original drawing id.
        /// </summary>
        /// <returns>Linked drawing or null.</returns>
        public GarlaDor.Drawing.Drawing GetOriginalDrawing()
        {
            GarlaDor.Drawing.Drawing iDrawing = null;

            // Both a null ID and an ID of 0 mean there is no linked drawing, and the method
            // returns null.
            if (this.LinkedDrawingId != null && this.LinkedDrawingId.ID != 0)
            {
                // The drawing type is looked up first so that GetCorrectInstance builds the right
                // Drawing subclass for the ID.
                iDrawing = Drawing.GetCorrectInstance(this.LinkedDrawingId, DrawingHandler.GetDrawingType(this.LinkedDrawingId), true);
                // Select fills the new instance with its stored data. A null from
                // GetCorrectInstance is returned as it is.
                if (iDrawing != null)
                    iDrawing.Select();
            }
            return iDrawing;
        }

    }
}
