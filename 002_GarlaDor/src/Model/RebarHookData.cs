using System;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    ///	Class for storing information about rebar hooks
    /// </summary>
    [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("343CD0D0-7571-4D19-8C99-3DF1F5A8522D")]
	public sealed class RebarHookData
    {
		/// <summary>
		/// Rebar hook shape enum - NO_HOOK, HOOK_90_DEGREES, HOOK_135_DEGREES, HOOK_180_DEGREES, CUSTOM_HOOK
		/// </summary>
		public enum RebarHookShapeEnum
		{
			/// <summary>
			/// The values run 0 to 4 in order and are sent to the host as ints, so reordering them
			/// changes the exported shapes.
			/// </summary>
			NO_HOOK = 0,
			HOOK_90_DEGREES,
			HOOK_135_DEGREES,
			HOOK_180_DEGREES,
			CUSTOM_HOOK
		}
		
        /// <summary>
        /// Creates a new Rebar Hook Object with default values
        /// </summary>
        public RebarHookData()
        {
            // These defaults describe no hook: zero angle, radius and length, with NO_HOOK.
            Angle = 0;
            Radius = 0;
            Length = 0;
            Shape = RebarHookShapeEnum.NO_HOOK;
        }

		/// <summary>
		/// Shape information includes enum with shape of the hook. There are no restrictions
		/// also for custom shapes. All calculations and drawings are done with angle, radius
		/// and length and shape is used only for presentation. If parameters do not apply to 
		/// shape, error is generated... also for custom shape.
		/// </summary>
		public RebarHookShapeEnum Shape
        {
            get { return _Shape; }
            set { _Shape = value; }
        }
        private RebarHookShapeEnum _Shape;
        
        /// <summary>
        /// Angle information is the angle of the bend at the end of the hook in degrees
        /// </summary>
        public double Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }
        private double _Angle;

        /// <summary>
        /// Radius information for hook bend
        /// </summary>
        public double Radius
        {
            get { return _Radius; }
            set { _Radius = value; }
        }
        private double _Radius;

        /// <summary>
        /// Length information is the length of the straight part of the hook
        /// </summary>
        public double Length
        {
            get { return _Length; }
            set { _Length = value; }
        }
        private double _Length;


        
	    internal void ToStruct(ref dotRebarHookData_t P)
		{
			P.Angle = this.Angle;
			P.Radius = this.Radius;
			P.Length = this.Length;
			// Shape is sent as an int, and FromStruct casts it back without a range check.
			P.Shape = Convert.ToInt32(Shape);
		}

		internal void FromStruct(ref dotRebarHookData_t P)
		{
			this.Angle = P.Angle;
			this.Radius = P.Radius;
			this.Length = P.Length;
			this.Shape = (RebarHookShapeEnum)P.Shape;
		}
    }
}
