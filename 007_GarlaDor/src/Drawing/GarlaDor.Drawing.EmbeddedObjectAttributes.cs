/*
 * Holds how an embedded object is scaled and framed, and can be filled from an attribute file
 * through the AttributesBase load path. LoadAttributes puts the file name into a struct for the
 * embedded-object export handler and, on a zero result, copies the returned struct into this
 * object. Setting XScale or YScale also switches Scaling to ScaleXY. The mode therefore follows
 * the last scale set unless Scaling is assigned afterwards.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor.Datatype;
    using GarlaDor.DrawingInternal;
    using Double = GarlaDor.Datatype.Double;

    [Serializable, ClassInterface(ClassInterfaceType.AutoDual), Guid("FA763945-8115-4AD6-8723-B5F591736969")]
    public class EmbeddedObjectAttributes : AttributesBase
    {
        /// <summary>
        /// These initializers run before the base constructor, so the defaults of 1.0, 1.0, best
        /// fit and a new frame are already in place when LoadAttributes is called during
        /// construction.
        /// </summary>
        double xScale = 1.0;
        double yScale = 1.0;
        EmbeddedObjectScalingOptions scaling = EmbeddedObjectScalingOptions.ScaleBestFit;
        EmbeddedObjectFrame frame = new EmbeddedObjectFrame();
        internal EmbeddedObjectAttributes(bool SkipLoading) : base(SkipLoading)
        {
        }

        public EmbeddedObjectAttributes() : base("standard")
        {
        }

        public EmbeddedObjectAttributes(string AttributeFile) : base(AttributeFile)
        {
        }

        public override bool LoadAttributes(string AttributeFile)
        {
            bool loaded = false;
            dotGrEmbeddedObjectAttributes_t attributes = default(dotGrEmbeddedObjectAttributes_t);
            base.AttributeFilename = AttributeFile;
            attributes.ToStruct(this);
            // A zero handler result counts as success; otherwise the object keeps its earlier
            // values and false is returned.
            if (0 == DelegateProxy.Delegate.ExportEmbeddedObjectAttributesHandler(ref attributes))
            {
                attributes.FromStruct(this);
                loaded = true;
            }
            return loaded;
        }

        /// <summary>
        /// False for null or other types; otherwise the frame, the scaling mode and both scales
        /// must match, checked in that order, with the scales compared through the Double wrapper.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            if (ObjectToCompare is EmbeddedObjectAttributes)
            {
                EmbeddedObjectAttributes attributes = ObjectToCompare as EmbeddedObjectAttributes;
                if (this.Frame.IsEqual(attributes.Frame) && (this.Scaling == attributes.Scaling))
                {
                    Double num = new Double(this.XScale);
                    if (num.Equals((Double)attributes.XScale))
                    {
                        num = new Double(this.YScale);
                        return num.Equals((Double)attributes.YScale);
                    }
                }
                return false;
            }
            return false;
        }
        public double XScale
        {
            get
            {
                return this.xScale;
            }
            set
            {
                this.xScale = value;
                // Assigning a scale forces explicit XY scaling, and setting Scaling after this can
                // switch the mode back while keeping the stored scale.
                this.Scaling = EmbeddedObjectScalingOptions.ScaleXY;
            }
        }

        public double YScale
        {
            get
            {
                return this.yScale;
            }
            set
            {
                this.yScale = value;
                this.Scaling = EmbeddedObjectScalingOptions.ScaleXY;
            }
        }

        public EmbeddedObjectScalingOptions Scaling
        {
            get
            {
                return this.scaling;
            }
            set
            {
                this.scaling = value;
            }
        }

        public EmbeddedObjectFrame Frame
        {
            get
            {
                return this.frame;
            }
            set
            {
                this.frame = value;
            }
        }
    }
}
