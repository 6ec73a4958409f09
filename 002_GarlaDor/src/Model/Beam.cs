using System;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;
using GarlaDor.Model.UI;

namespace GarlaDor.Model
{
    /// <summary>
    /// Defines a straight beam shaped object. Beam is the basic profiled part in GarlaDor.
    /// </summary>
    /// <example>
    /// The following example creates a new straight steel beam in a GarlaDor model.
    /// <code>
    /// //This example assumes that the GarlaDor is open.
    /// Beam beam1 = new Beam(new Point(0, 0, 0), new Point(6000, 0, 0));
    /// beam1.Profile.ProfileString = "HEA200";
    /// beam1.Material.MaterialString = "S235JRG1";
    /// beam1.Finish = "PAINT";
    /// beam1.Position.Depth = Position.DepthEnum.BEHIND;
    /// if(!beam1.Insert())
    /// {
    ///     Console.WriteLine("Operation failed");
    /// }
    /// </code>
    /// Creating a new beam with nocode library item.
    /// <code>
    /// //This example assumes that the GarlaDor is open.
    /// Beam beam2 = new Beam();
    /// beam2.StartPoint = new Point(0, 0, 200);
    /// beam2.EndPoint = new Point(6000, 0, 200);
    /// beam2.Profile.ProfileString = "HEA220";
    /// beam2.Material.MaterialString = "S235JR";
    /// beam2.Name = "Nocode Library Item";
    /// beam2.Position.Plane = Position.PlaneEnum.MIDDLE;
    /// 
    /// //Set the part and assembly numbering before inserting the beam.
    /// beam2.PartNumber.Prefix = "NOC";
    /// beam2.PartNumber.StartNumber = 5000;
    /// beam2.AssemblyNumber.Prefix = "NOC_ASS";
    /// beam2.AssemblyNumber.StartNumber = 6000;
    /// 
    /// if(!beam2.Insert())
    /// {
    ///     Console.WriteLine("Operation failed");
    /// }
    /// </code>
    /// </example>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("A1D9FB5C-C7AE-4129-85CB-4C2D6D246A07")]
    public sealed class Beam : Part
    {
        /// <summary>
        /// Internal only. It is carried through ToStruct and FromStruct unchanged.
        /// </summary>
        internal double Radius;

        /// <summary>
        /// Constructor.
        /// </summary>
        public Beam()
        {
            // A default beam has both points at the same spot. Insert rejects it until the points
            // differ and a profile is set.
            StartPoint = new Point();
            EndPoint = new Point();
            Class = "1";
            Name = "BEAM";
            StartPointOffset = new Offset();
            EndPointOffset = new Offset();
        }

        /// <summary>
        /// Constructor with a given beam type.
        /// </summary>
        /// <param name="beamType">Defines the call type, either BEAM or PANEL, etc</param>
        public Beam(BeamTypeEnum beamType)
            : this()
        {
            // The beam type can only be set here or by FromStruct, because Type has no setter.
            this.type = beamType;
        }

        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="startPoint">Start point of the beam object</param>
        /// <param name="endPoint">End point of the beam object</param>
        public Beam(Point startPoint, Point endPoint)
            : this()
        {
            // Null points become new points instead of being rejected. Two nulls give equal
            // points, which Insert then refuses with "Input Points must be different".
            if (startPoint != null)
            {
                StartPoint = startPoint;
            }
            else
            {
                StartPoint = new Point();
            }
            if (endPoint != null)
            {
                EndPoint = endPoint;
            }
            else
            {
                EndPoint = new Point();
            }
            StartPointOffset = new Offset();
            EndPointOffset = new Offset();
        }

