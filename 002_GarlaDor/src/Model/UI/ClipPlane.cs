using GarlaDor;
using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model.UI
{
    /// <summary>
    /// Defines a clipping plane.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("558EDC2C-1584-4763-B665-EDAD70580D1A")]
    public class ClipPlane
    {
        private int _ClipPlaneID;
        private GarlaDor.Geometry3d.Point _Location;
        private GarlaDor.Geometry3d.Vector _UpVector;
        private View _View;

        /// <summary>
        /// Gets the identifier (ID) of the clipping plane from the model, not the equation in the graphical view.
        /// </summary>
        public int ClipPlaneID
        {
            get { return _ClipPlaneID; }
        }

        /// <summary>
        /// Defines the location of the clipping plane endpoint.
        /// </summary>
        public GarlaDor.Geometry3d.Point Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        /// <summary>
        /// Defines the up vector of the clipping plane.
        /// </summary>
        public GarlaDor.Geometry3d.Vector UpVector
        {
            get { return _UpVector; }
            set { _UpVector = value; }
        }

        /// <summary>
        /// Defines the view in which this clipping plane is inserted.
        /// </summary>
        public View View
        {
            get { return _View; }
            set { _View = value; }
        }

        /// <summary>
        /// Indicates whether a border line representing the clipping plane in the view is shown.
        /// </summary>
        public bool IsBorderVisible { get; set; }

        /// <summary>
        /// Indicates whether the clipping plane is shown as a scissor in the view.
        /// </summary>
        public bool IsScissorVisible { get; set; }

        /// <summary>
        /// Inserts the clipping plane into the model.
        /// </summary>
        /// <returns>True, if the clipping plane is created successfully. Otherwise, false.</returns>
        public bool Insert()
        {
            bool Status = false;
            // View must be non-null. Nothing is sent unless the view is visible, and the result is
            // then false.
            if (_View.IsVisible())
            {
                dotView_t tmpView = new dotView_t();
                this._View.ToStruct(ref tmpView);
                dotClipPlane_t tmpClipPlane = new dotClipPlane_t();
                // Convert.ToInt32 turns the visibility flags below into 1 or 0.
                tmpClipPlane.Location.ToStruct(this.Location);
                tmpClipPlane.UpVector.ToStruct(this.UpVector);
                tmpClipPlane.IsBorderVisible = Convert.ToInt32(this.IsBorderVisible);
                tmpClipPlane.IsScissorVisible = Convert.ToInt32(this.IsScissorVisible);
                // Both structs are passed by ref, so the model's values for the view and the plane
                // come back in them.
                int retVal = DelegateProxy.Delegate.ExportCreateClipPlane(ref tmpView, ref tmpClipPlane);
                if (retVal > 0)
                {
                    // Success depends on the returned view having a positive ID, not on the
                    // plane's ID.
                    Status = tmpView.Identifier.ID > 0;
                    // Copies the location and up vector returned by the model back into this
                    // object.
                    tmpClipPlane.Location.FromStruct(this.Location);
                    tmpClipPlane.UpVector.FromStruct(this.UpVector);
                    // The ID is stored only after a successful create; Modify and Delete send it
                    // to identify the plane.
                    this._ClipPlaneID = tmpClipPlane.ID;
                }
            }

            return Status;
        }

        /// <summary>
        /// Deletes the clipping plane from the model.
        /// </summary>
        /// <returns>True, if the clipping plane is deleted successfully. Otherwise, false.</returns>
        public bool Delete()
        {
            bool Status = false;
            if (_View.IsVisible())
            {
                dotView_t tmpView = new dotView_t();
                this._View.ToStruct(ref tmpView);

                dotClipPlane_t tmpClipPlane = new dotClipPlane_t();
                // Only the ID identifies the plane to delete; location and vectors are not sent.
                tmpClipPlane.ID = this._ClipPlaneID;

                int retVal = DelegateProxy.Delegate.ExportDeleteClipPlane(ref tmpView, ref tmpClipPlane);
                if (retVal > 0)
                {
                    Status = tmpView.Identifier.ID > 0;
                }
            }

            return Status;
        }

        /// <summary>
        /// Modifies the clipping plane in the model.
        /// </summary>
        /// <returns>True, if the clipping plane is modified successfully. Otherwise, false.</returns>
        public bool Modify()
        {
            bool Status = false;
            if (this._View.IsVisible())
            {
                dotView_t tmpView = new dotView_t();
                this._View.ToStruct(ref tmpView);

                dotClipPlane_t tmpClipPlane = new dotClipPlane_t();
                tmpClipPlane.ID = this._ClipPlaneID;
                tmpClipPlane.Location.ToStruct(this.Location);
                tmpClipPlane.UpVector.ToStruct(this.UpVector);
                tmpClipPlane.IsBorderVisible = Convert.ToInt32(this.IsBorderVisible);
                tmpClipPlane.IsScissorVisible = Convert.ToInt32(this.IsScissorVisible);

                // Unlike Insert and Delete, success here depends only on retVal, not on the view
                // ID.
                int retVal = DelegateProxy.Delegate.ExportModifyClipPlane(ref tmpView, ref tmpClipPlane);
                if (retVal > 0)
                {
                    Status = true;
                }
            }

            return Status;
        }

        /// <summary>
        /// Initializes a new instance of the GarlaDor.Model.UI.ClipPlane class.
        /// </summary>
        public ClipPlane()
        {
            // A new plane shows both its border and its scissor until changed.
            View = new View();
            Location = new GarlaDor.Geometry3d.Point();
            UpVector = new GarlaDor.Geometry3d.Vector();
            IsBorderVisible = true;
            IsScissorVisible = true;
        }

        /// <summary>
        /// Used for planes read from the model, whose ID is already known.
        /// </summary>
        internal ClipPlane(int ID) : this()
        {
            _ClipPlaneID = ID;
        }
    }
}
