using GarlaDor.Model;
using T3D = GarlaDor.Geometry3d;
using System.Runtime.InteropServices;
using System;
using GarlaDor.ModelInternal;
using System.ComponentModel;
using System.Diagnostics;

namespace GarlaDor.Model
{
    /// <summary>
    /// Represents a temperature load.
    /// </summary>
    /// <example>
    /// Insert a LoadTemperature
    /// <code>
    /// LoadTemperature temperature_load = new LoadTemperature();
    /// temperature_load.Position1 = new Point(0, 0, 0);
    /// temperature_load.Position2 = new Point(0, 1000, 0);
    /// temperature_load.TemperatureChangeForAxialElongation = 20.1;
    /// temperature_load.TemperatureDifferentialTopToBottom = 10.2;
    /// temperature_load.TemperatureDifferentialSideToSide = 30.3;
    /// temperature_load.InitialAxialElongation = 1.5;
    /// temperature_load.Father = member;
    /// temperature_load.Insert();      
    /// </code>
    /// </example>
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.GuidAttribute("4DB00006-0D90-41DE-921C-0CBA24D599E3")]
    public sealed partial class LoadTemperature : Load
    {
        /// <summary>
        /// LoadTemperature constructor
        /// </summary>
        public LoadTemperature()
        {
            // Insert and Modify check only the positions, so these are the only members that need
            // non-null defaults. The temperature values start at zero.
            this.Position1 = new T3D.Point();
            this.Position2 = new T3D.Point();
            this.TemperatureChangeForAxialElongation = 0;
            this.TemperatureDifferentialSideToSide   = 0;
            this.TemperatureDifferentialTopToBottom  = 0;
            this.InitialAxialElongation              = 0;
        }

        // These properties are disabled in the Temperature load definition, and should thus be hidden.
        /// <summary>
        /// Property not supported in LoadTemperature class.
        /// </summary>
        [Obsolete("Property not supported in LoadTemperature class.", true)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public new Load.LoadSpanningEnum Spanning 
        { 
            // These members hide Load's members rather than override them. Code holding the object
            // as a Load still reads and writes the base values, and base.ToStruct sends those base
            // values. Because Obsolete is marked as an error, any use through a LoadTemperature
            // reference fails to compile.
            get{ Load.LoadSpanningEnum en = Load.LoadSpanningEnum.LOAD_SPANNING_SINGLE; return en;} 
            set{}
        }

        /// <summary>
        /// Property not supported in LoadTemperature class.
        /// </summary>
        [Obsolete("Property not supported in LoadTemperature class.", true)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public new T3D.Vector PrimaryAxisDirection 
        { 
            // Each read returns a new zero vector, and any assigned value is discarded.
            get{ T3D.Vector vector = new T3D.Vector(); return vector; } 
            set{}
        }

        /// <summary>
        /// Property not supported in LoadTemperature class.
        /// </summary>
        [Obsolete("Property not supported in LoadTemperature class.", true)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public new bool AutomaticPrimaryAxisWeight
        { 
            // Always reads false and ignores assignment. The base value is unaffected.
            get{ bool b = false; return b;} 
            set{}
        }

        /// <summary>
        /// Property not supported in LoadTemperature class.
        /// </summary>
        [Obsolete("Property not supported in LoadTemperature class.", true)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public new double Weight 
        { 
            // Always reads zero and ignores assignment. The base value is unaffected.
            get{ double d = 0; return d; } 
            set{}
        }

        /// <summary>
        /// Property not supported in LoadTemperature class.
        /// </summary>
        [Obsolete("Property not supported in LoadTemperature class.", true)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public new double LoadDispersionAngle 
        {
            get{ double d = 0; return d;}
            set{}
        }

        /// <summary>
        /// Property not supported in LoadTemperature class.
        /// </summary>
        [Obsolete("Property not supported in LoadTemperature class.", true)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public new bool CreateFixedSupportConditionsAutomatically 
        {
            get{ bool b = false; return b;}
            set{}
        }

        /// <summary>
        /// Position of the start point
        /// See <see cref="GarlaDor.Model.Load.LoadEccentricityEnum"/> for behaviour when load eccentricity is central line.
        /// Position is responsive to <see cref="GarlaDor.Model.Load.LoadAttachmentEnum"/>, <see cref="GarlaDor.Model.Load.LoadEccentricityEnum"/>
        /// and <see cref="GarlaDor.Model.Load.LoadGlobalLocalSystemEnum"/>.
        /// </summary>
        public T3D.Point Position1 
        { 
            get;
            set;
        }

        /// <summary>
        /// Position of the end point
        /// See <see cref="GarlaDor.Model.Load.LoadEccentricityEnum"/> for behaviour when load eccentricity is central line.
        /// Position is responsive to <see cref="GarlaDor.Model.Load.LoadAttachmentEnum"/>, <see cref="GarlaDor.Model.Load.LoadEccentricityEnum"/>
        /// and <see cref="GarlaDor.Model.Load.LoadGlobalLocalSystemEnum"/>.
        /// </summary>
        public T3D.Point Position2 
        {
            get;
            set;
        }

        /// <summary>
        /// Temperature change for axial elongation.
        /// Positive value of temperature change for axial elongation causes axial elongation.
        /// </summary>
        public double TemperatureChangeForAxialElongation 
        {
            get;
            set;
        }

        /// <summary>
        /// Temperature differential from top-to-bottom.
        /// </summary>
        public double TemperatureDifferentialTopToBottom
        {
            get;
            set;
        }

        /// <summary>
        /// Temperature differential from side-to-side.
        /// </summary>
        public double TemperatureDifferentialSideToSide 
        {
            get;
            set;
        }

        /// <summary>
        /// Initial elongation.
        /// </summary>
        public double InitialAxialElongation 
        {
            get;
            set;
        }




        /// <summary>
        /// Insert the current LoadTemperature into the model.
        /// </summary>
        /// <returns>True if the insert is successful</returns>
        public override bool Insert()
        {
            bool    bResult = false;
            // Unlike the other load classes, Insert checks no primary axis or load vector. It
            // needs only the two positions and, for a member attachment, a valid father.
            if (Position1 != null && Position2 != null )
            {
                if ((LoadAttachment != LoadAttachmentEnum.LOAD_ATTACHMENT_ATTACH_TO_MEMBER) || FatherId.IsValid())
                {
                    bResult = CreateInstance();
                }
            }
            return bResult;
        }

        /// <summary>
        /// Gets a LoadTemperature from the model.
        /// The Identifier property must be valid in order for the select to be successful.
        /// </summary>
        /// <returns>True if the select is successfull.</returns>
        public override bool Select()
        {
            bool    bResult = false;
            // An invalid identifier throws, while a native lookup that fails returns false.
            if (this.Identifier.IsValid())
            {
                // Get the Instance from the model
                bResult = SelectInstance();
            }
            else
            {
                throw new ArgumentException("Identifier not valid");
            }

            return bResult;
        }

        /// <summary>
        /// Modify the LoadTemperature instance in the model.
        /// The Identifer of the instance must be valid in order for the Modify to be successful.
        /// </summary>
        /// <returns>True if the modify was successful.</returns>
        public override bool Modify()
        {
            bool    bResult = false;

            if (this.Identifier.IsValid())
            {
                // The identifier is tested first, so an unsaved load throws even when a position
                // is null.
                if (Position1 != null && Position2 != null)
                {
                    bResult = ModifyInstance();
                }
            }
            else
            {
                throw new ArgumentException("Identifier not valid");
            }

            return bResult;
        }

        /// <summary>
        /// Delete the LoadTemperature instance from the model.
        /// The Identifier property must be valid in order for the delete to be succesfull.
        /// </summary>
        /// <returns>True if the delete was successful.</returns>
        public override bool Delete()
        {
            bool    bResult = false;

            if (this.Identifier.IsValid())
            {
                // Delete the instance
                bResult = DeleteInstance();
            }
            else
            {
                throw new ArgumentException("Identifier not valid");
            }

            return bResult;
        }


        private bool CreateInstance()
        {
            bool    bResult = false;

            // The module check runs for create and modify but not for select.
            ModuleManager.CheckModules(ModelObjectEnum.LOAD_TEMPERATURE);

            dotLoadCommonAttributes_t LCommon = new dotLoadCommonAttributes_t();
            dotLoadClassAttributes_t LTemperature = new dotLoadClassAttributes_t();
            ToStruct(ref LCommon, ref LTemperature);

            if(DelegateProxy.Delegate.ExportCreateLoad(ref LCommon, ref LTemperature) > 0)
            {
                bResult = true;
                // The returned identifier is copied only after a successful create. After a
                // failure, Identifier keeps its previous value.
                LCommon.ModelObject.Object.Identifier.FromStruct(this.Identifier);
            }

            return bResult;
        }

        private bool SelectInstance()
        {
            bool    bResult = false;

            dotLoadCommonAttributes_t LCommon = new dotLoadCommonAttributes_t();
            dotLoadClassAttributes_t LTemperature = new dotLoadClassAttributes_t();
            // The structs are filled before the lookup so the native side receives the
            // LOAD_TEMPERATURE tag and the common attributes.
            ToStruct(ref LCommon, ref LTemperature);

            if(DelegateProxy.Delegate.ExportSelectLoad(ref LCommon, ref LTemperature) > 0)
            {
                // Load succesful
                bResult = true;

                // Fill necessary member variables from the retrieved data.
                FromStruct(ref LCommon, ref LTemperature);
            }

            return bResult;
        }
        private bool ModifyInstance()
        {
            bool    bResult = false;

            ModuleManager.CheckModules(ModelObjectEnum.LOAD_TEMPERATURE);

            dotLoadCommonAttributes_t LCommon = new dotLoadCommonAttributes_t();
            dotLoadClassAttributes_t LTemperature = new dotLoadClassAttributes_t();
            ToStruct(ref LCommon, ref LTemperature);

            if(DelegateProxy.Delegate.ExportModifyLoad(ref LCommon, ref LTemperature) > 0)
            {
                bResult = true;
            }

            return bResult;
        }

        private void ToStruct(ref dotLoadCommonAttributes_t commonAttributes, ref dotLoadClassAttributes_t classAttributes)
        {
            // This type tag is what marks the shared class-attribute struct as a temperature load.
            commonAttributes.ModelObject.Type.PrimaryType = ModelObjectEnum.LOAD_TEMPERATURE;

            base.ToStruct(ref commonAttributes);

            // The four temperature values are sent unchanged. No sign or range check is made on
            // this side.
            classAttributes.TemperatureChangeForAxialElongation = this.TemperatureChangeForAxialElongation;
            classAttributes.TemperatureDifferentialTopToBottom  = this.TemperatureDifferentialTopToBottom;
            classAttributes.TemperatureDifferentialSideToSide   = this.TemperatureDifferentialSideToSide;
            classAttributes.InitialAxialElongation              = this.InitialAxialElongation;

            // The polygon holds exactly two points, with Position1 first. FromStruct reads them
            // back in this order.
            Polygon positionPolygon = new Polygon();
            positionPolygon.Points.Add(this.Position1);
            positionPolygon.Points.Add(this.Position2);
            positionPolygon.ToStruct(ref classAttributes.Position);
        }

        private void FromStruct(ref dotLoadCommonAttributes_t commonAttributes, ref dotLoadClassAttributes_t classAttributes)
        {
            // The base attributes are read first, so they are already replaced if the point-count
            // check below throws.
            FromStruct(ref commonAttributes);

            this.TemperatureChangeForAxialElongation = classAttributes.TemperatureChangeForAxialElongation;
            this.TemperatureDifferentialTopToBottom  = classAttributes.TemperatureDifferentialTopToBottom;
            this.TemperatureDifferentialSideToSide   = classAttributes.TemperatureDifferentialSideToSide;
            this.InitialAxialElongation              = classAttributes.InitialAxialElongation;

            Polygon positionPolygon = new Polygon();
            positionPolygon.FromStruct(ref classAttributes.Position);

            // The temperature values above are already overwritten when this throws. Only
            // Position1 and Position2 keep their old values.
            if (positionPolygon.Points.Count != 2)
            {
                throw new System.Exception("Invalid amount of position points returned for the LoadTemperature.");
            }

            this.Position1 = (T3D.Point)positionPolygon.Points[0];
            this.Position2 = (T3D.Point)positionPolygon.Points[1];
        }
    }
}