        /// <summary>
        /// Inserts the object to the GarlaDor model.
        /// </summary>
        /// <returns>true if operation was successful; if not, false</returns>
        /// <remarks>
        /// NOTE! Beam.Insert() will also set a new value to the Identifier property.<para/>
        /// </remarks>
        /// <example>
        /// The following example creates a new beam into a Tekla model file.
        /// <code>
        /// Model myModel = new Model();
        /// 
        /// Beam beam = new Beam(new Point(15, 15, 5), new Point(1500, 1500, 50));
        /// beam.Profile.ProfileString = "HEA200";
        /// beam.Material.MaterialString = "S235JR";
        /// 
        /// beam.Insert();
        /// </code>
        /// </example>
        public override bool Insert()
        {
            if (CreateInstance() == true)
            {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Fetches the object from the GarlaDor model.
        /// </summary>
        /// <returns>true if operation was successful; if not, false</returns>
        /// <remarks>Model can be opened in order to use this method.<para/></remarks>
        /// <example>
        /// The following example fetches the properties for a part from the active Tekla model file. The part identifier is hard-coded, but it could also be fetched by <see cref="GarlaDor.Model.UI.ModelObjectSelector"/> (with ModelObjectEnumerator as return value).<para>
        ///     In order to see how the identifier can be get, look at the example at <see cref="ModelObjectEnumerator"/>.</para>
        /// <code>
        /// //This example assumes that the GarlaDor is open.
        /// 
        /// Model myModel = new Model();
        /// Identifier id = new Identifier();
        /// //This id is a hardcoded identifier, which has to be changed - for example, the id from the
        /// //ModelObjectSelector return value is much better. Look at the example in ModelObjectEnumerator.
        /// id.ID = 2833947;
        /// 
        /// //Find the part with the correct identifier
        /// Beam beam = myModel.SelectModelObject(id) as Beam;
        /// 
        /// //Check if the identifier is valid and the found object is a Beam.
        /// if (id.ID != 0 &amp;&amp; id.ID !=-1 &amp;&amp; beam != null)
        /// {
        /// 
        /// if(!beam.Select())
        /// {
        ///     Console.WriteLine("Part could not be found");
        /// }
        /// else
        /// {
        ///     //For test purpose move the beam, set unique name and modify
        ///     beam.Name = "NAME1234";
        ///     beam.StartPoint.X = -2222;
        ///     beam.EndPoint.X = -22222;
        ///     beam.Modify();
        /// }}
        /// else
        /// {
        ///     Console.WriteLine("Part could not be found");
        /// }
        /// </code>
        /// </example>
        public override bool Select()
        {
            if (this.Identifier.IsValid() == false)
            {
                // An invalid identifier throws ArgumentException here. It does not return false
                // like ReferenceModel does.
                throw (new System.ArgumentException("Identifier not valid"));
            }
            if (SelectInstance() == true)
            {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Modifies the object in the GarlaDor model.
        /// </summary>
        /// <returns>true if operation was successful; if not, false</returns>
        /// <example>
        /// The following example creates a new beam in a GarlaDor model. The beam localization point is modified.
        /// <code>
        /// Beam beam = new Beam(new Point(15, 15, 5), new Point(1500, 1500, 50));
        /// beam.Profile.ProfileString = "HEA200";
        /// beam.Material.MaterialString = "S235JR";
        /// 
        /// beam.Insert();
        /// 
        /// beam.StartPoint.Y = 555;
        /// beam.StartPoint.Z = 555;
        /// beam.EndPoint.Y = 1;
        /// beam.EndPoint.Z = 1;
        /// //This applies the new modified information to the beam in the model.
        /// beam.Modify();
        /// </code>
        /// </example>
        public override bool Modify()
        {
            if (this.Identifier.IsValid() == false)
            {
                throw (new System.ArgumentException("Identifier not valid"));
            }
            if (ModifyInstance() == true)
            {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Delete the object from the GarlaDor model.
        /// </summary>
        /// <returns>true if operation was successful; if not, false</returns>
        /// <remarks>In order to use this method, the model has to be opened. This method is irreversible.</remarks>
        /// <example>
        /// The following example fetches beam objects that have STANDARD profile. All fetched beams are deleted.
        /// <code>
        /// //This example assumes that the GarlaDor is open.
        /// ModelObjectEnumerator.AutoFetch = true;
        /// Model myModel = new Model();
        /// ModelObjectEnumerator moe;
        /// moe = myModel.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
        /// int objectsDeleted = 0;
        /// while(moe.MoveNext())
        /// {
        ///   if (moe.Current.GetType() == typeof(Beam))
        ///   {
        ///      if(((Beam)moe.Current).Profile.ProfileString.ToUpper().StartsWith("STANDA") == true)
        ///      {
        ///         if(moe.Current.Delete() == false)
        ///         {
        ///            Console.WriteLine("Delete() failed");
        ///         }
        ///         else
        ///         {
        ///            objectsDeleted++;
        ///         }
        ///      }
        ///    }
        ///}
        /// </code>
        /// </example>
        public override bool Delete()
        {
            if (this.Identifier.IsValid() == false)
            {
                throw (new System.ArgumentException("Identifier not valid"));
            }
            if (DeleteInstance() == true)
            {
                return (true);
            }
            return (false);
        }

        #region Private

        /// <summary>
        /// Collects every missing field before throwing, so one message lists all of them. For
        /// example, a null StartPoint with an empty profile gives "Required information missing -
        /// StartPoint - Profile". Material is checked only for null, not for an empty
        /// MaterialString.
        /// </summary>
        private void BeamParametersCheck()
        {
            string s = string.Empty;
            if (StartPoint == null)
            {
                s += " - StartPoint";
            }
            if (EndPoint == null)
            {
                s += " - EndPoint";
            }
            // Profile is tested for null first so that ProfileString is never read on a null
            // profile. The string comparisons themselves do not dereference.
            if (this.Profile == null || this.Profile.ProfileString == string.Empty || this.Profile.ProfileString == null)
            {
                s += " - Profile";
            }
            if (this.Material == null)
            {
                s += " - Material";
            }
            if (s != string.Empty)
            {
                throw (new System.ArgumentException("Required information missing" + s));
            }
            if (StartPoint != null && EndPoint != null)
            {
                // Coincident points would give a beam with no length, so they are refused after
                // the required fields pass.
                if (Point.AreEqual(StartPoint, EndPoint))
                {
                    throw (new System.ArgumentException("Input Points must be different"));
                }
            }
        }
        /// <summary>
        /// Validation and the module check run before anything is sent. The contour list is start
        /// point then end point, which SelectInstance relies on.
        /// </summary>
        private bool CreateInstance()
        {
            bool returnValue = false;
            this.BeamParametersCheck();
            ModuleManager.CheckModules(ModelObjectEnum.BEAM);
            System.Collections.Generic.List<dotContourPoint_t> Contourpoints = new System.Collections.Generic.List<dotContourPoint_t>();
            dotContourPoint_t contourpoint = new dotContourPoint_t();
            contourpoint.Point.ToStruct(StartPoint);
            Contourpoints.Add(contourpoint);
            contourpoint = new dotContourPoint_t();
            contourpoint.Point.ToStruct(EndPoint);
            Contourpoints.Add(contourpoint);
            dotPart_t dotPart = new dotPart_t();
            this.ToStruct(ref dotPart);
            if (DelegateProxy.Delegate.ExportCreatePart(ref dotPart, ref Contourpoints) > 0)
            {
                returnValue = true;
                // The identifier changes only on success. A failed Insert leaves the previous
                // Identifier in place.
                dotPart.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }
            return returnValue;
        }
        private bool SelectInstance()
        {
            bool returnValue = false;
            System.Collections.Generic.List<dotContourPoint_t> Contourpoints = new System.Collections.Generic.List<dotContourPoint_t>();
            dotPart_t dotPart = new dotPart_t();
            this.ToStruct(ref dotPart);
            if (DelegateProxy.Delegate.ExportSelectPart(ref dotPart, ref Contourpoints) > 0)
            {
                returnValue = true;
                // Index 0 is read as the start and index 1 as the end, the same order
                // CreateInstance and ModifyInstance send.
                dotContourPoint_t contourpoint = Contourpoints[0];
                contourpoint.Point.FromStruct(StartPoint);
                contourpoint = Contourpoints[1];
                contourpoint.Point.FromStruct(EndPoint);
                this.FromStruct(ref dotPart);
            }
            return returnValue;
        }
        private bool ModifyInstance()
        {
            bool returnValue = false;
            this.BeamParametersCheck();
            ModuleManager.CheckModules(ModelObjectEnum.BEAM);
            System.Collections.Generic.List<dotContourPoint_t> Contourpoints = new System.Collections.Generic.List<dotContourPoint_t>();
            dotContourPoint_t contourpoint = new dotContourPoint_t();
            contourpoint.Point.ToStruct(StartPoint);
            Contourpoints.Add(contourpoint);
            contourpoint = new dotContourPoint_t();
            contourpoint.Point.ToStruct(EndPoint);
            Contourpoints.Add(contourpoint);
            dotPart_t dotPart = new dotPart_t();
            this.ToStruct(ref dotPart);
            // Sends the same two-point contour as CreateInstance. The identifier is not touched
            // here.
            if (DelegateProxy.Delegate.ExportModifyPart(ref dotPart, ref Contourpoints) > 0)
            {
                returnValue = true;
            }
            return returnValue;
        }
        #endregion

        internal override void ToStruct(ref dotPart_t p)
        {
            // SubType carries BeamTypeEnum as an int, and FromStruct casts it back. The enum order
            // BEAM to COLUMN (0 to 4) must therefore stay as it is.
            p.ModelObject.Type.PrimaryType = ModelObjectEnum.BEAM;
            p.SubType = (int)this.Type;
            base.ToStruct(ref p);
            p.Radius = this.Radius;
            this.StartPointOffset.ToStruct(ref p.StartPointOffset);
            this.EndPointOffset.ToStruct(ref p.EndPointOffset);
        }

        internal override void FromStruct(ref dotPart_t p)
        {
            base.FromStruct(ref p);
            this.Radius = p.Radius;
            this.StartPointOffset.FromStruct(ref p.StartPointOffset);
            this.EndPointOffset.FromStruct(ref p.EndPointOffset);
            // An int outside 0 to 4 still casts without error and gives an undefined enum value.
            this.type = (BeamTypeEnum)p.SubType;
        }

        /// <summary>
        /// Start position of the beam's localization/reference line.
        /// </summary>
        public Point StartPoint { get; set;}

        /// <summary>
        /// End point/position of the beams localization/reference line.
        /// </summary>
        public Point EndPoint { get; set;}

        /// <summary>
        /// Start Point Offset
        /// </summary>
        public Offset StartPointOffset { get; set; }

        /// <summary>
        /// End Point Offset
        /// </summary>
        public Offset EndPointOffset { get; set; }

        /// <summary>
        /// Type of the beam.
        /// </summary>
        public enum BeamTypeEnum
        {
            /// <summary>
            /// Normal beam (default value)
            /// </summary>
            BEAM,
            /// <summary>
            /// Panel (obsolete type)
            /// </summary>
            PANEL,
            /// <summary>
            /// Strip footing (obsolete type)
            /// </summary>
            STRIP_FOOTING,
            /// <summary>
            /// Pad footing (obsolete type)
            /// </summary>
            PAD_FOOTING,
            /// <summary>
            /// Column (obsolete type)
            /// </summary>
            COLUMN
        }

        /// <summary>
        /// Defaults to BEAM (0) unless set by the type constructor or read back by FromStruct.
        /// </summary>
        private BeamTypeEnum type;

        /// <summary>
        /// Type of the beam (normal/panel/strip/pad, etc)
        /// </summary>
        public BeamTypeEnum Type { get { return this.type; } }
    }
}
