using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Description of the ControlLine class, which represents a straight line in model.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("12360386-4CDC-4A7A-BF0A-B73ADB667700")]
    public sealed class ControlLine : ModelObject
    {
        #region enum ControlLineColorEnum
        /// <summary>
        /// These values cross to the native side as plain integers by cast in both directions,
        /// including the negative YELLOW_RED, so renumbering a member changes what stored colours
        /// read back as.
        /// </summary>
        public enum ControlLineColorEnum
        {
            YELLOW_RED = -1,
            BLACK = 0,
            WHITE = 1,
            RED = 2,
            GREEN = 3,
            BLUE = 4,
            CYAN = 5,
            YELLOW = 6,
            MAGENTA = 7
        };
        #endregion enum ControlLineColorEnum

        #region Private class members
        /// <summary>
        /// ToStruct and FromStruct dereference this segment on every native call, including Select,
        /// so it must stay non-null.
        /// </summary>
        private GarlaDor.Geometry3d.LineSegment _Line;
        private bool _IsMagnetic = false;
        private double _Extension = 0.0;
        private ControlLineColorEnum _Color;
        #endregion private members

        #region public class members
        public GarlaDor.Geometry3d.LineSegment Line
        {
            get { return _Line; }
            set { this._Line = value; }
        }

        public bool IsMagnetic
        {
            get { return _IsMagnetic; }
            set { _IsMagnetic = value; }
        }

        public double Extension
        {
            get { return _Extension; }
            set { _Extension = value; }
        }

        public ControlLineColorEnum Color
        {
            get { return _Color; }
            set { _Color = value; }
        }
        #endregion public members

        public ControlObjectLineType LineType { get; set; }

        #region class constructors
        /// <summary>
        /// Constructor of ControlLine class.
        /// Sets all class fields to default values.
        /// </summary>
        public ControlLine()
        {
            // Select writes its result into the existing Point1 and Point2, so the segment is
            // created here rather than left null.
            this.Line = new GarlaDor.Geometry3d.LineSegment();
            this.Color = ControlLineColorEnum.YELLOW;
            this.IsMagnetic = false;
            this.Extension = 0.0;
        }

        /// <summary>
        /// Sets all class fields to existing fields depending on arguments.
        /// if LineSegment != null
        /// else sets all class fields to default values
        /// </summary>
        public ControlLine(GarlaDor.Geometry3d.LineSegment Line, bool IsMagnetic)
        {
            // A null segment is replaced by an empty one instead of being rejected.
            if (Line != null)
            {
                this.Line = Line;
            }
            else
            {
                this.Line = new GarlaDor.Geometry3d.LineSegment();
            }

            this.Color = ControlLineColorEnum.YELLOW;

            this.IsMagnetic = IsMagnetic;
            this.Extension = 0.0;
        }
        #endregion  class constructors

        #region virtual methods from ModelObject class
        /// <summary>
        /// Call the private internal DLL method to insert the control line in database if all required info are present.
        /// </summary>
        /// <returns>
        /// True if the operation is successful
        /// False if fails
        /// Throws exception if requested data is not valid 
        /// </returns>
        public override bool Insert()
        {
            Boolean retValue = false;

            // Missing end points throw; a false return is left for a refusal by the native call.
            if (this.Line != null && this.Line.Point1 != null && this.Line.Point2 != null)
            {
                retValue = this.CreateInstance();
            }
            else
            {
                throw new System.ArgumentException("Required information missing");
            }

            return retValue;
        }

        /// <summary>
        /// Call the private internal DLL method to select the Control Line.
        /// </summary>
        /// <returns>
        /// True if the operation is successful
        /// False if fails
        /// Throws exception if requested data is not valid 
        /// </returns>
        public override bool Select()
        {
            Boolean retValue = false;

            if (this.Identifier.IsValid())
            {
                retValue = this.SelectInstance();
            }
            else
            {
                throw new System.ArgumentException("Identifier not valid");
            }

            return retValue;
        }

        /// <summary>
        /// Call the private internal DLL method to modify the Control Line.
        /// </summary>
        /// <returns>
        /// True if the operation is successful
        /// False if fails
        /// Throws exception if requested data is not valid 
        /// </returns>
        public override bool Modify()
        {
            bool retValue = false;

            // With a valid identifier and a Line whose end point is null, Modify returns false
            // without throwing. Only an invalid identifier or a null Line throws.
            if (this.Identifier.IsValid() && this.Line != null)
            {
                if (this.Line != null && this.Line.Point1 != null && this.Line.Point2 != null)
                {
                    retValue = this.ModifyInstance();
                }
            }
            else
            {
                throw new System.ArgumentException("Required information missing");
            }

            return retValue;
        }

        /// <summary>
        /// Call the private internal DLL method to delete the Control Line.
        /// </summary>
        /// <returns>
        /// True if the operation is successful
        /// False if fails
        /// </returns>
        public override bool Delete()
        {
            bool retValue = false;

            // Delete never throws: an invalid identifier just gives false.
            if (this.Identifier.IsValid())
            {
                retValue = this.DeleteInstance();
            }
            return retValue;
        }
        #endregion virtual methods from ModelObject class

        #region class marshalling methods
        /// <summary>
        /// Control Line private method to call Interop method to create Control Line in model.
        /// 
        /// Returns true if the operation is successful.
        /// False if it fails or user undos the operation.
        /// </summary>
        private Boolean CreateInstance()
        {
            Boolean retValue = false;

            dotControlObject_t PlaneStruct = new dotControlObject_t();
            ToStruct(ref PlaneStruct);

            // Lines, planes and points all use this same create call. Only the primary type set in
            // ToStruct marks the struct as a line.
            int created = DelegateProxy.Delegate.ExportCreateControlPlane(ref PlaneStruct);
            if (created > 0)
            {
                retValue = true;
                // The new identifier is copied back only on success, so after a failure Identifier
                // keeps its earlier value.
                PlaneStruct.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }
            return retValue;
        }

        /// <summary>
        /// Control Line private method to call Interop method to Select Control Line
        /// 
        /// Returns true if the operation is successful.
        /// False if it fails or user undos the operation.
        /// </summary>
        private Boolean SelectInstance()
        {
            Boolean retValue = false;

            dotControlObject_t PlaneStruct = new dotControlObject_t();
            // The whole object is marshalled before the lookup, not only the identifier, so Line
            // must be non-null even though Select checks only the identifier.
            ToStruct(ref PlaneStruct);

            int selected = DelegateProxy.Delegate.ExportSelectControlPlane(ref PlaneStruct);
            if (selected > 0)
            {
                retValue = true;
                FromStruct(ref PlaneStruct);
            }

            return retValue;
        }

        /// <summary>
        /// Control Line private method to call Interop method to Modify Control Line in model.
        /// 
        /// Returns true if the operation is successful.
        /// False if it fails or user undos the operation.
        /// </summary>
        private Boolean ModifyInstance()
        {
            Boolean retValue = false;

            dotControlObject_t PlaneStruct = new dotControlObject_t();
            ToStruct(ref PlaneStruct);

            // Nothing is read back after a modify; local fields keep the values that were sent.
            int modified = DelegateProxy.Delegate.ExportModifyControlPlane(ref PlaneStruct);
            if (modified > 0)
            {
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// Interop is using this method to marshal the class.
        /// This method is for internal use.
        /// </summary>
        /// <param name="P">The structure to fill.</param>
        internal void ToStruct(ref dotControlObject_t P)
        {
            P.ModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.CONTROL_LINE;
            base.ToStruct(ref P.ModelObject);

            // The plane struct is reused for a segment. Origin holds Point1, and AxisX holds
            // Point2 as a position, not as a direction. For example, (500,0,0)-(1500,0,0) sends
            // AxisX (1500,0,0), not (1000,0,0).
            P.Plane.Origin.ToStruct(Line.Point1);
            P.Plane.AxisX.ToStruct(Line.Point2);
            // Booleans cross as 0 or 1.
            P.IsMagnetic = Convert.ToInt32(this.IsMagnetic);
            P.Color = (int)this.Color;
            P.Extension = this.Extension;
            P.LineType = (Int32)this.LineType;
        }

        /// <summary>
        /// Interop is using this method to unmarshal the class.
        /// This method is for internal use.
        /// </summary>
        /// <param name="P">The structure to read.</param>
        internal void FromStruct(ref dotControlObject_t P)
        {
            base.FromStruct(ref P.ModelObject);
            // Values are written into the existing point objects, so a caller holding Line.Point1
            // or Line.Point2 sees them change after Select.
            P.Plane.Origin.FromStruct(Line.Point1);
            P.Plane.AxisX.FromStruct(Line.Point2);
            this.IsMagnetic = Convert.ToBoolean(P.IsMagnetic);
            this.Color = (ControlLineColorEnum)P.Color;
            this.Extension = P.Extension;
            this.LineType = (ControlObjectLineType)P.LineType;
        }
        #endregion class marshalling methods
    }
}
